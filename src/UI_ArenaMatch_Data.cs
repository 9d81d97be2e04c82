/*
 * Drives the arena matchmaking screen: it shows the player's own arena card, up to four opponent
 * cards, a hero-portrait picker and an opponent detail panel, and binds its buttons to methods of
 * this component by name. Awake builds the card, portrait and detail widgets once. ShowImp then
 * calls OpenArenaUI, which loads the player's own data from GameManager.UserInfoMgr before it
 * sorts and fills the opponents, because challenge status depends on the cooldown read in that
 * first step. Server round trips follow a request and reply pattern: a request method sends a
 * Message_Arena call and stores pending state (mHeadIconId, mOpponentBirefData, mWndData) that the
 * matching reply handler reads. Two coroutines keep the countdown and the cost of clearing the
 * cooldown current every second, and HideImp stops both before the object is destroyed.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using inch;
using inch.dramevo;
using inch.mobile.utils;

/// <summary>
/// Many callbacks are given as method-name strings to SetButtonFunction, SetButtonSelf,
/// SetCDWndYesBtn and StartCoroutine, so renaming any private method here breaks the button or
/// coroutine that refers to it.
/// </summary>
public class UI_ArenaMatch_Data : UI_Base_Data
{
	#region 常量
	/// <summary>
	/// Sizes Matched_Player_Info_Arr and ArenaMatchSubList. SetUpOpponents indexes both by opponent
	/// position, so the opponent list must hold at most this many entries.
	/// </summary>
	private const int									MaxMatchedPlayerCount		= 4;			// 最大可匹配玩家数量
	/// <summary>
	/// Awake's loop runs from 0 through this value inclusive, so HeadIconSubList gets 31 entries
	/// and ShowIconListUI needs the hero count to stay within that.
	/// </summary>
	private const int									MaxHeadIconCount			= 30;			// 最大头像框数量
	/// <summary>
	/// Awake creates this many detail slots, and ShowDetailInfo fills one slot per hero, so an
	/// opponent may list at most this many heroes.
	/// </summary>
	private const int									MaxMatchedPlayerHeroCount	= 4;			// 显示被匹配玩家最大英雄数
	#endregion
	// 摄像机
	public Camera									Camera_Main;					// 主摄像机（原大厅摄像机，控制场景需要）
	public UIDraggableCamera_plus					Camera_HeadIcon;				// 头像框摄像机
	public UIDraggableCamera						Camera_DetailInfo;				// 被匹配玩家详情摄像机
	// 主界面
	public UILabel									Title;							// 标题
	public UIButtonMessage_Plus 					Button_Help;					// 帮助提示
	public UIButtonMessage_Plus						Button_Close;					// 关闭界面
	public UILabel									Label_Resources;				// 资源数
	public UISprite									Sprite_PlayerIcon;				// 玩家头像
	public UIButtonMessage_Plus 					Button_PlayerIcon;				// 玩家头像按钮
	public UIButtonMessage_Plus 					Button_PlayerName;				// 玩家昵称按钮
	public UILabel									Label_PlayerName;				// 玩家昵称
	public UILabel									Label_PlayerScore;				// 玩家评分
	public UILabel									Label_PlayerAttack;				// 玩家战力
	public UIButtonMessage_Plus 					Button_Defence;					// 防守
	public UIButtonMessage_Plus 					Button_Store;					// 商店
	public UIButtonMessage_Plus 					Button_Refresh;					// 刷新
	public UIButtonMessage_Plus 					Button_Record;					// 记录按钮（复仇）
	public GameObject								GameObject_CountDown;			// 倒计时GameObject
	public UILabel_SetContent						Label_CountDown_Title;			// 倒计时标题
	public UILabel									Label_CountDown;				// 倒计时时间
	public UIButtonMessage_Plus						Button_CountDown_ADD;			// 倒计时添加按钮
	public UILabel_SetContent						Label_ChallengeTimes_Title;		// 挑战剩余次数标题
	public UILabel									Label_ChallengeTimes;			// 挑战剩余次数
	public UIButtonMessage_Plus						Button_ChallengeTimes_ADD;		// 挑战剩余次数添加按钮
	public UIGrid						 			Grid_PlayerCard;				// 卡牌Grid
	public GameObject								Matched_Player_Info;			// 被匹配卡牌1
	/// <summary>
	/// Slot 0 is the card already placed in the scene; slots 1 to 3 are copies made in Awake.
	/// </summary>
	private	GameObject[]							Matched_Player_Info_Arr;		// 被匹配卡牌基数组引用
	/// <summary>
	/// Read from Matched_Player_Info_Arr in the same order, so index i here always refers to the
	/// card placed at x = i * cellWidth.
	/// </summary>
	private	UI_ArenaMatch_Sub[]						ArenaMatchSubList;				// 被匹配卡牌脚本数据
	// 头像框
	public UIButtonMessage_Plus						Button_Head_Icon_Blank;			// 空白区域按钮
	public GameObject								GameObject_Show_Head_Iocn;		// 头像框UI显示
	public UIButtonMessage_Plus 					Button_Select;					// 选择按钮
	public GameObject								GameObject_Head_Icon;			// 头像框预制
	public UIGrid						 			Grid_Head_Icon;					// 头像框Grid
	/// <summary>
	/// Filled in Awake. Entry i shows the hero at position i in UserInfoMgr's hero list.
	/// </summary>
	public BetterList<UI_ArenaMatch_HeadIcon_Sub>	HeadIconSubList;				// 头像框脚本数据列表
	// 被匹配玩家详情
	public UIButtonMessage_Plus						Button_Matched_Detail_Blank;	// 空白区域按钮
	public GameObject								GameObject_Show_Matched_Detail;	// 被匹配玩家详情UI显示
	public GameObject								GameObject_Alliance;			// 联盟GameObject
	public UILabel									Label_No_Combat_Hero;			// (英雄数量为0的时候提示用的)
	public UISprite									Sprite_Detail_Achieve_Icon;		// 详情玩家成就头像
	public UILabel									Label_Detail_PlayerName;		// 详情玩家昵称
	public UISprite									Sprite_Detail_Alliance_Icon;	// 详情联盟头像
	public UILabel									Label_Detail_Alliance_Name;		// 详情联盟昵称
	public UILabel									Label_Detail_Castle_Lv;			// 详情玩家城堡等级
	public UILabel									Label_Detail_Score;				// 详情玩家评分
	public UILabel									Label_Detail_Attack;			// 详情玩家战力
	public GameObject								GameObject_Matched_Detail;		// 详情英雄
	public UIGrid						 			Grid_Matched_Detail;			// 详情Grid
	/// <summary>
	/// Filled in Awake with MaxMatchedPlayerHeroCount slots, using the same component type as the
	/// portrait list.
	/// </summary>
	public BetterList<UI_ArenaMatch_HeadIcon_Sub>	MatchedDetailSubList;			// 详情被匹配玩家最大英雄数
	// 内部引用数据
	private ArenaRankData							rankData;						// 自己的排名数据
	/// <summary>
	/// An absolute time in the units of GameManager.TimeMgr.GetNowTime, equal to lastChallengeTime
	/// + mChallengeCD. Both coroutines compare it with the current time.
	/// </summary>
	private long									mNextChallengeTime;				// 下次可挑战时间
	/// <summary>
	/// Set in SetUpSelfArenaData. GetChallengeStatus and OnResetArenaCooldownSuccess depend on it
	/// having been set first.
	/// </summary>
	private long									mChallengeCD;					// 挑战CD时间
	/// <summary>
	/// Written by ShowIconListUI and by the button overload of SelectHeadIcon. ChooseHeadIcon reads
	/// it when the select button is pressed.
	/// </summary>
	private SelectHeadParam							mSelectHeadParam;				// 当前选中项
	private ushort									mHeadIconId;					// 头像ID（设置头像用的，返回成功后再赋值）
	/// <summary>
	/// Set by QueryOpponentDetailData before the query is sent, so the reply handlers can pair this
	/// brief data with the detail data that arrives.
	/// </summary>
	private ArenaOpponentBirefData					mOpponentBirefData;				// 临时存储对手数据用（详情用）
	/// <summary>
	/// Refers to the confirm window currently open, for either clearing the cooldown or buying
	/// challenges. CloseChallengeCDUI and PurchaseArenaTime close that window through this field.
	/// </summary>
	private UI_ConfirmWnd_Data						mWndData;						// 弹出界面数据

	/// <summary>
	/// Computed by GetChallengeStatus. SetButtonAttackActive binds a different attack callback for
	/// each value.
	/// </summary>
	private enum ArenaChallengeStatus
	{
		CoolingDown,
		Ready,
		NoChance,
	}

	/// <summary>
	/// Passed by value into each portrait button, so every button keeps its own copy of index and
	/// unitIndex even though ShowIconListUI reuses one local variable.
	/// </summary>
	private struct SelectHeadParam
	{
		public int		index;
		public ushort	unitIndex;
	}

	/// <summary>
	/// Carries the cost, and whether the player could afford it when the confirm window was shown,
	/// to ClearChallengeCD or PurchaseArenaTime.
	/// </summary>
	private struct ChallengeParam
	{
		public bool isEnable;
		public int cost;
	}

	/// <summary>
	/// Runs before Awake and only allocates containers. They stay empty until Awake fills them from
	/// the inspector-assigned references.
	/// </summary>
	public UI_ArenaMatch_Data()
	{
		mSelectHeadParam						= new SelectHeadParam();
		Matched_Player_Info_Arr					= new GameObject[MaxMatchedPlayerCount];
		ArenaMatchSubList						= new UI_ArenaMatch_Sub[MaxMatchedPlayerCount];
		HeadIconSubList							= new BetterList<UI_ArenaMatch_HeadIcon_Sub>();
		MatchedDetailSubList					= new BetterList<UI_ArenaMatch_HeadIcon_Sub>();
	}

	/// <summary>
	/// Every loop here dereferences Matched_Player_Info, Grid_PlayerCard, GameObject_Head_Icon,
	/// Grid_Head_Icon, GameObject_Matched_Detail and Grid_Matched_Detail, so all of them must be
	/// assigned in the inspector.
	/// </summary>
	private void Awake()
	{
		Matched_Player_Info_Arr[0]				= Matched_Player_Info;
		Vector3 vec								= Vector3.zero;
		
		// 被匹配玩家实例化
		for (int i = 1; i < MaxMatchedPlayerCount; ++i)
		{
			GameObject obj						= UI_Manager.CopyObject(Matched_Player_Info, Grid_PlayerCard.transform);
			Matched_Player_Info_Arr[i]			= obj;
			// Cards are positioned by hand along x, not by the grid. With a cellWidth of 200, card
			// 2 sits at x = 400 and card 3 at x = 600, with y and z left at 0.
			vec.x								= i * Grid_PlayerCard.cellWidth;
			obj.transform.localPosition			= vec;
		}
		
		// 被匹配卡牌脚本数据
		for (int i = 0; i < MaxMatchedPlayerCount; ++i)
		{
			ArenaMatchSubList[i]				= Matched_Player_Info_Arr[i].GetComponent<UI_ArenaMatch_Sub>();
		}
		
		// 头像框实例化
		for (int i = 0; i <= MaxHeadIconCount; ++i)
		{
			GameObject obj						= UI_Manager.CreateObject( GameObject_Head_Icon, "HeadIcon_" + i.ToString(), Grid_Head_Icon.transform);
			// Portraits start hidden. Set_HeadIcon_Info shows only those that receive a hero.
			obj.SetActive( false );
			HeadIconSubList.Add( obj.GetComponent<UI_ArenaMatch_HeadIcon_Sub>() );
		}
		// Asks the NGUI grid to lay out the new children on its next update.
		Grid_Head_Icon.repositionNow				= true;
		
		// 详情实例化
		for (int i = 0; i < MaxMatchedPlayerHeroCount; ++i)
		{
			GameObject obj							= UI_Manager.CreateObject(GameObject_Matched_Detail, "DetailInfo_" + i.ToString(), Grid_Matched_Detail.transform);
			obj.SetActive(false);
			MatchedDetailSubList.Add(obj.GetComponent<UI_ArenaMatch_HeadIcon_Sub>());
		}
		Grid_Matched_Detail.repositionNow			= true;

		// SetButton_Help can later rebind this button to another target.
		UI_Manager.SetButtonFunction(Button_Help,gameObject, "ShowHelp_List",0);	
	}

	/// <summary>
	/// Creates the help window, displays it and loads the arena help entry into it.
	/// </summary>
	void ShowHelp_List()
	{

		GameObject obj	= UI_Manager.getInstance().Create_Help( );
		UI_Help_Manager.Display( obj );
		UI_Help_Manager.LoadHelp( obj, UI_Type_Help.ArenaMatch ) ;
		UI_Help_Manager.SetCam(obj, 0);
	}
	#region 外部控制接口
	/// <summary>
	/// 设置玩家自身头像
	/// </summary>
	public void Set_PlayerInfo_HeadIcon(int iconId)
	{
		Sprite_PlayerIcon.spriteName						= UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Little, iconId);
	}
	
	/// <summary>
	/// 设置玩家个人信息
	/// </summary>
	public void Set_PlayerInfo(int iconId, string playerName, int score, int atk)
	{
		Sprite_PlayerIcon.spriteName						= UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Little, iconId);
		Label_PlayerName.text								= playerName;
		Label_PlayerScore.text								= score.ToString();
		Label_PlayerAttack.text								= atk.ToString();
	}
	
	/// <summary>
	/// 设置玩家头像按钮调用函数
	/// </summary>
	public void Set_PlayerInfo_Icon_Btn(GameObject funTarget, string funName, object funPar)
	{
		UI_Manager.SetButtonFunction(Button_PlayerIcon, funTarget, funName, funPar);
	}
	
	/// <summary>
	/// 设置玩家昵称按钮调用函数
	/// </summary>
	public void Set_PlayerInfo_Name_Btn(GameObject funTarget, string funName, object funPar)
	{
		UI_Manager.SetButtonFunction(Button_PlayerName, funTarget, funName, funPar);
	}
	
	/// <summary>
	/// 设置玩家防守按钮调用函数
	/// </summary>
	public void Set_PlayerInfo_Defence_Btn(GameObject funTarget, string funName, object funPar)
	{
		UI_Manager.SetButtonFunction(Button_Defence, funTarget, funName, funPar);
	}
	
	/// <summary>
	/// 设置玩家商店按钮调用函数
	/// </summary>
	public void Set_PlayerInfo_Store_Btn(GameObject funTarget, string funName, object funPar)
	{
		UI_Manager.SetButtonFunction(Button_Store, funTarget, funName, funPar);
	}
	
	/// <summary>
	/// 设置挑战时间CD
	/// </summary>
	public void Set_Challenge_CoolDown(bool canChallenge, string timeLeft)
	{
		// The first argument controls whether the countdown is visible: TickChallengeCD passes
		// true while time remains and false once it has run out. The comparison skips SetActive
		// when the state would not change.
		if (canChallenge != GameObject_CountDown.activeSelf)
		{
			GameObject_CountDown.SetActive(canChallenge);
		}
		Label_CountDown.text								= timeLeft;
	}
	
	/// <summary>
	/// 设置玩家挑战次数
	/// </summary>
	public void Set_Challenge_Times(int curTimes, int maxTimes)
	{
		// Produces text such as 3/5 for 3 remaining challenges out of 5.
		Label_ChallengeTimes.text							= string.Format("{0}{1}{2}", curTimes.ToString(), "/", maxTimes.ToString());
	}
	
	/// <summary>
	/// 设置增加挑战按钮可见性
	/// </summary>
	public void Set_ChallengeTimes_ADD_Active(bool isShow)
	{
		Button_ChallengeTimes_ADD.gameObject.SetActive(isShow);
	}
	
	/// <summary>
	/// 设置刷新对手（放弃挑战）按钮调用函数
	/// </summary>
	public void Set_SecondLine_Refresh_Btn(GameObject funTarget, string funName, object funPar)
	{
		UI_Manager.SetButtonFunction(Button_Refresh, funTarget, funName, funPar);
	}
	
	/// <summary>
	/// 设置截图回放按钮调用函数
	/// </summary>
	public void Set_SecondLine_Record_Btn(GameObject funTarget, string funName, object funPar)
	{
		UI_Manager.SetButtonFunction(Button_Record, funTarget, funName, funPar);
	}
	
	/// <summary>
	/// 设置倒计时添加按钮调用函数
	/// </summary>
	public void Set_SecondLine_CountDown_Btn(GameObject funTarget, string funName, object funPar)
	{
		UI_Manager.SetButtonFunction(Button_CountDown_ADD, funTarget, funName, funPar);
	}
	
	/// <summary>
	/// 设置挑战剩余次数添加按钮调用函数
	/// </summary>
	public void Set_SecondLine_ChallengeTimes_Btn(GameObject funTarget, string funName, object funPar)
	{
		UI_Manager.SetButtonFunction(Button_ChallengeTimes_ADD, funTarget, funName, funPar);
	}
	
	/// <summary>
	/// 清空竞技场数据
	/// </summary>	
	public void ClearArenaMatchSubList()
	{
		// Hides every card, not only the filled ones, so opponents from an earlier list disappear.
		int length	= ArenaMatchSubList.Length;
		for (int i = 0; i < length; ++i)
		{
			ArenaMatchSubList[i].SetSelf(false);
		}
	}
	
	/// <summary>
	/// 设置匹配玩家成就头像
	/// </summary>
	public void Set_Matched_PlayerInfo(int index, int achieveIconId, string playerName, int headIconId, int castleLv, int atk, int score)
	{
		// Indices at or above MaxMatchedPlayerCount return without changing anything.
		if (index >= MaxMatchedPlayerCount) return;
		UI_ArenaMatch_Sub power_obj							= ArenaMatchSubList[index];
		power_obj.SetAchieveIcon(achieveIconId);	
		power_obj.SetPlayerName(playerName);
		power_obj.SetHeroIcon(headIconId);	
		power_obj.SetCastleLv(castleLv);		
		power_obj.SetAttack(atk);
		power_obj.SetScore(score);
		// The card is shown only after all of its fields are set.
		power_obj.SetSelf(true);
	}
	
	/// <summary>
	/// 设置被匹配玩家按钮调用函数
	/// </summary>
	public void SetButton_PlayerInfo(int index, GameObject funTarget, string funName, object funPar)
	{
		UI_ArenaMatch_Sub power_obj							= ArenaMatchSubList[index];
		power_obj.SetButtonSelf(funTarget, funName, funPar);
	}
	
	/// <summary>
	/// 设置被匹配玩家攻击按钮调用函数
	/// </summary>
	public void SetButton_Attack(int index, GameObject funTarget, string funName, object funPar)
	{
		UI_ArenaMatch_Sub power_obj							= ArenaMatchSubList[index];
		power_obj.SetButtonAttack(funTarget, funName, funPar);
	}
	
	/// <summary>
	/// 设置被匹配玩家攻击按钮可见性
	/// </summary>
	public void SetAttackActive(int index, bool isShow)
	{
		UI_ArenaMatch_Sub power_obj							= ArenaMatchSubList[index];
		power_obj.SetAttackActive(isShow);
	}
	
	/// <summary>
	/// 设置关闭界面按钮调用函数
	/// </summary>
	public void SetButton_Close(GameObject funTarget, string funName, object funPar)
	{
		UI_Manager.SetButtonFunction(Button_Close, funTarget, funName, funPar);
	}

	/// <summary>
	/// 设置头像空白区域按钮调用函数
	/// </summary>
	public void SetButton_HeadIcon_Blank(GameObject funTarget, string funName, object funPar)
	{
		UI_Manager.SetButtonFunction(Button_Head_Icon_Blank, funTarget, funName, funPar);
	}
	
	/// <summary>
	/// 设置详情空白区域按钮调用函数
	/// </summary>
	public void SetButton_MatchedDetail_Blank(GameObject funTarget, string funName, object funPar)
	{
		UI_Manager.SetButtonFunction(Button_Matched_Detail_Blank, funTarget, funName, funPar);
	}
	public  void SetButton_Help(GameObject funTarget, string funName, object funPar)
	{
		UI_Manager.SetButtonFunction(Button_Help, funTarget, funName, funPar);

	}
	/// <summary>
	/// 设置资源数
	/// </summary>
	public void Set_Resources_Count(uint count)
	{
		Label_Resources.text								= count.ToString();
	}
	
	/// <summary>
	/// 设置头像框摄像机位置
	/// </summary>
	public void ResetHearIconCamPos()
	{
		Camera_HeadIcon.transform.localPosition				= Vector3.zero;
		Camera_HeadIcon.Press(true);
	}
	
	/// <summary>
	/// 显示隐藏头像框
	/// </summary>
	public void ShowHeadIconUI(bool isShow)
	{
		GameObject_Show_Head_Iocn.SetActive(isShow);
	}
	
	/// <summary>
	/// 清空头像框列表
	/// </summary>
	public void ClearHeadIconList()
	{
		// Hides all 31 entries, not only the ones filled for the current hero count.
		int length	= HeadIconSubList.size;
		for (int i = 0; i < length; ++i)
		{
			HeadIconSubList[i].gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// 设置头像框信息
	/// </summary>
	public void Set_HeadIcon_Info(int index, int heroId, ItemQualityEnum quality, int heroLv, int heroStar)
	{
		// The entry is made visible before its icon, level and stars are set. The index must be
		// below HeadIconSubList.size.
		UI_ArenaMatch_HeadIcon_Sub obj						= HeadIconSubList[index];
		obj.gameObject.SetActive(true);
		obj.SetIcon(heroId, quality);
		obj.SetLevel(heroLv);
		obj.SetStarCount(heroStar);
	}
	
	/// <summary>
	/// 设置头像框选中状态
	/// </summary>
	public void Set_HeadIcon_CheckBox(int index, bool isChecked)
	{
		UI_ArenaMatch_HeadIcon_Sub obj						= HeadIconSubList[index];
		obj.SetCheckBox(isChecked);
	}
	
	/// <summary>
	/// 设置头像框按钮调用函数
	/// </summary>
	public void SetButton_HeadIcon(int index, GameObject funTarget, string funName, object funPar)
	{
		UI_ArenaMatch_HeadIcon_Sub obj						= HeadIconSubList[index];
		obj.SetButtonSelf(funTarget, funName, funPar);
	}
	
	/// <summary>
	/// 设置选中按钮调用函数
	/// </summary>
	public void SetButton_Select(GameObject funTarget, string funName, object funPar)
	{
		UI_Manager.SetButtonFunction(Button_Select, funTarget, funName, funPar);
	}
	
	public void ResetDetailInfoCamPos()
	{
		Camera_DetailInfo.transform.localPosition			= Vector3.zero;
		Camera_DetailInfo.Press(true);
	}
	
	/// <summary>
	/// 显示隐藏详情UI
	/// </summary>
	public void ShowDetailInfoUI(bool isShow)
	{
		GameObject_Show_Matched_Detail.SetActive(isShow);
	}

	/// <summary>
	/// 设置玩家详情信息
	/// </summary>
	public void Set_Detail_Player_Info(uint achievementIconId, string playerName, uint allianceIconId, string allianceName, 
	                                       ushort castleLv, uint score, uint attackNum)
	{
		UI_Manager uim										= UI_Manager.getInstance();
		// Both the achievement icon and the alliance icon are looked up in the same Icon sprite
		// table.
		Sprite_Detail_Achieve_Icon.spriteName				= uim.Get_SpriteName(UI_Type_UIReader.Icon, (int)achievementIconId);
		Label_Detail_PlayerName.text						= playerName;
		Sprite_Detail_Alliance_Icon.spriteName				= uim.Get_SpriteName(UI_Type_UIReader.Icon, (int)allianceIconId);
		Label_Detail_Alliance_Name.text						= allianceName.ToString();
		// Inserts the castle level into localized format string 3715 of the user-interface table.
		Label_Detail_Castle_Lv.text							= string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3715),castleLv);
		Label_Detail_Score.text								= score.ToString();
		Label_Detail_Attack.text							= attackNum.ToString();
		// The alliance block is hidden when the alliance icon id is 0.
		GameObject_Alliance.SetActive(allianceIconId != 0);
	}
	
	/// <summary>
	/// 清空详情数据列表
	/// </summary>
	public void ClearDetailInfoList()
	{
		// Hides all detail slots so that heroes from an opponent viewed earlier do not remain.
		int length	= MatchedDetailSubList.size;
		for (int i = 0; i < length; ++i)
		{
			MatchedDetailSubList[i].gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// 设置玩家详情英雄信息
	/// </summary>
	public void Set_Detail_Player_Hero(int index, int heroId, ItemQualityEnum quality, int heroLv, int heroStar)
	{
		// The index must be below MaxMatchedPlayerHeroCount, the number of slots Awake creates.
		UI_ArenaMatch_HeadIcon_Sub obj						= MatchedDetailSubList[index];
		obj.gameObject.SetActive(true);
		obj.SetIcon(heroId, quality);
		obj.SetLevel(heroLv);
		obj.SetStarCount(heroStar);
	}

	public void SetLabelNoCombatHeroActive(bool isShow)
	{
		Label_No_Combat_Hero.gameObject.SetActive(isShow);
	}
	
	/// <summary>
	/// 返回主摄像机
	/// </summary>
	public Camera GetMainCam()
	{
		return								Camera_Main;
	}
	
	/// <summary>
	/// 返回防守按钮
	/// </summary>
	public GameObject GetButtonDefence_Obj()
	{
		return Button_Defence.gameObject;
	}
	
	/// <summary>
	/// 返回商店按钮
	/// </summary>
	public GameObject GetButtonStore_Obj()
	{
		return Button_Store.gameObject;
	}

	/// <summary>
	/// 获取匹配玩家卡牌对象
	/// </summary>
	public GameObject GetMatchedHeroCard_Obj(int index)
	{
		return ArenaMatchSubList[index].GameObjcet_Self;
	}

	/// <summary>
	/// 获取匹配玩家卡牌攻击按钮对象
	/// </summary>
	public GameObject GetMatchedHeroCard_Btn_Atk_Obj(int index)
	{
		return ArenaMatchSubList[index].Button_Attack.gameObject;
	}
	
	/// <summary>
	/// 获取玩家头像按钮对象
	/// </summary>
	public GameObject GetMatchedPlayerIcon_Obj()
	{
		return Button_PlayerIcon.gameObject;
	}
	#endregion
	#region 基类接口
	/// <summary>
	/// 显示
	/// </summary>
	public void Display()
	{
		// Display and Open behave the same: each plays the open sound and activates the object.
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1f);
		gameObject.SetActive(true);
	}
	
	/// <summary>
	/// 消失
	/// </summary>
	public void Disappear()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1f);	
		// Disappear and Close both destroy the whole object, so this instance cannot be shown
		// again.
		UnityEngine.Object.Destroy( gameObject);
	}

	/// <summary>
	/// 打开
	/// </summary>
	public void Open()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1f);
		gameObject.SetActive(true);
	}

	/// <summary>
	/// 关闭
	/// </summary>
	public void Close()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1f);
		UnityEngine.Object.Destroy( gameObject );
	}

	/// <summary>
	/// 初始化
	/// </summary>
	public override void Initialize()
	{
		// Binds the close button to a method named CloseSelf on this object.
		SetButton_Close(this.gameObject, "CloseSelf", 0);
	}
	
	/// <summary>
	/// Open must come first. OpenArenaUI starts TickChallengeCD, and Unity cannot start a coroutine
	/// on an inactive object.
	/// </summary>
	protected override void ShowImp()
	{
		Open();
		OpenArenaUI();

		// Clears the user manager's IsArenaMatchAgain flag every time the screen is shown.
		GameManager.UserInfoMgr.IsArenaMatchAgain = false;

		// When the quest guider has queued actions, all existing touch tips are cleared.
		if(FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue()>0)
		{
			
			UITouchTipsManager.getInstance().Clear_All_Tips();
		}
		
	// Reports this screen as shown; HideImp sends the matching false.
	JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_ARENA_CARD,true);
	}

	/// <summary>
	/// 设置自己的竞技场数据
	/// </summary>
	private void SetUpSelfArenaData()
	{
		// Must run before SetUpOpponents, because it sets mChallengeCD, which GetChallengeStatus
		// adds to the last challenge time.
		UserInfoManager uim							= GameManager.UserInfoMgr;
		string myName								= uim.MyNickName;
		ArenaRankData data							= uim.SelfArenaRank;
		ushort unitIndex							= data.showedHeroUnitIndex.GetValue();
		// An unset portrait (0) falls back to unit 2001, the same default that SetUpSingleOpponent
		// uses for opponents.
		if (unitIndex == 0) unitIndex				= 2001;
		// The rank value is what appears in the score label.
		Set_PlayerInfo(unitIndex, myName, (int)data.rank.GetValue(), (int)data.power.GetValue());		// 设置战斗信息
		mChallengeCD								= uim.GetChallengeCD();
		// Example: a last challenge at 1000 with a CD of 600 gives a next challenge time of 1600.
		mNextChallengeTime							= data.lastChallengeTime.GetValue() + mChallengeCD;
		// Started by name. If the countdown is still running, StopAllCoroutines in HideImp ends
		// it.
		StartCoroutine("TickChallengeCD");
		int maxTimes								= (int)uim.GetMaxChallengeTimes();
		int curChallengeTimes						= data.leftChallengeCount.GetValue();	// 剩余挑战次数
		Set_Challenge_Times(curChallengeTimes, maxTimes);									// 设置挑战次数
		// The add button appears only when no challenges are left.
		Set_ChallengeTimes_ADD_Active(curChallengeTimes == 0);								// 挑战剩余次数添加按钮可见性
		
		// 玩家个人节点按钮
		Set_PlayerInfo_Icon_Btn(gameObject, "OpenIconListUI", 0);							// 玩家头像按钮
		Set_PlayerInfo_Name_Btn(gameObject, "OpenIconListUI", 0);							// 玩家昵称按钮
		Set_PlayerInfo_Defence_Btn(gameObject, "OpenDefenceUI", 0);							// 防守按钮
		Set_PlayerInfo_Store_Btn(gameObject, "QueryArenaScorePoints", 0);					// 商店按钮
		
		// 第二排按钮
		Set_SecondLine_Refresh_Btn(gameObject, "RefreshMatchList", 0);						// 刷新按钮
		Set_SecondLine_Record_Btn(gameObject, "QueryArenaRecord", 0);						// 复仇按钮
		Set_SecondLine_CountDown_Btn(gameObject, "OpenClearChallengeCDUI", 0);				// 倒计时增加按钮
		Set_SecondLine_ChallengeTimes_Btn(gameObject, "OpenPurchaseArenaTimeUI", 0);		// 挑战剩余次数增加按钮

		// The resources label shows the score that the ArenaPointInfo table gives for the current
		// rank value.
		ShowResourcesCount(data.rank.GetValue());
	}

	/// <summary>
	/// 倒计时刷新
	/// </summary>
	private IEnumerator TickChallengeCD()
	{
		// Repeats once per second while mNextChallengeTime is ahead of now. Once that time is
		// reached it hides the countdown, rebinds the attack buttons and ends. Example: with next
		// = 1600 and now = 1597, it shows the string for 3 remaining and finishes after three more
		// ticks.
		while (true)
		{
			long timenow							= GameManager.TimeMgr.GetNowTime();
			if (mNextChallengeTime > timenow)
			{
				Set_Challenge_CoolDown(true, BuildingInfoSpot.GetTimeString(mNextChallengeTime - timenow));
				yield return new WaitForSeconds(1);
			}
			else
			{
				Set_Challenge_CoolDown(false, string.Empty);
				// Rebinds every attack button for the current status, which is Ready unless no
				// challenges remain.
				RefreshAttackButton();
				break;
			}
		}
	}

	/// <summary>
	/// 显示资源数量
	/// </summary>
	private void ShowResourcesCount(uint rank)
	{
		uint count												= DataReaderClassEx<ArenaPointInfo, ArenaPointInfo_Reader>.getInstance().GetScoreByRank(rank);
		Set_Resources_Count(count);
	}
	
	/// <summary>
	/// 刷新对手列表（刷新放弃挑战）
	/// </summary>
	private void RefreshMatchList()
	{
		// Only sends the request. The cards are rebuilt in OnRefreshMatchListSuccess, which reads
		// UserInfoMgr.ArenaOpponents.
		Message.Message_Arena.MatchArenaOpponents();
	}
	
	/// <summary>
	/// 刷新对手列表（刷新放弃挑战）成功
	/// </summary>
	private void OnRefreshMatchListSuccess()
	{
		List<ArenaOpponentBirefData> opponents	= GameManager.UserInfoMgr.ArenaOpponents;
		SetUpOpponents(opponents);
	}

	/// <summary>
	/// 打开选择头像框UI
	/// </summary>
	private void OpenIconListUI()
	{
		ShowHeadIconUI(true);
		ShowIconListUI();
	}
	
	/// <summary>
	/// 显示选择英雄头像的UI
	/// </summary>
	private void ShowIconListUI()
	{
		// Fills one portrait per owned hero and checks the one currently shown on the arena card.
		// heroCount must not exceed HeadIconSubList.size.
		UserInfoManager uim							= GameManager.UserInfoMgr;
		int heroCount								= uim.getHeroCount();
		ArenaRankData data							= GameManager.UserInfoMgr.SelfArenaRank;
		ushort showedHeroId							= data.showedHeroUnitIndex.GetValue();

		HeroAllInfo ha;
		SelectHeadParam param						= new SelectHeadParam();

		// 关闭选中状态
		for (int i = 0; i < heroCount; ++i)
		{
			// Unchecks only the first heroCount portraits; the button overload of SelectHeadIcon
			// unchecks the whole list.
			SelectHeadIcon(i, false);
		}

		// 打开选中状态
		for (int i = 0; i < heroCount; ++i)
		{
			uim.getHeroAllInfoByPos(i, out ha);
			ushort unitIndex						= ha.serverHeroInfo.unitIndex.GetValue();
			byte heroLv								= ha.serverHeroInfo.unitLevel.GetValue();
			ItemQualityEnum quality					= UI_Manager.getInstance().GetHeroQualityByHeroIndex(unitIndex);
			byte heroStar							= ha.serverHeroInfo.starLevel.GetValue();

			// param is a struct, so each SetButton_HeadIcon call below stores a boxed copy holding
			// this iteration's values.
			param.index								= i;
			param.unitIndex							= unitIndex;

			Set_HeadIcon_Info(i, unitIndex, quality, heroLv, heroStar);
			SetButton_HeadIcon(i, gameObject, "SelectHeadIcon", param);

			// When no portrait has been set (showedHeroId 0), every hero matches. Every entry is
			// then checked, and mSelectHeadParam ends on the last hero.
			if (showedHeroId == unitIndex || showedHeroId == 0)
			{
				mSelectHeadParam.index				= i;
				mSelectHeadParam.unitIndex			= unitIndex;
				SelectHeadIcon(i, true);
			}
		}
		SetButton_Select(gameObject, "ChooseHeadIcon", 0);
		
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ARENAMATCH_HERO_ICON,true);
	}

	/// <summary>
	/// 具体选中某个头像
	/// </summary>
	private void SelectHeadIcon(SelectHeadParam param)
	{
		// All icons are unchecked first, then only the new choice is checked.
		for (int i = 0; i < HeadIconSubList.size; ++i)
		{
			Set_HeadIcon_CheckBox(i, false);
		}
		// ChooseHeadIcon reads this stored choice when the select button is pressed.
		mSelectHeadParam							= param;
		Set_HeadIcon_CheckBox(param.index, true);
	}

	/// <summary>
	/// 具体选中某个头像
	/// </summary>
	private void SelectHeadIcon(int index, bool isShow)
	{
		// Used by ShowIconListUI. It changes one entry and leaves mSelectHeadParam as it is.
		Set_HeadIcon_CheckBox(index, isShow);
	}

	/// <summary>
	/// 选择头像
	/// </summary>
	private void ChooseHeadIcon()
	{
		// The chosen unit waits in mHeadIconId until OnChangeHeadIconSuccess copies it into
		// SelfArenaRank. Sending the request does not change the local arena data.
		mHeadIconId									= mSelectHeadParam.unitIndex;
		Message.Message_Arena.SetArenaHeroFacia(mHeadIconId);
	}

	/// <summary>
	/// 选择头像成功
	/// </summary>
	private void OnChangeHeadIconSuccess()
	{
		// Commits the pending id to the local data and to the sprite on the player's card, then
		// hides both the portrait and detail panels.
		GameManager.UserInfoMgr.SelfArenaRank.showedHeroUnitIndex.SetValue(mHeadIconId);
		Set_PlayerInfo_HeadIcon(mHeadIconId);
		CloseChildUI();
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ARENAMATCH_HERO_ICON,false);
	}
	
	/// <summary>
	/// 查询对手详细数据
	/// </summary>
	private void QueryOpponentDetailData(ArenaOpponentBirefData opponent)
	{
		// Must be stored before sending, because OpenPlayerDetailUI and ShowDetailInfo combine it
		// with the detail data they receive.
		mOpponentBirefData							= opponent;
		Message.Message_Arena.QueryOpponentDetailData(opponent.charID.GetValue());
	}
	
	/// <summary>
	/// 打开详细数据
	/// </summary>
	private void OpenPlayerDetailUI(ArenaOpponentDetailData detailData)
	{
		UI_ArenaMatch_PlayerDetailInfo_Data.OpponentBriefParam param = new UI_ArenaMatch_PlayerDetailInfo_Data.OpponentBriefParam();
		param.briefData								= mOpponentBirefData;
		param.detailData							= detailData;
		// Opens the separate player-detail screen with both the brief data and the detail data.
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_ArenaPlayerDetailInfo, param, UIOpenOption.None);
	}

	/// <summary>
	/// 显示详情信息
	/// </summary>
	private void ShowDetailInfo(ArenaOpponentDetailData detailData)
	{
		// Fills the in-screen detail panel: first the header from the stored brief data plus the
		// alliance fields, then one slot per hero.
		uint allianceIconId							= detailData.confraternityIconID.GetValue();
		string allianceName							= detailData.confraternityName.GetValue();

		SetMatchedPlayerDetailInfo(mOpponentBirefData, allianceIconId, allianceName);

		ClearDetailInfoList();
		
		// The no-hero label appears only when the hero list is empty.
		SetLabelNoCombatHeroActive(detailData.heros.Count > 0 ? false : true);
		
		int index									= 0;
		// index follows list order, one slot per hero starting at 0.
		foreach (ArenaHeroData heroData in detailData.heros)
		{
			ushort unitIndex						= heroData.unitIndex.GetValue();
			ushort heroLv							= heroData.level.GetValue();
			ushort heroStar							= heroData.star.GetValue();
			ItemQualityEnum quality					= UI_Manager.getInstance().GetHeroQualityByHeroIndex(unitIndex);
			Set_Detail_Player_Hero(index, unitIndex, quality, heroLv, heroStar);
			index++;
		}
	}

	/// <summary>
	/// 设置匹配玩家详情数据
	/// </summary>
	private void SetMatchedPlayerDetailInfo(ArenaOpponentBirefData opponent, uint allianceIconId, string allianceName)
	{
		uint achievementIconId							= opponent.achievementIconID.GetValue();
		// A zero achievement icon falls back to 8000, the same default used in
		// SetUpSingleOpponent.
		if (achievementIconId == 0)
		{
			achievementIconId							= 8000;
		}

		Set_Detail_Player_Info(
			achievementIconId,								// 成就头像ID
			opponent.charNickName.GetValue(),				// 玩家昵称
			allianceIconId,									// 联盟头像ID
			allianceName,									// 联盟昵称
			opponent.level.GetValue(),						// 城堡等级
			opponent.rank.GetValue(),						// 目前分数
			opponent.power.GetValue());						// 战斗力
	}
	
	/// <summary>
	/// 查询截图回放数据
	/// </summary>
	private void QueryArenaRecord()
	{
		Message.Message_Arena.QueryArenaRecord();
	}
	
	/// <summary>
	/// 打开截图回放数据UI
	/// </summary>
	private void OpenRecordUI(List<ArenaRecordData> recordList)
	{
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_ArenaMatch_Record, recordList, UIOpenOption.None);
	}

	/// <summary>
	/// 打开防守界面
	/// </summary>
	private void OpenDefenceUI()
	{
		// Switches to the defence scene in arena mode instead of opening a child window.
		GameHomeland.gCtl.Change2DefenceScene(true, UI_Defense_Data.DEFENSE_TYPE.DT_ARENA);
	}
	
	/// <summary>
	/// 查询积分商店
	/// </summary>
	private void QueryArenaScorePoints()
	{
		// Only sends the query. OnOpenArenaShopAck opens the shop with the point count it
		// receives.
		Message.Message_Arena.QueryArenaScorePoints();
	}
	
	/// <summary>
	/// 打开积分商店
	/// </summary>
	private void OnOpenArenaShopAck(uint arenaPoint)
	{
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_ArenaMatch_Store, arenaPoint, UIOpenOption.None);
	}

	/// <summary>
	/// 关闭子UI
	/// </summary>
	private void CloseChildUI()
	{
		// Hides both overlays: the portrait picker and the opponent detail panel.
		ShowHeadIconUI(false);
		ShowDetailInfoUI(false);
	}
	
	/// <summary>
	/// 创建竞技场玩家（第一次直接显示界面后）
	/// </summary>
	private void SetUpOpponents(List<ArenaOpponentBirefData> opponents)
	{
		// The count is read before sorting. Sort only reorders the list, so the count stays valid.
		int opponentCount							= opponents.Count;
		ClearArenaMatchSubList();
		
		// Sorts the caller's list in place. For ArenaOpponents, this means RefreshAttackButton,
		// which walks the same list, visits opponents in the order the cards show them.
		opponents.Sort(new Comparison<ArenaOpponentBirefData>(CompareScoresFunc));
		// Computed once and used for all cards.
		ArenaChallengeStatus status					= GetChallengeStatus();
		for (int i = 0; i < opponentCount; ++i)
		{
			SetUpSingleOpponent(i, opponents[i]);
			SetButtonAttackActive(i, status, opponents[i]);
		}
	}
	
	/// <summary>
	/// Orders by rank value, highest first: ranks 1200, 1500 and 900 become 1500, 1200, 900. Equal
	/// ranks, or a null on either side, compare as 0.
	/// </summary>
	private int CompareScoresFunc(ArenaOpponentBirefData a, ArenaOpponentBirefData b)
	{
		bool isIlllegalParam						= a == null || b == null;
		if (isIlllegalParam) return 0;
		
		if (a.rank.GetValue() != b.rank.GetValue())
		{
			if (a.rank.GetValue() < b.rank.GetValue())
			{
				return 1;
			}
			else if (a.rank.GetValue() > b.rank.GetValue()) 
			{
				return -1;
			}
		}
		return 0;
	}
	
	/// <summary>
	/// 创建单个竞技场玩家（当自己赢了刷新时候也会用上）
	/// </summary>
	private void SetUpSingleOpponent(int index, ArenaOpponentBirefData opponent)
	{
		// 竞技场基本数据
		ushort unitIndex							= 2001;					// 正常英雄都是2000以上的
		
		// A zero hero unit index falls back to 2001.
		if (opponent.heroUnitIndex.GetValue() != 0)
			unitIndex								= opponent.heroUnitIndex.GetValue();
		
		// Holds the opponent's achievement icon id, which becomes 8000 when the id is 0.
		uint allianceIconId							= 8000;
		if (opponent.achievementIconID.GetValue() != 0)
		{
			allianceIconId							= opponent.achievementIconID.GetValue();		// 暂时成就头像用
		}

		// 设置玩家数据
		Set_Matched_PlayerInfo(index,
			(int)allianceIconId,						// 成就头像ID
			opponent.charNickName.GetValue(),			// 玩家昵称
			(int)unitIndex,								// 头像ID
			(int)opponent.level.GetValue(),				// 等级
			(int)opponent.power.GetValue(),				// 攻击
			(int)opponent.rank.GetValue());				// 积分

		// 设置玩家详情调用
		SetButton_PlayerInfo(index, gameObject, "QueryOpponentDetailData", opponent);

		ArenaRankData data							= GameManager.UserInfoMgr.SelfArenaRank;
		uint selfRank								= data.rank.GetValue();
		uint opponentRank							= opponent.rank.GetValue();
		// The attack button is visible only when the player's own rank value is strictly greater
		// than the opponent's. Own 1500 against 1200 shows it; own 1500 against 1500 hides it.
		SetAttackActive(index, selfRank > opponentRank);	// 暂时按照登记来排，则是单纯按照登记显示攻击按钮可见性
	}

	/// <summary>
	/// 取得挑战状态
	/// </summary>
	private ArenaChallengeStatus GetChallengeStatus()
	{
		// Having no challenges left takes precedence over the cooldown: with 0 left the status is
		// NoChance even during a cooldown. The cooldown ends when now reaches lastChallengeTime +
		// mChallengeCD, so 1000 + 600 at time 1600 gives Ready.
		ArenaRankData data							= GameManager.UserInfoMgr.SelfArenaRank;
		int challengeCount							= data.leftChallengeCount.GetValue();
		long nextChallengeTime						= data.lastChallengeTime.GetValue() + mChallengeCD;
		long timenow								= GameManager.TimeMgr.GetNowTime();
		
		if (challengeCount == 0)
		{
			return ArenaChallengeStatus.NoChance;
		}

		if (nextChallengeTime > timenow)
		{
			return ArenaChallengeStatus.CoolingDown;
		}
		return ArenaChallengeStatus.Ready;
	}

	/// <summary>
	/// 设置按钮攻击可见性
	/// </summary>
	private void SetButtonAttackActive(int index, ArenaChallengeStatus status, ArenaOpponentBirefData opponent)
	{
		// Visibility is set in SetUpSingleOpponent; this method only chooses what a click does.
		// NoChance and CoolingDown bind ShowScreenError with a hint-table string id, and Ready
		// binds ChallengePlayer with the opponent.
		if (status == ArenaChallengeStatus.NoChance)
		{
			SetButton_Attack(index, gameObject, "ShowScreenError", 7008);		// 没有挑战次数
		}
		else if (status == ArenaChallengeStatus.CoolingDown)
		{
			SetButton_Attack(index, gameObject, "ShowScreenError", 7007);		// 随手点的弹Tip
		}
		else if (status == ArenaChallengeStatus.Ready)
		{
			SetButton_Attack(index, gameObject, "ChallengePlayer", opponent);
		}
	}
	
	/// <summary>
	/// 刷新开打按钮状态
	/// </summary>
	private void RefreshAttackButton()
	{
		// Rebinds the attack button for each opponent in ArenaOpponents by position. This lines up
		// with the cards because SetUpOpponents sorted the same list in place.
		List<ArenaOpponentBirefData> opponents		= GameManager.UserInfoMgr.ArenaOpponents;
		int opponentCount							= opponents.Count;
		ArenaChallengeStatus status					= GetChallengeStatus();
		for (int i = 0; i < opponentCount; ++i)
		{
			SetButtonAttackActive(i, status, opponents[i]);
		}
	}
	
	/// <summary>
	/// 挑战玩家
	/// </summary>
	private void ChallengePlayer(ArenaOpponentBirefData opponent)
	{
		Message.Message_Arena.EnterArenaBattle(opponent);
		// Sends the battle entry request first, then reports the attack-button event as shown.
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ARENAMATCH_MATCHED_ATTACK_BUTTON,true);
	}
	
	/// <summary>
	/// This handler and the next two each show one fixed user-interface string for two seconds.
	/// ShowScreenError does the same with an id from the hint table.
	/// </summary>
	private void OnArenaInFighting()
	{
		string str									= DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(1622).content.GetValue();
		GameManager._GMgr.ShowScreenErrorMessage(str, 2.0f);
	}
	
	private void OnArenaOpponnetRankChanged()
	{
		string str									= DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(1623).content.GetValue();
		GameManager._GMgr.ShowScreenErrorMessage(str, 2.0f);
	}
	
	private void OnArenaSelfBeFighting()
	{
		string str									= DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(1625).content.GetValue();
		GameManager._GMgr.ShowScreenErrorMessage(str, 2.0f);
	}
	
	private void ShowScreenError(int stringId)
	{
		// stringId is the value bound as the button parameter, for example by
		// SetButtonAttackActive.
		string str									= DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(stringId).content.GetValue();
		GameManager._GMgr.ShowScreenErrorMessage(str, 2.0f);
	}
	
	/// <summary>
	/// 匹配竞技场对手成功
	/// </summary>
	private void OnMatchArenaOpponentsAck()
	{
		// Rebuilds both the player's own data and the opponent cards once a new match list has
		// arrived.
		OpenArenaUI();
	}
	
	// 打开竞技场UI的总调用
	private void OpenArenaUI()
	{
		// Own data comes first because it sets mChallengeCD, which SetUpOpponents needs through
		// GetChallengeStatus.
		SetUpSelfArenaData();
		SetUpOpponents(GameManager.UserInfoMgr.ArenaOpponents);
	}

	/// <summary>
	/// 打开清除挑战CDUI
	/// </summary>
	private void OpenClearChallengeCDUI()
	{
		// Started by name so that CloseChallengeCDUI can stop it with StopCoroutine.
		StartCoroutine("UpdateChallengeCD");
	}
	
	/// <summary>
	/// 刷新挑战CD（因为金额会变化）
	/// </summary>
	private IEnumerator UpdateChallengeCD()
	{
		// Each second it recomputes the cost of clearing the remaining cooldown and shows the
		// confirm window again with that cost. Once no cooldown remains it calls
		// CloseChallengeCDUI, which also stops this coroutine.
		while (true)
		{
			int cost								= 0;
			UserInfoManager uim						= GameManager.UserInfoMgr;
			long timenow							= GameManager.TimeMgr.GetNowTime();
			if (mNextChallengeTime > timenow)
			{
				// The cost is the remaining time divided by the recover time, rounded up. For
				// example, 125 remaining with a recover time of 60 gives 2 with remainder 5, so
				// the cost is 3.
				cost								= (int)((mNextChallengeTime - timenow)/uim.GetChallengeTimesRecoverTime());
				if ((mNextChallengeTime - timenow)%uim.GetChallengeTimesRecoverTime() != 0)
				{
					cost							= cost +1;
				}
			}

			if (cost == 0)
			{
				CloseChallengeCDUI();
			}
			else
			{
				// Affordability is checked on every tick, so the window follows changes in the
				// player's balance.
				bool enough							= uim.HaveMoney(cost);
				mWndData							= HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.CostDiamondWnd, UIOpenOption.None, 1620, 1621, StringReader_Type_Enum.UserInterface);
				mWndData.SetDiamondCost(cost, enough);

				ChallengeParam param				= new ChallengeParam();
				param.cost							= cost;
				param.isEnable						= enough;
				// The Yes button carries this tick's cost and affordability; ClearChallengeCD acts
				// on the values from the last tick before it was pressed.
				mWndData.SetCDWndYesBtn(gameObject, "ClearChallengeCD", param);
				mWndData.SetCDWndCloseBtn(gameObject, "CloseChallengeCDUI", 0);
			}

			yield return new WaitForSeconds(1);
		}
	}

	/// <summary>
	/// 关闭清楚挑战CDUI
	/// </summary>
	private void CloseChallengeCDUI()
	{
		// Clearing the field keeps later code from reusing the closed window.
		mWndData.CloseSelf();
		mWndData									= null;
		StopCoroutine("UpdateChallengeCD");
	}

	/// <summary>
	/// 清除挑战CD
	/// </summary>
	private void ClearChallengeCD(ChallengeParam param)
	{
		// If the player could not afford it, packages outside the CN region open the diamond mall
		// and CN packages do nothing. Otherwise the reset request is sent with the cost that was
		// shown. The window and UpdateChallengeCD stay open either way.
		if (!param.isEnable)
		{
			if (FCUtils.Instance.GetPackageRegion() != PkgRegionType.CN)
			{
				HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mall, UI_Type_Mall.Diamond, UIOpenOption.HideParent);
			}
		}
		else
		{
			Message.Message_Arena.ResetArenaCooldown(param.cost);
		}
	}
	
	/// <summary>
	/// 清除挑战CD成功（重置本地数据，开启本地倒计时）
	/// </summary>
	private void OnResetArenaCooldownSuccess()
	{
		UserInfoManager uim							= GameManager.UserInfoMgr;
		ArenaRankData data							= uim.SelfArenaRank;
		long timenow								= GameManager.TimeMgr.GetNowTime();
		// Backdates the last challenge by one full CD so that GetChallengeStatus sees the cooldown
		// as over. Example: now 5000 and CD 600 store 4400, and 4400 + 600 is not greater than
		// 5000, so the status is Ready if challenges remain.
		data.lastChallengeTime.SetValue(timenow - mChallengeCD);
		// With mNextChallengeTime equal to now, the new TickChallengeCD hides the countdown and
		// rebinds the buttons on its first pass. The next UpdateChallengeCD tick computes a cost
		// of 0 and closes the window.
		mNextChallengeTime							= timenow;
		StartCoroutine("TickChallengeCD");
	}
	
	/// <summary>
	/// 打开购买挑战次数的UI
	/// </summary>
	private void OpenPurchaseArenaTimeUI()
	{
		// Refuses with hint string 9050 when DailyController reports that no more purchases are
		// allowed.
		if (!DailyController.GetInstance().CanBuyArenaChallengeTimes())
		{
			string str								= DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(9050).content.GetValue();
			GameManager._GMgr.ShowScreenErrorMessage(str, 2.0f);
		}
		else
		{
			int cost								= (int)DailyController.GetInstance().GetBuyArenaChallengeTimesCost();
			bool enough								= GameManager.UserInfoMgr.HaveMoney(cost);
			mWndData								= HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.CostDiamondWnd, UIOpenOption.None, 1617, 1618, StringReader_Type_Enum.UserInterface);
			mWndData.SetDiamondCost(cost, enough);
			ChallengeParam param					= new ChallengeParam();
			param.cost								= cost;
			param.isEnable							= enough;
			// Only the Yes button is bound here, unlike in the cooldown window.
			mWndData.SetCDWndYesBtn(gameObject, "PurchaseArenaTime", param);
		}
	}
	
	/// <summary>
	/// 购买挑战次数
	/// </summary>
	private void PurchaseArenaTime(ChallengeParam param)
	{
		// The window is closed first, whichever branch follows.
		mWndData.CloseSelf();
		if (!param.isEnable)
		{
			if (FCUtils.Instance.GetPackageRegion() != PkgRegionType.CN)
			{
				HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mall, UI_Type_Mall.Diamond, UIOpenOption.HideParent);
			}
		}
		else
		{
			// Sends the purchase with the cost shown in the window.
			Message.Message_Battle.BuyDailyItem(4, param.cost, 0);
		}
	}
	
	/// <summary>
	/// 购买挑战次数成功
	/// </summary>
	private void OnPurchaseArenaTimeSuccess()
	{
		UserInfoManager uim							= GameManager.UserInfoMgr;
		ArenaRankData data							= uim.SelfArenaRank;
		// Refills the remaining count to the maximum. The byte cast keeps only the low 8 bits of
		// that maximum.
		uint challengeTimes							= uim.GetMaxChallengeTimes();
		data.leftChallengeCount.SetValue((byte)challengeTimes);
		byte curChallengeTimes						= data.leftChallengeCount.GetValue();
		Set_Challenge_Times(curChallengeTimes, (int)challengeTimes);
		// After a refill the add button is hidden unless the maximum is 0. RefreshAttackButton
		// then replaces the NoChance bindings.
		Set_ChallengeTimes_ADD_Active(curChallengeTimes == 0);
		RefreshAttackButton();
	}
	
	/// <summary>
	/// 排行发生改变
	/// </summary>
	private void OnArenaRankChange()
	{
		// Rebuilds the player's own data, which starts TickChallengeCD again, requests a fresh
		// opponent list, then shows interface string 1624.
		SetUpSelfArenaData();
		RefreshMatchList();
		string str									= DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(1624).content.GetValue();
		GameManager._GMgr.ShowScreenErrorMessage(str, 2.0f);
	}
	
	private void OnNewDay()
	{
		// Resets DailyController's purchase counter for arena challenges to 0.
		DailyController.GetInstance().SetArenaChallegeBuyCount(0);
	}
	#endregion

	protected override void HideImp()
	{
		// Stops TickChallengeCD and UpdateChallengeCD before Close destroys the object.
		StopAllCoroutines();
		Close();
		// Reports both the card-selection screen and the attack-button event as hidden.
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_ARENA_CARD,false);
		
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ARENAMATCH_MATCHED_ATTACK_BUTTON,false);
	}

}
