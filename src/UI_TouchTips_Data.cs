/*
 * Fronts a touch-tip display by passing every tip call unchanged to the Update_TouchTips
 * component, while this object shows, hides or destroys itself and sets its own camera's depth.
 * Update_TouchTips and Cam are used without null checks, so both must be assigned first.
 */
using UnityEngine;

public class UI_TouchTips_Data : MonoBehaviour
{
    public UI_TouchTips_Update Update_TouchTips;
    public Camera Cam;

    public void SetCameraDepth(int Depth)
    {
        // Cameras with higher depth render after lower ones, so raising this value draws the tips
        // over other views.
        Cam.depth = Depth;   
    }

    public void CreateFollowTouchTips(UI_Type_TouchTip Type)
    {
        Update_TouchTips.CreateFollowTouchTips(Type);
    }

    public void CreateTouchTips(UI_Type_TouchTip Type,Vector3 Pos)
    {
        Update_TouchTips.CreateTouchTips(Type,Pos);
    }

    public void SetTipLabel(string Str)
    {
        Update_TouchTips.SetTipLabel(Str);
    }

    public void ClearAllTips()
    {
        Update_TouchTips.ClearAllTips();
    }

    public void SetTouchTipsPosition_ScreenPoint(Vector3 vct)
    {
        Update_TouchTips.SetTouchTipsPosition_ScreenPoint(vct);

    }

    public void SetTouchTipsPosition_TargetObjectPoint(Camera TargetCam, GameObject TargetObj)
    {
        Update_TouchTips.SetTouchTipsPosition_TargetObjectPoint(TargetCam, TargetObj);
    }

    public void SetFollowTarget(Camera TargetCam,GameObject TargetObj)
    {
        Update_TouchTips.SetFollowTarget(TargetCam, TargetObj);
    }

    public void SetFollowTarget(Camera TargetCam, GameObject TargetObj,float pixel_x,float pixel_y)
    {
        Update_TouchTips.SetFollowTarget(TargetCam, TargetObj,pixel_x,pixel_y);
    }

    public void SetFollowTarget_isEnabled(bool isEnabled)
    {
        Update_TouchTips.SetFollowTarget_isEnabled(isEnabled);
    }

    public void Display()
    {
        this.gameObject.SetActive(true);
    }
    
    /// <summary>
    /// Disappear and Open only toggle activity, so the object keeps its state and can be shown
    /// again.
    /// </summary>
    public void Disappear()
    {
        this.gameObject.SetActive(false);
    }

    public void Open()
    {
        this.gameObject.SetActive(true);
    }


    public void Close()
    {
        // Unlike Disappear, this destroys the GameObject at the end of the frame, so it cannot be
        // reopened afterwards.
        UnityEngine.Object.Destroy(this.gameObject);
    }

}
