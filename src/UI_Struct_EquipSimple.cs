using inch.dramevo;

/// <summary>
/// An equipment type as the forge and melt windows show it, read from the item table by its id.
/// </summary>
public struct UI_Struct_EquipSimple
{
	public int equip_ID;
	public int equipIcon_ID;
	public int equipName_ID;
	public int equipInfo_ID;
	public ItemQualityEnum quality;

	public static UI_Struct_EquipSimple GetFrom(int equipID)
	{
		UI_Struct_EquipSimple ret = new UI_Struct_EquipSimple();
		ItemInfo itemInfo = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().getInfo(equipID);
		ret.equip_ID = equipID;
		ret.equipIcon_ID = (int)itemInfo.iconID.GetValue();
		ret.equipName_ID = (int)itemInfo.name.GetValue();
		ret.equipInfo_ID = (int)itemInfo.desc.GetValue();
		ret.quality = (ItemQualityEnum)itemInfo.quality.GetValue();
		return ret;
	}
}
