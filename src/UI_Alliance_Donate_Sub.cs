/*
 * Widget references for one donate slot, with separate objects for the have and no-have states,
 * plus a new marker and a mask.
 */
using UnityEngine;

public class UI_Alliance_Donate_Sub : MonoBehaviour {
	public GameObject Self;
	public UISprite Icon;
	public UISprite NoIcon;
	public UISprite Bak;
	public GameObject Have;
	public GameObject NoHave;
	public GameObject NewIcon;
	public GameObject Mask;
	
	public UILabel Label;
	public UILabel Count;
	public UIButtonMessage_Plus Button;
}
