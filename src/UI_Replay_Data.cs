/*
 * Passes replay-screen settings (buttons, timer, speed, player info, battle and resource results)
 * straight through to the assigned UI_Replay_Update component, and controls its own camera depth
 * and visibility. The Update field must be set before any of the setters are called. Display and
 * Open both activate the object. Disappear destroys it instead of hiding it.
 */
using UnityEngine;

public class UI_Replay_Data : MonoBehaviour
{
    public UI_Replay_Update Update;

    public Camera Cam;

    public void SetCameraDepth(int Depth)
    {
        // A camera with a higher depth renders after cameras with a lower depth, so raising this
        // value draws the replay UI on top of them.
        Cam.depth = Depth;
    }

    public void SetButton_Retrun(GameObject fun_target, string fun_name, int fun_par)
    {
       Update.SetButton_Retrun(fun_target,fun_name,fun_par);
    }

    public void SetButton_Play_Speed(GameObject fun_target,string fun_name,int fun_par)
    {
        Update.SetButton_Play_Speed(fun_target, fun_name, fun_par);
    }

    public void SetButton_Repaly(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.SetButton_Repaly(fun_target, fun_name, fun_par);
    }

    public void Set_Result_Show(bool is_show)
    {
        Update.Set_Result_Show(is_show);
    }

    public void Set_Time(int Seconds)
    {
        Update.Set_Time(Seconds);
    }

    public void Set_Speed(int time)
    {
        Update.Set_Speed(time);
    }

    public void Set_Player_info(string Attaker_name, int Attaker_Star, int AttakerIconID, string Denfender_name, int Denfender_Star, int DenfenderIconID)
    {
        Update.Set_Player_info(Attaker_name, Attaker_Star, AttakerIconID, Denfender_name, Denfender_Star, DenfenderIconID);
    }

    public void Set_Battler_Result(UI_Type_BattleEvaluate type, bool Attaker_win, int Attaker_Star_Change, int Denfender_Star_Change)
    {
        Update.Set_Battler_Result(type, Attaker_win, Attaker_Star_Change, Denfender_Star_Change);
    }

    public void Set_Resource_Result(int res1_rob , int res2_rob,int res1_rew,int res2_rew)
    {
        Update.Set_Resource_Result(res1_rob , res2_rob, res1_rew, res2_rew);
    }
  
    #region isShow

    public void Display()
    {
        gameObject.SetActive(true);
    }

    public void Disappear()
    {
        // Destroy removes the whole GameObject at the end of the frame, so Open or Display cannot
        // bring it back afterwards.
        Object.Destroy(this.gameObject);
    }

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        // This only deactivates the object, so values already passed to the setters remain for a
        // later Open.
        gameObject.SetActive(false);
    }
    #endregion 
}
