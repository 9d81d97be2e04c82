/*
 * Holds references to one reward slot's container, icon, count and scale tween.
 */
using UnityEngine;

public class UI_Smithy_Update_Store_Sub1 : MonoBehaviour {

	public GameObject Material_S = null;
	public UISprite Icon = null;
	public int num;
	public int nummax;
	public UILabel Count = null;
	public TweenScale scale = null;
}
