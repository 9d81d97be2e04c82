using UnityEngine;
//UI_Mail_Lineup_Data 預製物子物件 部隊單位物件 的掛載Script
//負責 部隊單位物件 資訊的呈現
public class UI_Mail_Lineup_SoldierAvatar_Sub : MonoBehaviour
{
	public UISprite BackGround;//圖像底圖
	public UISprite Icon;//圖像
	public UILabel Level;//單位等級
	public UILabel Count;//單位數量
	/// <summary>
	/// Frame marking the destination of a move.
	/// </summary>
	public UISprite Box_Vic;//移動標的框
	/// <summary>
	/// Frame marking where a move starts.
	/// </summary>
	public UISprite Box_Def;//移動起點框
}
