using UnityEngine;
//UI_Mail_ReplayResult 預製物子物件 戰報結果顯示物 的掛載Script
//負責 戰報結果顯示物 資訊的呈現
public class UI_Mail_ReplayResult_Sub : MonoBehaviour {
	/// <summary>
	/// Sprite for one item of the battle result.
	/// </summary>
	public UISprite Icon;//圖像
	/// <summary>
	/// How many of that item.
	/// </summary>
	public UILabel Count;//數量
}
