/*
 * Holds references to one quest list entry's button, label, checkbox, clear sprite and new marker.
 */
using UnityEngine;

public class UI_Quest_Update_ButtonListSub : MonoBehaviour {

    public UIButtonMessage_Plus Button;
    public UILabel Label_Name;
    public UICheckbox_Plus check;
    public UISprite Sprite_CL;
    public GameObject NewMark;
}
