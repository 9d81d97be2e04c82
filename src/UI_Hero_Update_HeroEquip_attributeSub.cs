/*
 * Fills one attribute row. The name and description come from the item text table, and a {0}
 * placeholder in the description receives the attribute value. One of two multiplier icons is
 * shown for Double or Triple, and neither for other values.
 */
using UnityEngine;

public class UI_Hero_Update_HeroEquip_attributeSub : MonoBehaviour
{
	public GameObject Self;
	public UILabel Name;
	public UILabel Info;
	public GameObject DoubleIcon;
	public GameObject TripleIcon;
	public UIDragCamera_plus Drag;//子item的父项的drag组件

	public void SetAttribute (UI_Struct_EquipAttributeList struc)
	{
		Name.text = UI_Manager.getInstance ().Get_String (StringReader_Type_Enum.Item_Text, struc.nameID);

		string infoText = UI_Manager.getInstance ().Get_String (StringReader_Type_Enum.Item_Text, struc.descID);
		string value;
		// A nonzero bonus is shown as a sum, e.g. argument 10 and argument_Add 5 give "(10 + 5)".
		if (struc.argument_Add != 0) {
			value = "(" + struc.argument.ToString () + " + " + struc.argument_Add.ToString () + ")";
		} else {
			value = struc.argument.ToString ();
		}
		// A description without a {0} placeholder is shown unchanged, and the value is dropped.
		if (infoText.Contains ("{0}")) {
			Info.text = string.Format (infoText, value);
		} else {
			Info.text = infoText;	
		}
		switch (struc.attributeMultiply) {
		case UI_Type_AttributeMultiply.Double:
			DoubleIcon.SetActive (true);
			TripleIcon.SetActive (false);

			break;
		case UI_Type_AttributeMultiply.Triple:
			DoubleIcon.SetActive (false);
			TripleIcon.SetActive (true);

			break;
		default:
			DoubleIcon.SetActive (false);
			TripleIcon.SetActive (false);

			break;
		}
	}
	
}
