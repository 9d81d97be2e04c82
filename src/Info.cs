/// <summary>
/// Names of the equipment attribute slots of the smithy's attribute arrays; the values are those
/// of EquipBaseAttributeEnum, so the arrays line up with UI_Struct_EquipInfo.GetBaseAttributes.
/// </summary>
public static class Info
{
	public enum Attribute
	{
		ATK = EquipBaseAttributeEnum.Atk,
		DEF = EquipBaseAttributeEnum.Def,
		MTK = EquipBaseAttributeEnum.Magic,
		MDF = EquipBaseAttributeEnum.Resist,
		HP = EquipBaseAttributeEnum.Hp,
	}
}
