/*
 * Holds references to one material slot's container, button, icon and count.
 */
using UnityEngine;

public class UI_Smithy_Update_Main_Sub : MonoBehaviour {

	public GameObject Material_S = null;
	public UIButtonMessage_Plus button = null;

	public UISprite Icon = null;
	public UILabel Count = null;


}
