using UnityEngine;

/// <summary>
/// One equipment slot of the hero info popup: locked or unlocked, and the worn equipment's icon
/// and quality frame. Self carries the collider that makes a filled slot tappable.
/// </summary>
public class UI_Heroinfo_Equip_Sub : MonoBehaviour
{
	public GameObject Self;
	public UIButtonMessage_Plus Button;
	public GameObject LockObj;
	public UILabel Lock_Label;
	public GameObject UnlockObj;
	public GameObject Equip;
	public UISprite EQ_Icon;
	public UISprite EQ_Bg;
}
