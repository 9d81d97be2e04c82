/*
 * Widget references for one pooled row of the forge screen's material list.
 */
using UnityEngine;

public class UI_Smithy_Update_Forge_Sub1 : MonoBehaviour
{
	public GameObject Material_S;
	public UIButtonMessage_Plus	botton;	
	public UISprite		Icon;
	public UILabel		Name;
	public UILabel		count_have;
}
