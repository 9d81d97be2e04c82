/*
 * Front for a hero reward window: hero id, tip text and close-button callback go straight to the
 * UI_GetHero_Update component, while this class sets camera depth and lifetime. Display reports
 * the hero reward UI as shown via JokerEventSender before activating, and CloseRewardHeroUI
 * reports it hidden before destroying the object.
 */
using System;
using UnityEngine;
using inch.dramevo;
using FenreBex;

public class UI_GetHero_Data : MonoBehaviour {
    public UI_GetHero_Update Update_Hero;
    public Camera Cam;
    public void SetCameraDepth( int Depth ) {
        Cam.depth = Depth;
    }

    public void SetHero_Data( int unit_id ) {
        Update_Hero.SetHero_Data( unit_id );
    }
    public void SetTip( string tip) {
        Update_Hero.SetTip( tip);
    }

    public void SetButton_Close( GameObject fun_target , string fun_name , int fun_par ) {
        Update_Hero.SetButton_Close (fun_target , fun_name , fun_par );
    }

    void CloseRewardHeroUI () {
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_HEROREWARDUI, false);
        UnityEngine.Object.Destroy(this.gameObject);
    }
    public void Display() {

        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_HEROREWARDUI, true);
        this.gameObject.SetActive(true);
    }
    /// <summary>
    /// Destroys the object without the hidden-UI event that CloseRewardHeroUI sends, and Open and
    /// Close only toggle activity.
    /// </summary>
    public void Disappear() {
        UnityEngine.Object.Destroy(this.gameObject);
    }
    public void Open() {
        gameObject.SetActive( true );
    }

    public void Close() {
        gameObject.SetActive( false );
    }
    
}
