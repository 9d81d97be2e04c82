using UnityEngine;

/// <summary>
/// One reward slot of the ten-item confirm window; UI_ConfirmWnd_Update fills it.
/// </summary>
public class UI_TenItem_Unit_Sub : MonoBehaviour
{
	public UISprite Icon;
	public UISprite IconBack;
	public UILabel Label;
	public UIButtonMessage_Plus Button;
}
