/*
 * Holds references to one soldier, defence or trap row, which the list fills directly and hides
 * through Self.
 */
using UnityEngine;

public class UI_Defense_Update_UnitList_UnitSub : MonoBehaviour {
    public GameObject Self;
    public UIButtonMessage_Plus ButtonMessage;
    public UISprite Sprite_Icon;
    public UILabel Label_Level;
    public TweenScale Tween_Scale;
    public UILabel Label_Pop;
    public UILabel Lable_Count;
    public GameObject NewMark;
    public UIDragCamera Drag;

    public void PlayTween() {
        // Plays the row's scale tween through UI_Manager.
        UI_Manager.PlayTween(Tween_Scale, true, true);
    }
}
