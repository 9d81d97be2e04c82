/*
 * Static entry points that pass each call to the UI_Quest_Complete_Data component on the given
 * object. The target is expected to carry that component. A null object is skipped silently, so
 * callers may call these before the popup exists. They hold no state; queueing, showing and hiding
 * are all done by the component.
 */
using UnityEngine;

public class UI_Quest_Complete_Manager
{
    /// <summary>
    /// Every method here follows the same pattern: a null check, then a direct call to the
    /// component method with the same name.
    /// </summary>
    public static void SetCameraDepth(GameObject TargetObject, int Depth)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Quest_Complete_Data>().SetCameraDepth(Depth);
    }
    public static void Addinfo_QuestComplete(GameObject TargetObject, int Quset_nameID)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Quest_Complete_Data>().Addinfo_QuestComplete(Quset_nameID);
    }
    public static void Addinfo_AchieveComplete(GameObject TargetObject, int Achieve_nameID, int Star)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Quest_Complete_Data>().Addinfo_AchieveComplete(Achieve_nameID, Star);
    }
    public static void Display(GameObject TargetObject)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Quest_Complete_Data>().Display();
    }
    public static void Disappear(GameObject TargetObject)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Quest_Complete_Data>().Disappear();
    }
    public static void Open(GameObject TargetObject)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Quest_Complete_Data>().Open();
    }
    public static void Close(GameObject TargetObject)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Quest_Complete_Data>().Close();
    }
}
