using System.Collections.Generic;
using inch.dramevo;

/// <summary>
/// What the equipment info panels show of one equipment item: its texts and icon from the item
/// table, its enhance level, its base attributes at that level and its affixes.
/// </summary>
public struct UI_Struct_EquipInfo
{
	public int equipIcon_ID;
	public int equipName_ID;
	public int equipInfo_ID;
	public ItemQualityEnum quality;
	public int equip_Level;
	/// <summary>
	/// Worn by a hero; UseHeroID is then that hero's unit index.
	/// </summary>
	public bool isUse;
	public int UseHeroID;
	/// <summary>
	/// The non-zero base attributes, in EquipBaseAttributeEnum order.
	/// </summary>
	public UI_Struct_EquipBaseAttribute[] baseattributeList;
	/// <summary>
	/// One entry per affix; null when the item has none.
	/// </summary>
	public UI_Struct_AttributeInfo[] attributeList;

	/// <summary>
	/// Items in the player's own packet are not worn. Items of the hero packets are worn by the
	/// hero whose unit index is heroIndex.
	/// </summary>
	public static UI_Struct_EquipInfo GetFrom(Item item, ItemPacketType type, ushort heroIndex = 0)
	{
		UI_Struct_EquipInfo ret = new UI_Struct_EquipInfo();
		int typeID = (int)item.typeID.GetValue();
		ItemInfo itemInfo = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().getInfo(typeID);
		ret.equipIcon_ID = (int)itemInfo.iconID.GetValue();
		ret.equipName_ID = (int)itemInfo.name.GetValue();
		ret.equipInfo_ID = (int)itemInfo.desc.GetValue();
		ret.quality = (ItemQualityEnum)itemInfo.quality.GetValue();
		ret.isUse = type != ItemPacketType.IPT_CHARACTER;
		ret.UseHeroID = heroIndex;

		ItemData.BODY.Equipment equipment = item.data.body.equipment;
		ret.equip_Level = equipment.level.GetValue();

		int[] values = GetBaseAttributes(typeID, ret.equip_Level);
		List<UI_Struct_EquipBaseAttribute> baseList = new List<UI_Struct_EquipBaseAttribute>();
		for (int i = (int)EquipBaseAttributeEnum.Atk; i < (int)EquipBaseAttributeEnum.EBAE_COUNT; i++)
		{
			if (values[i] != 0)
			{
				UI_Struct_EquipBaseAttribute attribute = new UI_Struct_EquipBaseAttribute();
				attribute.type = (EquipBaseAttributeEnum)i;
				attribute.Number = values[i];
				baseList.Add(attribute);
			}
		}
		ret.baseattributeList = baseList.ToArray();

		if (equipment.affixs.Count > 0)
		{
			AffixInfo_Reader affixReader = DataReaderClassEx<AffixInfo, AffixInfo_Reader>.getInstance();
			ret.attributeList = new UI_Struct_AttributeInfo[equipment.affixs.Count];
			for (int i = 0; i < equipment.affixs.Count; i++)
			{
				AffixData affix = equipment.affixs[i];
				AffixInfo affixInfo = affixReader.getInfo(affix.id.GetValue());
				int level = affix.level.GetValue();
				ret.attributeList[i].id = affix.id.GetValue();
				ret.attributeList[i].Level = level;
				ret.attributeList[i].nameID = (int)affixInfo.name.GetValue();
				ret.attributeList[i].descID = (int)affixInfo.desc.GetValue();
				// Affix levels start at 1 and index the power table from 0; levels past the table
				// read its last entry.
				int powerIndex = System.Math.Min(level, affixInfo.powers.Count) - 1;
				ret.attributeList[i].argument = powerIndex >= 0 ? affixInfo.powers[powerIndex].GetValue() : 0;
			}
		}
		return ret;
	}

	/// <summary>
	/// The base attributes of an equipment at an enhance level, indexed by EquipBaseAttributeEnum.
	/// Level n adds the rate of entry n-1 of the upgrade table of the item's quality, as in
	/// BattleAttributeUtils; level 0 gives the table values.
	/// </summary>
	public static int[] GetBaseAttributes(int equipID, int level)
	{
		EquipmentInfo equipInfo = DataReaderClassEx<EquipmentInfo, EquipmentInfo_Reader>.getInstance().getInfo(equipID);
		int rate = 100;
		if (level > 0)
		{
			EquipUpgradeInfo upInfo = DataReaderClassEx<EquipUpgradeInfo, EquipUpgradeInfo_Reader>.getInstance().getInfo(equipInfo.quality.GetValue());
			rate += upInfo.EnhanceList[level - 1].EnhanceRate.GetValue();
		}
		int[] values = new int[(int)EquipBaseAttributeEnum.EBAE_COUNT];
		values[(int)EquipBaseAttributeEnum.Atk] = (int)((long)equipInfo.attack.GetValue() * rate / 100);
		values[(int)EquipBaseAttributeEnum.Def] = (int)((long)equipInfo.defence.GetValue() * rate / 100);
		values[(int)EquipBaseAttributeEnum.Magic] = (int)((long)equipInfo.mAttack.GetValue() * rate / 100);
		values[(int)EquipBaseAttributeEnum.Resist] = (int)((long)equipInfo.mDefence.GetValue() * rate / 100);
		values[(int)EquipBaseAttributeEnum.Hp] = (int)((long)equipInfo.healthPint.GetValue() * rate / 100);
		return values;
	}
}
