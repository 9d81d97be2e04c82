/*
 * Holds inspector-set references for one build-list entry: button, icon, count and time labels,
 * tween and bar.
 */
using UnityEngine;

public class UI_Build_Barracks_Update_BuildListSub : MonoBehaviour
{
    public UIButtonMessage_Plus Button;
    public UISprite Sprite_Icon;
    public UILabel Label_Count;
    public UILabel Label_Time;
    public TweenScale Tween;
    public GameObject Object_Bar;
    public UISprite Sprite_Bar;
}
