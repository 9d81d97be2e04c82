using UnityEngine;
//UI_Mail_Lineup_Data 預製物子物件 英雄阻絕物 的掛載Script
//負責 英雄阻絕物 資訊的呈現
public class UI_Mail_Lineup_HeroAvatar_Sub : MonoBehaviour
{
	/// <summary>
	/// Background sprite behind the hero portrait.
	/// </summary>
	public UISprite BackGround_Hero;//英雄圖像底圖
	public UISprite Sprite_Hero;//英雄圖像
	/// <summary>
	/// Background sprite behind the level label.
	/// </summary>
	public UISprite BackGround_Level;//英雄圖像底圖
	public UILabel Label_Level;//英雄等級
}
