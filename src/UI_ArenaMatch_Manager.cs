/*
 * Static accessors that reach parts of the arena match panel from its root object. Each returns
 * null when the passed object is null and otherwise forwards to the UI_ArenaMatch_Data component
 * on it. The object must carry that component, or GetComponent yields null and the forwarded call
 * throws.
 */
using UnityEngine;

public class UI_ArenaMatch_Manager
{
    public static Camera GetMainCam(GameObject TargetObject)
    {
	    if (TargetObject != null) {
		    return TargetObject.GetComponent<UI_ArenaMatch_Data>().GetMainCam();
	    }
	    return null;
    }

    public static GameObject GetButtonDefence_Obj(GameObject TargetObject)
    {
	    if (TargetObject != null) {
		    return TargetObject.GetComponent<UI_ArenaMatch_Data>().GetButtonDefence_Obj();
	    }
	    return null;
    }

    public static GameObject GetButtonStore_Obj(GameObject TargetObject)
    {
	    if (TargetObject != null) {
		    return TargetObject.GetComponent<UI_ArenaMatch_Data>().GetButtonStore_Obj();
	    }
	    return null;
    }

    /// <summary>
    /// index is passed through unchanged, so its valid range is whatever the data component
    /// accepts.
    /// </summary>
    public static GameObject GetMatchedHeroCard_Obj(GameObject TargetObject, int index)
    {
	    if (TargetObject != null) {
		    return TargetObject.GetComponent<UI_ArenaMatch_Data>().GetMatchedHeroCard_Obj(index);
	    }
	    return null;
    }

    public static GameObject GetMatchedHeroCard_Btn_Atk_Obj(GameObject TargetObject, int index)
    {
	    if (TargetObject != null) {
		    return TargetObject.GetComponent<UI_ArenaMatch_Data>().GetMatchedHeroCard_Btn_Atk_Obj(index);
	    }
	    return null;
    }

    public static GameObject GetMatchedPlayerIcon_Obj(GameObject TargetObject)
    {
	    if (TargetObject != null) {
		    return TargetObject.GetComponent<UI_ArenaMatch_Data>().GetMatchedPlayerIcon_Obj();
	    }
	    return null;
    }
}
