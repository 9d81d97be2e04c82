/*
 * Widget references for one selectable icon: a sprite, a checkbox and a button.
 */
using UnityEngine;

public class UI_Alliance_Icon_Sub : MonoBehaviour {
	public GameObject Self;
	public UISprite Icon;
	public UICheckbox_Plus Check;
	public UIButtonMessage_Plus botton;
}
