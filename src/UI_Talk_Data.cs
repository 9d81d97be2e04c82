/*
 * Serves as the dialogue panel's single access point. Apart from its own camera depth and
 * activation state, every setup call goes with the same arguments to the UI_Talk_Update component.
 * These calls cover the background, collider button, character pictures, speaking side, dialogue
 * text and touch tips.
 */
using UnityEngine;

//UI_Talk 的資料結構
public class UI_Talk_Data : MonoBehaviour
{
    public UI_Talk_Update Update_Talk; //更新資料
    public Camera Cam;        //控制一個 UI System 要用的 Camera

    //===============================================
    //                  Setup
    //===============================================
    public void SetCameraDepth(int Depth)
    {
        // A camera with a higher depth renders after lower ones, so this sets whether the panel
        // draws above or below other UI cameras.
        Cam.depth = Depth;
    }


    public void SetBackground_Display()
    {
        Update_Talk.SetBackground_Display();
    }

    public void SetBackground_Disappear()
    {
        Update_Talk.SetBackground_Disappear();
    }

    /// <summary>
    /// Takes the same target, method name and int parameter as the 3D guide's background button, so
    /// both panels can be wired alike.
    /// </summary>
    public void SetBackground_Collider_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Talk.SetBackground_Collider_Button(fun_target, fun_name, fun_par);
    }

    public void SetBackground_Collider_isEnabled(bool isEnabled)
    {
        Update_Talk.SetBackground_Collider_isEnabled(isEnabled);
    }

    /// <summary>
    /// The left ID is passed first and the right ID second; swapping them swaps the portraits'
    /// sides.
    /// </summary>
    public void SetCharacters_Pic(int LeftCharacter_ID, int RightCharacter_ID)
    {
        Update_Talk.SetCharacters_Pic(LeftCharacter_ID,RightCharacter_ID);
    }

    public void Set_SpeakingCharacter(UI_Type_Position Loc)
    {
        Update_Talk.Set_SpeakingCharacter(Loc);
    }

    public void Change_dialogue(UI_Type_Position Loc, int dialogueID)
    {
        Update_Talk.Change_dialogue(Loc, dialogueID);
    }

    public void SetLabel_Text(UI_Type_Position Loc, string text)
    {
        Update_Talk.SetLabel_Text(Loc, text);
    }

    public void SetTouchTips_Text(UI_Type_Position Loc, string text)
    {
        Update_Talk.SetTouchTips_Text(Loc, text);
    }

    public void SetTouchTips_Display(UI_Type_Position Loc, GameObject eventReceiver, string callWhenFinished)
    {
        Update_Talk.SetTouchTips_Display(Loc, eventReceiver, callWhenFinished);
    }

    public void SetTouchTips_Disappear(UI_Type_Position Loc, GameObject eventReceiver, string callWhenFinished)
    {
        Update_Talk.SetTouchTips_Disappear(Loc, eventReceiver, callWhenFinished);
    }

    //===============================================
    //                  State
    //===============================================
    public void Display()
    {
        // Display and Open do the same thing: each only activates the object.
        this.gameObject.SetActive(true);
    }

    public void Disappear()
    {
        // Unlike Close, this removes the object entirely, and immediately rather than at the end
        // of the frame.
        DestroyImmediate(this.gameObject);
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
