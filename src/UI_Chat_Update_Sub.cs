/*
 * Holds the widget references for one cloned chat row; the panel fills the labels, icons and
 * buttons that suit the row's message type.
 */
using UnityEngine;

public class UI_Chat_Update_Sub : MonoBehaviour 
{
    public UILabel TimeLabel;
	public UILabel ChatLabel;
	public UILabel PlayerName;

	public UILabel HeroNameLabel;	// 英雄名称
	public UISprite HeroIcon;		// UISprite组件
	
	public UILabel EquipNameLabel;	// 装备名称
	public UISprite EquipIcon;      // UISprite组件

	public UILabel BattleLabel;		// 战报名称

	//装备背景的图
	public  UISprite  Background;
	
	public UIButtonMessage_Plus HeroButton;
	public UIButtonMessage_Plus EquipButton;
    public UIButtonMessage_Plus ReplayButton;

    /// <summary>
    /// Stays CDIT_COUNT until the panel stores the row's type; rows with this value add no height.
    /// </summary>
    public inch.dramevo.ChatDataItemType ChatType = inch.dramevo.ChatDataItemType.CDIT_COUNT;

}
