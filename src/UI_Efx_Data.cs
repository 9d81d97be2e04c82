/*
 * Forwards effect requests to its UI_Efx_Update component and owns the camera that renders the
 * effects. The AddEfxandPlay and AddMoveEfxandPlay overloads pass their arguments through
 * unchanged; they differ only in whether endpoints are objects with cameras or raw positions, and
 * whether a string or complex item is attached. Display and Open activate the object, Disappear
 * deactivates it and Close destroys it.
 */
using UnityEngine;

public class UI_Efx_Data : MonoBehaviour
{
    /// <summary>
    /// Every effect call goes through this reference, so it must be assigned before any of them is
    /// used.
    /// </summary>
    public UI_Efx_Update Update;

    public Camera Cam;

    /// <summary>
    /// The depth sets where this camera draws relative to the other UI cameras.
    /// </summary>
    public void SetCameraDepth(int Depth)
    {
        Cam.depth = Depth;
    }

    // Add an effect and play it at once.
    public void AddEfxandPlay(UI_Type_Efx Efx, float EndTime, Vector3 Pos)
    {
        Update.AddEfxandPlay(Efx, EndTime, Pos);
    }
    /// <summary>
    /// 添加并播放特效
    /// </summary>
    /// <param name="Efx">特效类型</param>
    /// <param name="MovSpd">特效移动速度</param>
    /// <param name="Delay">播放前延时</param>
    /// <param name="EndTime">特效移动自动回收时间，负数为不自动回收</param>
    /// <param name="BeginTargetCam">起始对象所在相机</param>
    /// <param name="BeginTarget">特效移动起始对象</param>
    /// <param name="EndTargetCam">目标对象所在相机</param>
    /// <param name="EndTarget">特效移动目标对象</param>
    public void AddMoveEfxandPlay(UI_Type_Efx Efx, float MovSpd, float Delay, float EndTime, Camera BeginTargetCam, GameObject BeginTarget, Camera EndTargetCam, GameObject EndTarget)
	{
        // Each start and end object is paired with the camera it sits under.
        Update.AddMoveEfxandPlay(Efx, MovSpd, Delay, EndTime, BeginTargetCam, BeginTarget, EndTargetCam, EndTarget);
	}

    public void AddMoveEfxandPlay(UI_Type_Efx Efx, float MovSpd, float Delay, float EndTime, Camera BeginTargetCam, GameObject BeginTarget, Camera EndTargetCam, GameObject EndTarget, string ShowStr)
    {
        Update.AddMoveEfxandPlay(Efx, MovSpd, Delay, EndTime, BeginTargetCam, BeginTarget, EndTargetCam, EndTarget, ShowStr);
    }

    public void AddMoveEfxandPlay(UI_Type_Efx Efx, float MovSpd, float Delay, float EndTime, Camera BeginTargetCam, GameObject BeginTarget, Camera EndTargetCam, GameObject EndTarget, UI_Struct_ComplexItem Item)
    {
        Update.AddMoveEfxandPlay(Efx, MovSpd, Delay, EndTime, BeginTargetCam, BeginTarget, EndTargetCam, EndTarget, Item);
    }

    /// <summary>
    /// Same as the object overloads, but it takes positions, still paired with their cameras.
    /// </summary>
    public void AddMoveEfxandPlay(UI_Type_Efx Efx, float MovSpd, float Delay, float EndTime, Camera BeginTargetCam, Vector3 BeginPos, Camera EndTargetCam, Vector3 EndPos, UI_Struct_ComplexItem Item)
    {
        Update.AddMoveEfxandPlay(Efx, MovSpd, Delay, EndTime, BeginTargetCam, BeginPos, EndTargetCam, EndPos, Item);
    }

    /// <summary>
    /// Positions are taken as given, with no camera to convert them.
    /// </summary>
    public void AddMoveEfxandPlay(UI_Type_Efx Efx, float MovSpd, float Delay, float EndTime, Vector3 BeginPos, Vector3 EndPos, UI_Struct_ComplexItem Item)
    {
        Update.AddMoveEfxandPlay(Efx, MovSpd, Delay, EndTime, BeginPos, EndPos, Item);
    }

    public void AddMoveEfxandPlay(UI_Type_Efx Efx, float MovSpd, float Delay, float EndTime, Vector3 BeginPos, Vector3 EndPos)
    {
        Update.AddMoveEfxandPlay(Efx, MovSpd, Delay, EndTime, BeginPos, EndPos);
    }

    /// <summary>
    /// Passes the duration through to UI_Efx_Update.
    /// </summary>
    public void BlockClick(float time)
    {
        Update.BlockClick(time);
    }

    public void Display()
    {
        gameObject.SetActive(true);
    }
    /// <summary>
    /// Only deactivates, so the object and its queued effects stay available for Display.
    /// </summary>
    public void Disappear()
    {
        gameObject.SetActive(false);
    }

    public void Open()
    {
        gameObject.SetActive(true);
    }
    
    /// <summary>
    /// Destroys the whole object, unlike Disappear, so this instance cannot be shown again.
    /// </summary>
    public void Close()
    {
        Destroy(gameObject);
    }
}
