/*
 * Sets up and controls the lifetime of a switch-battle UI panel. It sets camera depth directly and
 * hands return-button wiring, animation playback and play-time queries unchanged to the attached
 * Update component. Display and Open both activate the object, and Close deactivates it.
 */
using UnityEngine;

public class UI_SwitchBattle_Data : MonoBehaviour {

    public UI_SwitchBattle_Update Update; //更新資料
    public Camera       Cam;       //控制一個 UI System 要用的 Camera

    //===============================================
    //                  Setup
    //===============================================
    public void SetCameraDepth(int Depth)
    {
        Cam.depth = Depth;
    }

    public void SetButton_Return(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.SetButton_Return(fun_target, fun_name, fun_par);
    }

    public void PlayAnime(bool isForward)
    {
        Update.PlayAnime(isForward);
    }

	//這個函式會回傳動畫結束的時間
	public float GetPlayTime(){
		return Update.GetPlayTime();
	}

    //===============================================
    //                  State
    //===============================================
    public void Display()
    {
        this.gameObject.SetActive(true);
    }

    public void Disappear()
    {
        // Destroy is deferred until after the current frame's update, so this object can still be
        // used later in the same frame. The talk panels use DestroyImmediate instead.
        Destroy(this.gameObject);
    }

    public void Open()
    {
        this.gameObject.SetActive(true);
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
    }
}
