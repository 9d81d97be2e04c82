/*
 * Holds the scene references for one pooled action button: two alternative layouts (a default one
 * with a resource icon, and a cost one), the name label, the click message, the New and attention
 * marks, and the button type currently assigned.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_HomeLand_Sub_FunctionButton : MonoBehaviour
{
    public GameObject type_Default;
	public GameObject type_Cost;
	
	public UISprite Sprite_Button;
	public UISprite Sprite_ResIcon;
	public UILabel Label_ResCount;
	public UILabel Label_Name;
	public UILabel_SetContent LabelNameContent;
	public UIButtonMessage_Plus ButtonMessage;

    public UISprite Sprite_CostIcon;
    public UILabel Label_Cost;

    public GameObject Tips;
	public GameObject Tips_New;
    public GameObject Tips_New_Num;
    public UILabel New_Number;
    public GameObject Tips_Attention;

    public BuildingActBtnName Name;
	[HideInInspector]
    public List<UIButton> UIButtonList = new List<UIButton>();
}
