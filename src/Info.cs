/// <summary>
/// Names of the equipment attribute slots of the smithy's attribute arrays; the values are those
/// of EquipBaseAttributeEnum, so the arrays line up with UI_Struct_EquipInfo.GetBaseAttributes.
/// </summary>
public static class Info
{
	public enum Attribute
	{
		ATK = (int)EquipBaseAttributeEnum.Atk,
		DEF = (int)EquipBaseAttributeEnum.Def,
		MTK = (int)EquipBaseAttributeEnum.Magic,
		MDF = (int)EquipBaseAttributeEnum.Resist,
		HP = (int)EquipBaseAttributeEnum.Hp,
	}
}
