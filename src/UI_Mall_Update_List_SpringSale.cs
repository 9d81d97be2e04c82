using UnityEngine;

/// <summary>
/// One goods card of the mall's sale list: icon, name, price, the purchase-limit counter, the
/// remaining-time counter, the refresh mark, and its buy and info buttons.
/// </summary>
public class UI_Mall_Update_List_SpringSale : MonoBehaviour
{
	public GameObject Self;
	public UISprite Icon;
	public UILabel Name;
	public UILabel Cost;
	public GameObject Refresh;
	public UIButtonMessage_Plus Button;
	public UIButtonMessage_Plus InfoButton;
	public GameObject TimeLimit;
	public UILabel TimeLimit_count;
	public GameObject TimeLast;
	public UILabel TimeLast_count;
}
