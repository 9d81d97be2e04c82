/*
 * Static helpers that drive a unit-info panel through its GameObject. Each one fetches the
 * UI_Unitinfo_Data component and forwards the call, so a caller needs only the panel object. A
 * null TargetObject makes every non-empty helper do nothing. The component itself is never checked
 * and is assumed to be present.
 */
using UnityEngine;

public class UI_Unitinfo_Manager : MonoBehaviour 
{
	#region 各物件設定值
	
	/// <summary>
	/// Cameras with a higher depth render later, so a larger value draws this panel over cameras
	/// with a lower depth.
	/// </summary>
	public static void SetCameraDepth(GameObject TargetObject, int Depth)
	{
		if(TargetObject != null)
		{
			TargetObject.GetComponent<UI_Unitinfo_Data>().SetCameraDepth(Depth);
		}
	}

	/// <summary>
	/// fun_target, fun_name and fun_par pass through the data component to the update component,
	/// which binds them to its close button.
	/// </summary>
	public static void SetButton_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if(TargetObject != null)
		{
			TargetObject.GetComponent<UI_Unitinfo_Data>().SetButton_Close(fun_target, fun_name, fun_par);
		}
	}
	
	/// <summary>
	/// unit_id selects both the bust icon and the name, and level is written into the name label.
	/// </summary>
	public static void Setunitmain(GameObject TargetObject, int unit_id, int level)
	{
		if(TargetObject != null)
		{
			TargetObject.GetComponent<UI_Unitinfo_Data>().Setunitmain(unit_id, level);
		}
	}
	
	public static void Setskillimage(GameObject TargetObject,int skill_id)
	{
	}
	
	public static void setunitrace(GameObject TargetObject, string race)
	{
		if (TargetObject != null)
			TargetObject.GetComponent<UI_Unitinfo_Data>().setunitrace(race);
	}
	
	public static void setunitinfo(GameObject TargetObject, string info)
	{
		if (TargetObject != null)
			TargetObject.GetComponent<UI_Unitinfo_Data>().setunitinfo(info);
	}
	
	public static void setunitskill(GameObject TargetObject, int skill_Id, byte skill_Level)
	{			
		if (TargetObject != null)
			TargetObject.GetComponent<UI_Unitinfo_Data>().setunitskill(skill_Id, skill_Level);
	}
	
	public static void setunitskillinfo(GameObject TargetObject, string Skillinfo)
	{
		if (TargetObject != null)
			TargetObject.GetComponent<UI_Unitinfo_Data>().setunitskillinfo(Skillinfo);
	}
	
	public static void SetTacticalIntroduced(GameObject TargetObject, string Introduced)
	{
		if (TargetObject != null)
			TargetObject.GetComponent<UI_Unitinfo_Data>().SetTacticalIntroduced(Introduced);
	}
	
	/// <summary>
	/// The state object should be filled before this call, since the labels are written once from
	/// its current values.
	/// </summary>
	public static void setunitstate(GameObject TargetObject, UI_Unit_State unit_state)
	{
		if (TargetObject != null)
			TargetObject.GetComponent<UI_Unitinfo_Data>().setunitstate(unit_state);
	}
	
	public static void Set_UnitType_DefBuilding(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			TargetObject.GetComponent<UI_Unitinfo_Data>().Set_UnitType_DefBuilding();
		}
	}
	
	public static void Set_UnitType_Trap(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			TargetObject.GetComponent<UI_Unitinfo_Data>().Set_UnitType_Trap();
		}
	}

	public static void Set_UnitType_HealingUnit(GameObject TargetObject, int healing)
	{
		if(TargetObject != null)
		{
			TargetObject.GetComponent<UI_Unitinfo_Data>().Set_UnitType_HealingUnit(healing);
		}
	}
	#endregion

	/// <summary>
	/// Display and Open reach the same code path: activate, play the open sound, then fade and
	/// scale in.
	/// </summary>
	public static void Display(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			TargetObject.GetComponent<UI_Unitinfo_Data>().Display();
		}
	}
	
	public static void Disappear(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			TargetObject.GetComponent<UI_Unitinfo_Data>().Disappear();
		}
	}
	
	public static void Open(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			TargetObject.GetComponent<UI_Unitinfo_Data>().Open();
		}
	}
	
	/// <summary>
	/// Close starts the fade, and the panel destroys its own GameObject when the fade finishes, so
	/// TargetObject is not usable after that.
	/// </summary>
	public static void Close(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			TargetObject.GetComponent<UI_Unitinfo_Data>().Close();
		}
	}
}
