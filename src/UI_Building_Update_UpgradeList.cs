/*
 * Holds inspector references for one entry: index, button message, sprite, level label.
 */
using UnityEngine;

/// <summary>
/// column control.
/// </summary>
public class UI_Building_Update_UpgradeList : MonoBehaviour
{
	public int Index;

	public UIButtonMessage_Plus ButtonMessage;
	public UISprite				Button_Image;
    public UILabel              Level;
}
