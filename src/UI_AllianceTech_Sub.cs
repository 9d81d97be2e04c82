/*
 * Per-entry widget holder; UI_AllianceTech_Update clones one for each science type and stores its
 * TechName and AttributeName text here.
 */
using UnityEngine;


public class UI_AllianceTech_Sub : MonoBehaviour
{
	public UISprite TechIcon;
	public UILabel Lv;
	public GameObject LockObj;
	public UILabel UnlockLv;
	public GameObject SelectFrameObj;

	public UIButtonMessage_Plus Btn;
	public UITween_ButtonScale BtnScale;
	public string TechName;
	public string AttributeName;
}
