/*
 * Builds the list entry for one equipment item. Icon, name and quality are looked up in the item
 * table by the item's type id, and the enhance level is read from the item's equipment data. Each
 * affix becomes its name id from the affix table, paired with its own level.
 */
using inch.dramevo;

/// <summary>
/// What the equipment lists show of one equipment item: icon, name, quality, enhance level and
/// the name and level of each affix.
/// </summary>
public struct UI_Struct_Equip
{
	public struct Attribute
	{
		public int nameID;
		public int level;
	}

	public int equipIcon_ID;
	public int equipName_ID;
	public ItemQualityEnum quality;
	public int equip_Level;
	public Attribute[] attributeList;

	public static UI_Struct_Equip getFrom(Item item)
	{
		UI_Struct_Equip ret = new UI_Struct_Equip();
		ItemInfo itemInfo = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().getInfo((int)item.typeID.GetValue());
		ret.equipIcon_ID = (int)itemInfo.iconID.GetValue();
		ret.equipName_ID = (int)itemInfo.name.GetValue();
		ret.quality = (ItemQualityEnum)itemInfo.quality.GetValue();

		ItemData.BODY.Equipment equipment = item.data.body.equipment;
		ret.equip_Level = equipment.level.GetValue();

		AffixInfo_Reader affixReader = DataReaderClassEx<AffixInfo, AffixInfo_Reader>.getInstance();
		// The array is sized to the affix count, so an item without affixes gets an empty array
		// rather than null.
		ret.attributeList = new Attribute[equipment.affixs.Count];
		for (int i = 0; i < equipment.affixs.Count; i++)
		{
			AffixData affix = equipment.affixs[i];
			// The array element is written in place; a list of these structs would hand back a
			// copy and lose the write.
			ret.attributeList[i].nameID = (int)affixReader.getInfo(affix.id.GetValue()).name.GetValue();
			ret.attributeList[i].level = affix.level.GetValue();
		}
		return ret;
	}
}
