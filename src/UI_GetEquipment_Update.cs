using UnityEngine;

/// <summary>
/// View of the equipment reward screen: a page for normal equipment (its full info) and a page
/// for exclusive equipment (icon, name and description).
/// </summary>
public class UI_GetEquipment_Update : MonoBehaviour
{
	public Camera MainCamera;
	public UIButtonMessage_Plus Button_Close;

	public GameObject NormalEqObj;
	public UI_EquipmentInfo_Sub NormalEq;

	public GameObject ExEqObj;
	public UISprite ExEq_Icon;
	public UILabel ExEq_Name;
	public UILabel ExEq_Info;

	public void Set_NormalEq_info_Page(UI_Struct_EquipInfo EquipStruct)
	{
		ExEqObj.SetActive(false);
		NormalEqObj.SetActive(true);
		NormalEq.SetEqInfo(EquipStruct);
	}

	public void Set_ExclusiveEq_info_Page(int IconID, int NameID, int InfoID)
	{
		NormalEqObj.SetActive(false);
		ExEqObj.SetActive(true);
		ExEq_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, IconID);
		ExEq_Name.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, NameID);
		ExEq_Info.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, InfoID);
	}

	public Camera GetMainCamera()
	{
		return MainCamera;
	}

	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
	}
}
