/*
 * Widget references for one pooled row of the forge screen's exclusive list.
 */
using UnityEngine;

public class UI_Smithy_Update_Forge_SubHero : MonoBehaviour
{
	public GameObject Self;
	public UIButtonMessage_Plus	Button;
	public UILabel		Name;
	public UISprite		Icon;
	public UISprite 	HeroIcon;
	public UICheckbox_Plus2 Check;
}
