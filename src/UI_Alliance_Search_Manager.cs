/*
 * Forwards calls aimed at an alliance search window GameObject to its UI_Alliance_Search_Data
 * component, and does nothing when the target is null. SetCameraDepth, Display, Disappear, Open
 * and Close are static, while the other forwarders are instance methods and need a manager
 * instance. Each call looks the component up again with GetComponent instead of caching it.
 */
using UnityEngine;

public class UI_Alliance_Search_Manager : MonoBehaviour
{
	public static void SetCameraDepth(GameObject TargetObject, int Depth)
	{
		// A null target is skipped without any error, as in every forwarder here.
		if(TargetObject != null)
		{
			// GetComponent returns null when the object has no UI_Alliance_Search_Data, so the
			// target must carry that component.
			TargetObject.GetComponent<UI_Alliance_Search_Data>().SetCameraDepth(Depth);
		}
	}


    /// <summary>
    /// fun_name names the method on fun_target that the close button calls, and fun_par is its
    /// parameter.
    /// </summary>
    public void SetButton_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Search_Data>().SetButton_Close(fun_target, fun_name, fun_par);
        }
    }

    public void SetButton_Search(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Search_Data>().SetButton_Search(fun_target, fun_name, fun_par);
        }
    }

    public void SetButton_Join_Visable(GameObject TargetObject, bool Visable)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Search_Data>().SetButton_Join_Visable(Visable);
        }
    }

    /// <summary>
    /// The int parameter goes into the data class's object parameter, so a join button wired here
    /// passes a boxed int, not a brief.
    /// </summary>
    public void SetButton_Join(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Search_Data>().SetButton_Join(fun_target, fun_name, fun_par);
        }
    }

    public void SetPage_State(GameObject TargetObject, bool Seached)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Search_Data>().SetPage_State(Seached);
        }
    }

    public void SetAllianceIcon(GameObject TargetObject, int IconID)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Search_Data>().SetAllianceIcon(IconID);
        }
    }

    public void SetAllianceBroadCast(GameObject TargetObject, string BroadCast)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Search_Data>().SetAllianceBroadCast(BroadCast);
        }
    }

    public void SetAllianceMemberCount(GameObject TargetObject, int Count, int MaxCount)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Search_Data>().SetAllianceMemberCount(Count, MaxCount);
        }
    }

    public void SetAlliancePoint(GameObject TargetObject, int Point)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Search_Data>().SetAlliancePoint(Point);
        }
    }

    public void SetAllianceType(GameObject TargetObject, UI_Type_AllianceType type)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Search_Data>().SetAllianceType(type);
        }
    }

    /// <summary>
    /// Returns null when there is no target, not an empty string.
    /// </summary>
    public string Get_Input_Name(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_Alliance_Search_Data>().Get_Input_Name();
        }
        else { return null; }
    }

    public static void Display(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Search_Data>().Display();
        }
    }

    public static void Disappear(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Search_Data>().Disappear();
        }
    }

    /// <summary>
    /// Open behaves like Display: both play the open sound and activate the object.
    /// </summary>
    public static void Open(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Search_Data>().Open();
        }
    }

    /// <summary>
    /// Close destroys the window object, whereas Disappear only hides it.
    /// </summary>
    public static void Close(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Search_Data>().Close();
        }
    }
}
