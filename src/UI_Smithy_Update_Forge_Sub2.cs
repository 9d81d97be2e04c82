/*
 * Widget references for one pooled row of the forge screen's scroll list, filled by index.
 */
using UnityEngine;

public class UI_Smithy_Update_Forge_Sub2 : MonoBehaviour
{
    public GameObject Self;
    public UIButtonMessage_Plus Button;
    public UILabel Name;
    public UISprite Icon;
    public UICheckbox_Plus2 Check;
    public UILabel Store_Number;
    public GameObject NewMark;
}
