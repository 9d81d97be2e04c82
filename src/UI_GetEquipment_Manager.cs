using UnityEngine;

/// <summary>
/// Singleton that UI_Manager and the game scripts use for the equipment reward screen. Each call
/// forwards to the UI_GetEquipment_Data on the screen object it is given; a null object is skipped.
/// </summary>
public class UI_GetEquipment_Manager
{
	private static UI_GetEquipment_Manager ms_this;

	public static UI_GetEquipment_Manager getInstance()
	{
		if (ms_this == null)
		{
			ms_this = new UI_GetEquipment_Manager();
		}
		return ms_this;
	}

	/// <summary>
	/// Called by UI_Manager right after the screen is instantiated. Its widgets come set up from
	/// the prefab, so there is nothing to prepare here.
	/// </summary>
	public void InitData(GameObject TargetObject)
	{
	}

	public void Display(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_GetEquipment_Data>().Display();
		}
	}

	public void Show_ExclusiveEq_Page(GameObject TargetObject, int IconID, int NameID, int InfoID)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_GetEquipment_Data>().Set_ExclusiveEq_info_Page(IconID, NameID, InfoID);
		}
	}

	public void Show_NormalEq_Page(GameObject TargetObject, UI_Struct_EquipInfo EquipStruct)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_GetEquipment_Data>().Show_NormalEq_info_Page(EquipStruct);
		}
	}
}
