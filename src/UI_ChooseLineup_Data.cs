/*
 * Drives the pre-battle lineup screen, where the player moves heroes and soldier units from a home
 * roster onto a limited set of combat slots before a battle starts. SetUpUnitsReadyForBattle
 * builds four linked lists (ready heroes, combat heroes, ready soldiers, combat soldiers) from the
 * user's roster and the last saved combat template. Every later click edits those lists and then
 * redraws the slot widgets from them. ShowImp wires the button handlers by method name, applies
 * the hero and soldier caps, and picks the normal or the hero-only layout. In PvP a 60-second
 * coroutine counts down and then presses attack itself, and leaving or attacking writes the combat
 * lists back into the user's template.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;  
using Object = UnityEngine.Object;
using inch.dramevo;


public class UI_ChooseLineup_Data:UI_Base_Data,JokerEvent.JokerEventListener
{
    /// <summary>
    /// Fixed count of combat hero slots wired in the inspector; ShowAttackHero indexes HeroList
    /// directly, so a combat hero index must stay below 4.
    /// </summary>
    private const int Hero_List_Length = 4;
    /// <summary>
    /// Fixed count of combat soldier slots; it equals Max_Combat_Soldier_Type_Count, which
    /// SelectSoldierFromHome enforces, so each soldier type on the battery gets one slot.
    /// </summary>
    private const int Soldier_List_Length = 6;

    /// <summary>
    /// Number of ready-soldier list items Awake builds in advance; unlike the hero pool this one
    /// never grows, so ShowSoldierList needs fewer than 12 ready soldier types.
    /// </summary>
    private const int Max_Soldier_Count = 12;
    // 砲位最多放幾個士兵種類
    private const int Max_Combat_Soldier_Type_Count = 6;

    /// <summary>
    /// Seconds of the PvP countdown passed to ShowChooseLinupTimeLeft.
    /// </summary>
    private const Int64 ChooseLineupTime = 60;
	
	public Camera Camera_Main;
	
    public UILabel Label_CombatHeroTitle;
    public UILabel Label_CombatSoldierTitle;
    public UILabel Label_CombatHero;
    public UILabel Label_CombatSoldier;
    public UILabel Label_Time;
    public UILabel Label_List;

    public GameObject GameObject_Time;

    public UI_ChooseLineup_Hero_Sub hero_11;
    public UI_ChooseLineup_Hero_Sub hero_12;
    public UI_ChooseLineup_Hero_Sub hero_13;
    public UI_ChooseLineup_Hero_Sub hero_14;
    public UI_ChooseLineup_Hero_Sub[] HeroList;

    public UI_ChooseLineup_Soldier_Sub Soldier_11;
    public UI_ChooseLineup_Soldier_Sub Soldier_12;
    public UI_ChooseLineup_Soldier_Sub Soldier_13;
    public UI_ChooseLineup_Soldier_Sub Soldier_14;
    public UI_ChooseLineup_Soldier_Sub Soldier_15;
    public UI_ChooseLineup_Soldier_Sub Soldier_16;
    public UI_ChooseLineup_Soldier_Sub[] SoldierList;

	public GameObject GameObject_Hero;
	public GameObject GameObject_Soldier;

    public UIGrid Grid_Hero;
    public UIGrid Grid_Soldier;

    List<UI_ChooseLineup_Hero_Sub> AllHeroList;
	
	List<UI_ChooseLineup_Soldier_Sub> AllSoldierList;
    
    public UIButtonMessage_Plus Button_Hero;
    public UIButtonMessage_Plus Button_Soldier;
    public UIButtonMessage_Plus Button_Attack;
    public UIButtonMessage_Plus Button_Close;
    public UIButtonMessage_Plus Button_Right;

    public GameObject GameObjcet_HeroIconSM;
    public GameObject BackGround_HeroIconSM;
    public GameObject GameObject_SoldierIconSM;
    public GameObject BackGround_SoldierIconSM;
    public GameObject GameObjcet_HeroIconBG;
    public GameObject BackGround_HeroIconBG;
    public GameObject GameObject_SoldierIconBG;
    public GameObject BackGround_SoldierIconBG;
    public GameObject Sprite_Bridge_Hero;
    public GameObject Sprite_Bridge_Soldier;

    public UITween_Scale Tween_HeroIcon;
    public UITween_Scale Tween_HeroBackGround;
    public UITween_Scale Tween_SoldierIcon;
    public UITween_Scale Tween_SoldierBackGround;
    
    public UISprite Sprite_Open;
    public UISprite Sprite_Close;
    public UITween_Position Tween_Move_TopLeft;
    public UITween_Position Tween_Move_BottomLeft;
    public UITween_Position Tween_Move_Left;
    public UITween_Position Tween_List;


    public UISprite BackGround_List;
    public UIAnchor Anchor_List;
    public UIPanel Panel_List;
    public GameObject GameObject_Transform;

    public GameObject GameObject_ScrollView;
    
    public UISprite BackGround_Combat_Soldier;
    public UISprite BackGround_Button_Soldier;
    public UISprite Sprite_Button_Soldier;
    public UILabel Label_Hero_Campaign;
    public GameObject GameObject_Solider_Rim;
    /// <summary>
    /// Combat lists hold what goes into battle; for soldiers num is the count of units of that type
    /// on the battery, while each hero entry stands for one hero.
    /// </summary>
    LinkedList<ArmyInfo> CombatHeros = new LinkedList<ArmyInfo>();
    LinkedList<ArmyInfo> CombatSoldiers = new LinkedList<ArmyInfo>();
    /// <summary>
    /// Ready lists mirror the home roster: a ready hero's num is 1 while available and 0 while on
    /// the battery, and a ready soldier's num is the units still left at home.
    /// </summary>
    LinkedList<ArmyInfo> ReadyHeros = new LinkedList<ArmyInfo>();
    LinkedList<ArmyInfo> ReadySoldiers = new LinkedList<ArmyInfo>();

    /// <summary>
    /// Tracks whether the side panel is expanded; it starts true to match the opened layout and
    /// flips on each press of the right button.
    /// </summary>
    bool mIsOpen = true;

    /// <summary>
    /// Caps filled by SetupPopulationLimit from a building level; both stay zero until ShowImp
    /// calls it.
    /// </summary>
    int Max_Combat_Hero_Count;
    int Max_Combat_Soldier_Count;

    /// <summary>
    /// Total individual soldier units across all CombatSoldiers entries, kept in step by the home
    /// and combat click handlers and rebuilt by InitCombatSoldierCount.
    /// </summary>
    int mSoldierCount;
    
    /// <summary>
    /// Allocates the slot arrays and the item lists before Awake runs, so Awake only has to copy
    /// the inspector references into them.
    /// </summary>
    public UI_ChooseLineup_Data()
    {
        HeroList = new UI_ChooseLineup_Hero_Sub[Hero_List_Length];
        SoldierList = new UI_ChooseLineup_Soldier_Sub[Soldier_List_Length];
        AllHeroList = new List<UI_ChooseLineup_Hero_Sub>();
		AllSoldierList = new List<UI_ChooseLineup_Soldier_Sub>();
    }

    /// <summary>
    /// 初始化所有物件
    /// </summary>
    public void Awake()
    {
        // Packs the inspector-assigned slots into arrays so the show and clear methods can address
        // them by index.
        HeroList[0] = hero_11;
        HeroList[1] = hero_12;
        HeroList[2] = hero_13;
        HeroList[3] = hero_14;

        SoldierList[0] = Soldier_11;
        SoldierList[1] = Soldier_12;
        SoldierList[2] = Soldier_13;
        SoldierList[3] = Soldier_14;
        SoldierList[4] = Soldier_15;
        SoldierList[5] = Soldier_16;
		
		//這裏生成預製
		for (int i = 0; i < Max_Soldier_Count; ++i)
		{
			// Builds the whole ready-soldier pool up front, hidden, each item named by a two-digit
			// index such as Solidier_07; ShowSoldierList later reveals entries by position.
			GameObject SoldierObj = UI_Manager.CreateObject(GameObject_Soldier, "Solidier_" + (i/10%10).ToString() + (i%10).ToString(), Grid_Soldier.transform);
			SoldierObj.SetActive(false);
			AllSoldierList.Add(SoldierObj.GetComponent<UI_ChooseLineup_Soldier_Sub>());
		}
    }

	/// <summary>
	/// 清空進攻陣容英雄
	/// </summary>
    public void ClearCombatHero()
    {
        // Hides every combat hero slot; ShowCombatHero calls this first so slots left over from a
        // longer previous lineup disappear.
        for (int i = 0; i < Hero_List_Length; i++)
        {
            HeroList[i].gameObject.SetActive(false);
        }
    }

	/// <summary>
	/// 清空進攻陣容士兵
	/// </summary>
    public void ClearCombatSoldier()
    {
        for (int i = 0; i < Soldier_List_Length; i++)
        {
            SoldierList[i].gameObject.SetActive(false);
        }
    }

	/// <summary>
	/// 清空英雄列表
	/// </summary>
    public void ClearHeroList()
    {
        // Hides pooled items without destroying them, so the same objects are reused on the next
        // redraw.
        for (int i = 0; i < AllHeroList.Count; i++)
        {
            AllHeroList[i].gameObject.SetActive(false);
        }
    }

	/// <summary>
	/// 清空士兵列表
	/// </summary>
    public void ClearSoldierList()
    {
        for (int i = 0; i < AllSoldierList.Count; i++)
        {
            AllSoldierList[i].gameObject.SetActive(false);
        }
    }

	/// <summary>
	/// 顯示進攻陣容英雄
	/// </summary>
    public void ShowAttackHero(int index, int heroId, int level, int starCount, ItemQualityEnum quality, bool isSelected, GameObject funTarget, string funName, object funPara)
    {
        // index is the position in CombatHeros; the funPara node is handed back to the click
        // handler so it can act on that exact list node.
        UI_ChooseLineup_Hero_Sub hero = HeroList[index];
        
        hero.gameObject.SetActive(true);
        hero.SetIcon(heroId);
        hero.SetLevel(level);
        hero.SetStarCount(starCount);
        hero.SetHeroQuality(quality);
        hero.SetIsSelected(isSelected);
        // The ready lists use the same node-based wiring, so each click handler receives the
        // LinkedListNode its item was drawn from.
        hero.SetButton_Self(funTarget,funName,funPara);
    }

	/// <summary>
	/// 顯示進攻陣容士兵
	/// </summary>
    public void ShowAttackSoldier(int index, int soldierId, int level, int count, GameObject funTarget, string funName, object funPara)
    {
        UI_ChooseLineup_Soldier_Sub soldier = SoldierList[index];

        soldier.gameObject.SetActive(true);
        soldier.SetIcon(soldierId);
        soldier.SetLevel(level);
        soldier.SetCount(count);
        soldier.SetButton_Self(funTarget, funName, funPara);
    }
	/// <summary>
	/// 顯示備戰英雄列表
	/// </summary>
	public void ShowHeroList(int index,int heroId,int level,int starCount,ItemQualityEnum quality,bool isSelected,GameObject funTarget,string funName,object funPara)
    {
        // Grows the hero pool on demand: with 3 items and index 5 the loop runs 5 - 3 + 1 = 3
        // times, giving 6 items so index 5 exists. New items take their two-digit name from index,
        // and the grid is told to reposition them.
        if (index >= AllHeroList.Count)
        {
			for (int i = 0; i <= index - AllHeroList.Count; ++i)
			{
				GameObject HeroObj = UI_Manager.CreateObject(GameObject_Hero, "Hero_" + (index/10%10).ToString() + (index%10).ToString(), Grid_Hero.transform);
				HeroObj.SetActive(false);
				AllHeroList.Add(HeroObj.GetComponent<UI_ChooseLineup_Hero_Sub>());
			}
			Grid_Hero.repositionNow = true;
		}
		
        UI_ChooseLineup_Hero_Sub hero = AllHeroList[index];
        hero.gameObject.SetActive(true);
        hero.SetIcon(heroId);
        hero.SetLevel(level);
        hero.SetStarCount(starCount);
        hero.SetHeroQuality(quality);
        hero.SetIsSelected(isSelected);
        hero.SetButton_Self(funTarget, funName, funPara);

    }

	/// <summary>
	/// 顯示備戰士兵列表
	/// </summary>
	public void ShowSoldierList(int index,int soldierId,int level,int count,GameObject funTarget,string funName,object funPara)
	{
        // Requests a grid relayout on each call; the item at index must already exist in the pool
        // built by Awake.
        Grid_Soldier.repositionNow = true;
        
        UI_ChooseLineup_Soldier_Sub soldier = AllSoldierList[index];
        soldier.gameObject.SetActive(true);
        soldier.SetIcon(soldierId);
        soldier.SetLevel(level);
        soldier.SetCount(count);
        soldier.SetButton_Self(funTarget, funName, funPara);
    }
    
	/// <summary>
	/// 設置砲位英雄人數
	/// </summary>
    public void SetLabelCombatHero(int CurNum, int MaxNum)
    {
        // Places the count label just right of its title: a title at x 100 with width 80 puts the
        // count at x 200, keeping the title's y and z.
        Label_CombatHero.transform.localPosition = new Vector3(Label_CombatHeroTitle.transform.localPosition.x + Label_CombatHeroTitle.width + 20, Label_CombatHeroTitle.transform.localPosition.y, Label_CombatHeroTitle.transform.localPosition.z);
        // Text reads as current over maximum, for example 2/4.
        Label_CombatHero.text = CurNum.ToString() + "/" + MaxNum.ToString();
    }
    /// <summary>
    /// 設置在砲位士兵數量
    /// </summary>
    public void SetLabelCombatSoldier(int CurNum, int MaxNum)
    {
        Label_CombatSoldier.transform.localPosition = new Vector3(Label_CombatSoldierTitle.transform.localPosition.x + Label_CombatSoldierTitle.width + 20, Label_CombatSoldierTitle.transform.localPosition.y, Label_CombatSoldierTitle.transform.localPosition.z);
        Label_CombatSoldier.text = CurNum.ToString() + "/" + MaxNum.ToString();
    }
	/// <summary>
	/// 設置備戰列表標題
	/// </summary>
    public void SetLabelList(bool isHero)
    {
        Label_List.text = isHero ? DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(2040).content.GetValue() : DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(2040).content.GetValue();
    }
	/// <summary>
	/// 設置剩餘時間位置
	/// </summary>
    public void SetTimeActive(bool isShow)
    {
        GameObject_Time.SetActive(isShow);
    }
	/// <summary>
	/// 設置剩餘時間
	/// </summary>
    public void SetLabelTime(int time)
    {
		// Fetches the minute and second unit strings from the interface string table on every
		// tick.
		string str_sec_min = UI_Manager.getInstance().Get_String( StringReader_Type_Enum.UserInterface, 86 );
		string str_sec = UI_Manager.getInstance().Get_String( StringReader_Type_Enum.UserInterface, 85 );

        // Above 60 seconds the value splits into minutes and seconds: 125 gives 125 / 60 = 2 and
        // 125 - 120 = 5. Exactly 60 or less is shown as seconds only.
        if (time > 60)
        {
			Label_Time.text = ( time / 60 ).ToString() + str_sec_min + (time - (time / 60 * 60 )).ToString() + str_sec;
        }
        else
        {
			Label_Time.text = time.ToString() + str_sec;
        }
        // Under 10 seconds the label turns red; otherwise it is set back to white, which also
        // restores it if the timer is restarted.
        if (time < 10)
        {
			Label_Time.color = new Color( 0.9608f, 0.17647f, 0.17647f );
		}
        else
        {
            Label_Time.color = Color.white;
        }
    }
	/// <summary>
	/// 設置備戰英雄是否被選中
	/// </summary>
    public void SetHeroBeSelect(int index, bool isSelected)
    {
        // index is the position in AllHeroList, which ShowHomeHeroList fills in ReadyHeros order.
        AllHeroList[index].SetIsSelected(isSelected);
    }
	/// <summary>
	/// 設置士兵數量
	/// </summary>
    public void SetSoldierCount(int index, int count)
    {
        AllSoldierList[index].SetCount(count);
    }
	/// <summary>
	/// 設置英雄按鈕
	/// </summary>
    public void SetButtonHero(bool isSelected)
    {
        // With the hero tab selected, its own button stops taking clicks and the soldier button
        // becomes clickable. The small and large icon sets, the bridge sprites and the scale
        // tweens swap so that only one tab looks active.
        Button_Hero.collider.enabled = !isSelected;
        Button_Soldier.collider.enabled = isSelected;
        GameObjcet_HeroIconSM.SetActive(!isSelected);
        BackGround_HeroIconSM.SetActive(!isSelected);
        GameObjcet_HeroIconBG.SetActive(isSelected);
        BackGround_HeroIconBG.SetActive(isSelected);
        GameObject_SoldierIconSM.SetActive(isSelected);
        BackGround_SoldierIconSM.SetActive(isSelected);
        GameObject_SoldierIconBG.SetActive(!isSelected);
        BackGround_SoldierIconBG.SetActive(!isSelected);
        Sprite_Bridge_Hero.SetActive(isSelected);
        Sprite_Bridge_Soldier.SetActive(!isSelected);
        Tween_HeroIcon.Play(isSelected);
        Tween_HeroBackGround.Play(isSelected);
        Tween_SoldierIcon.Play(!isSelected);
        Tween_SoldierBackGround.Play(!isSelected);
	}

    /// <summary>
    /// 設置是否為英雄進攻模式
    /// </summary>
    public void SetHeroAttackUI(bool isHeroFighting)
    {
        // Hero-only battles tint the soldier panel cyan, block the soldier tab and swap the
        // soldier count label for the campaign label; normal battles reverse all of it.
        Color SelectedColor = new Color(0, 1, 1);
        Color UnselectedColor = new Color(1, 1, 1);
        BackGround_Combat_Soldier.color = isHeroFighting ? SelectedColor : UnselectedColor;
        BackGround_Button_Soldier.color = isHeroFighting ? SelectedColor : UnselectedColor;
        Sprite_Button_Soldier.color = isHeroFighting ? SelectedColor : UnselectedColor;
        Button_Soldier.collider.enabled = !isHeroFighting;
        Label_Hero_Campaign.gameObject.SetActive(isHeroFighting);
        Label_CombatSoldier.gameObject.SetActive(!isHeroFighting);
        GameObject_Solider_Rim.SetActive(!isHeroFighting);
    }
	/// <summary>
	/// 設置士兵按鈕
	/// </summary>
    public void SetButtonSoldier(bool isSelected)
    {
        // Soldier tab state is the hero tab state inverted, so both tabs share one set of widgets.
        SetButtonHero(!isSelected);
	}
	/// <summary>
	/// 設置進攻列表英雄按鈕
	/// </summary>
    public void SetButton_CombatHero(int index, GameObject funTarget, string funName, object funPara)
    {
        // Only rewires slots that are currently shown; hidden slots keep whatever handler they
        // had.
        if (HeroList[index].gameObject.activeSelf)
            UI_Manager.SetButtonFunction(HeroList[index].Button_Self, funTarget, funName, funPara);
    }
	/// <summary>
	/// 設置進攻列表士兵按鈕
	/// </summary>
    public void SetButton_CombatSoldier(int index, GameObject funTarget, string funName, object funPara)
    {
        if (SoldierList[index].gameObject.activeSelf)
            UI_Manager.SetButtonFunction(SoldierList[index].Button_Self, funTarget, funName, funPara);
    }
	/// <summary>
	/// 設置備戰英雄按鈕
	/// </summary>
    public void SetButton_Hero(GameObject funTarget, string funName, object funPara)
    {
        UI_Manager.SetButtonFunction(Button_Hero, funTarget, funName, funPara);
    }
	/// <summary>
	/// 設置備戰士兵按鈕
	/// </summary>
	public void SetButton_Soldier(GameObject funTarget, string funName, object funPara)
	{
        UI_Manager.SetButtonFunction(Button_Soldier, funTarget, funName, funPara);
    }
	/// <summary>
	/// 設置出發按鈕
	/// </summary>
	public void SetButton_Attack(GameObject funTarget, string funName, object funPara)
	{
        UI_Manager.SetButtonFunction(Button_Attack, funTarget, funName, funPara);
    }
	/// <summary>
	/// 設置關閉按鈕
	/// </summary>
	public void SetButton_Close(GameObject funTarget, string funName, object funPara)
	{
        UI_Manager.SetButtonFunction(Button_Close, funTarget, funName, funPara);
    }
    /// <summary>
    /// 設置收合按鈕
    /// </summary>
    public void SetButton_Right(GameObject funTarget, string funName, object funPara)
    {
        UI_Manager.SetButtonFunction(Button_Right, funTarget, funName, funPara);
    }

    /// <summary>
    /// Plays the list and side tweens forward and shows the open sprite; SelectButtonRight pairs
    /// this with CloseLineup to toggle the panel.
    /// </summary>
    public void OpenLineup()
    {
        Sprite_Open.gameObject.SetActive(true);
        Sprite_Close.gameObject.SetActive(false);
        Tween_List.Play(true);
        Tween_Move_TopLeft.Play(true);
        Tween_Move_BottomLeft.Play(true);
        Tween_Move_Left.Play(true);
    }
    public void CloseLineup()
    {
        Sprite_Open.gameObject.SetActive(false);
        Sprite_Close.gameObject.SetActive(true);
        Tween_List.Play(false);
        Tween_Move_TopLeft.Play(false);
        Tween_Move_BottomLeft.Play(false);
        Tween_Move_Left.Play(false);
        //主線教學_出發前
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            // Touch tips are cleared only while the quest guide has queued actions, before the UI
            // event below is sent.
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }
        // Reports the collapse to JokerEvent listeners with the indent-button UI type.
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_INDENT_BUTTON, true);
    }
    public void Disappear()
    {
        // Destroys the whole screen object, whereas Close only hides it.
        Destroy(gameObject);
    }
    public void Open()
    {
        // Open and Close only toggle visibility, so the lists and item pools survive between them.
        gameObject.SetActive(true);
    }
    public void Close()
    {
		gameObject.SetActive(false);
	}

    public GameObject GetHomeHero_Obj(int index)
    {
        // Exposes pooled list items by position, with the same indexing that ShowHeroList and
        // ShowSoldierList use.
        return AllHeroList[index].gameObject;
    }
    public GameObject GetHomeSoldier_Obj(int index)
    {
        return AllSoldierList[index].gameObject;
    }

    public override void Initialize()
    {
        // Builds the ready and combat lists before ShowImp reads them.
        SetUpUnitsReadyForBattle();
    }
	protected override void ShowImp()
	{
        // Tutorial hooks keyed by instance id and tutorial achievement. For instance 1 the saved
        // template is cleared and the lists are rebuilt, so that tutorial starts with an empty
        // battery.
        if (GameWorldmap.NowInstanceID == 1 && !AchievementController.GetInstance().IsTutorialAchievementFinished(504))
        {
            gameObject.AddComponent<Chooselineup_Tutorial>();
            GameManager.UserInfoMgr.LastUseCombatArmyTemplate.Clear();
            SetUpUnitsReadyForBattle();
        }
        else if (GameWorldmap.NowInstanceID == 2 && !AchievementController.GetInstance().IsTutorialAchievementFinished(505))
        {
            gameObject.AddComponent<Chooselineup_Tutorial_2>();
        }
        else if (GameWorldmap.NowInstanceID == 4 && !AchievementController.GetInstance().IsTutorialAchievementFinished(511))
        {
            Dialogue3D_Mgr.getInstance().Show_Dialogue(22);
        }
        else if (GameWorldmap.NowInstanceID == 6 && !AchievementController.GetInstance().IsTutorialAchievementFinished(512))
        {
            Dialogue3D_Mgr.getInstance().Show_Dialogue(23);
        }

		// Handlers are named by string, so these strings must stay in step with the private method
		// names below.
		Open();
        SetButton_Hero(gameObject, "SelectButtonHero", 0);
        SetButton_Soldier(gameObject, "SelectButtonSoldier", 0);
        SetButton_Attack(gameObject, "SelectButtonAttack", 0);
        SetButton_Right(gameObject, "SelectButtonRight", 0);
        // Must run before the count labels are drawn, since it sets the caps they display and that
        // the click handlers check.
        SetupPopulationLimit();
		ShowCombatHero();
        // Opens on the hero tab, which also fills the list area with ready heroes.
        SelectButtonHero();
        ShowCombatHeroCount(CombatHeros.Count, Max_Combat_Hero_Count);
        // PvP gets a visible timer started by name, so HideImp can stop it by the same name.
        if(GameAttack.battleType == BattleType.PvP)
        {
            SetTimeActive(true);
            StartCoroutine("ShowChooseLinupTimeLeft", ChooseLineupTime);
        }
        // PvP always uses the normal layout; an instance uses the hero-only layout when its
        // challenge type is ICT_HERO. Other battle types reach neither branch.
        if (GameAttack.battleType == BattleType.PvP)
        {
            ShowNormalFightingUI();
        }
        else if (GameAttack.battleType == BattleType.Instance )
        {
            if (GetNowInstanceChallengeType() != InstanceChallengeType.ICT_HERO)
            {
                ShowNormalFightingUI();
            }
            else
            {
                ShowHeroFightingUI();
            }
        }
	}
    
	protected override void HideImp()
	{
        Close();
        // Stops the countdown so it cannot press attack after the screen is hidden, then sends
        // each lineup UI type with false to listeners.
        StopCoroutine("ShowChooseLinupTimeLeft");
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_COMBAT_HERO, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_COMBAT_SOLDIER, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_HOME_HERO, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_HOME_SOLIDER, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_HERO_BUTTON, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_SOLDIER_BUTTON, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_ATTACK_BUTTON, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_INDENT_BUTTON, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_CLOSE_BUTTON, false);
	}

    InstanceChallengeType GetNowInstanceChallengeType()
    {
        // Looks up the challenge type for the user's current instance id.
        UserInfoManager UserInfoMgr = GameManager.UserInfoMgr;
        UInt32 InstanceID = UserInfoMgr.GetInstanceIDSoFar();
        InstanceChallengeType instance_type = UserInfoMgr.GetInstanceChallengeTypeByID( InstanceID );

        return instance_type;
    }

    /// <summary>
    /// In the normal layout the close button passes 0 to GoBack so that the template is sent, and
    /// the soldier slots and the unit total are rebuilt from CombatSoldiers.
    /// </summary>
    private void ShowNormalFightingUI()
    {
        SetHeroAttackUI(false);
        SetButton_Close(gameObject, "GoBack", 0);
        ShowCombatSoldier();
        InitCombatSoldierCount();
        ShowCombatSoldierCount(mSoldierCount, Max_Combat_Soldier_Count);
    }
    /// <summary>
    /// The hero-only layout passes 1 to GoBack, which skips sending the template; the soldier slots
    /// are not drawn.
    /// </summary>
    private void ShowHeroFightingUI()
    {
        SetHeroAttackUI(true);
        SetButton_Close(gameObject, "GoBack", 1);
    }
    private void SetupPopulationLimit()
    {
        // Both caps come from the level of one building read from the user's data.
        int AirshipLevel = GameManager.UserInfoMgr.GetBuildingLevel(13);
        Max_Combat_Hero_Count = BuildingInfoSpot.GetAirshipPutHeroMaxNum(AirshipLevel);
        Max_Combat_Soldier_Count = BuildingInfoSpot.GetAirShipPutUnitMaxNum(AirshipLevel);
    }

    private void InitCombatSoldierCount()
    {
        // Example: combat entries of 3 and 4 units give a total of 7.
        mSoldierCount = 0;
        foreach (ArmyInfo tempInfo in CombatSoldiers)
        {
            UInt16 SoldierCount = tempInfo.num.GetValue();
            mSoldierCount += SoldierCount;
        }
    }

    /// <summary>
    /// SetButtonSoldier(false) resolves to SetButtonHero(true), so the tabs end in the hero state.
    /// </summary>
    private void SelectButtonHero()
    {
        SetButtonHero(true);
        SetButtonSoldier(false);
        ShowHomeHeroList();
        //主線教學_出發前
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_HERO_BUTTON, true);
    }
    private void SelectButtonSoldier()
    {
        SetButtonHero(false);
        SetButtonSoldier(true);
        // Shows ready soldiers in the shared list area, replacing the hero items.
        ShowHomeSoldierList();
        //主線教學_出發前
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_SOLDIER_BUTTON, true);
    }

    /// <summary>
    /// Reached both from the attack button and when the PvP countdown runs out.
    /// </summary>
    private void SelectButtonAttack()
    {
        //主線教學_出發前
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_ATTACK_BUTTON, true);
        FormationPrompt();
    }

    private void SelectButtonRight()
    {
        // Each branch flips mIsOpen after playing its tweens, so consecutive presses alternate
        // between collapse and expand.
        if (mIsOpen)
        {
            CloseLineup();
            mIsOpen = !mIsOpen;
        }
        else
        {
            OpenLineup();
            mIsOpen = !mIsOpen;
        }
    }

    private void GoBack(int isHeroFight)
    {
        // Writes the current combat lists into the user's template first, so the template holds
        // the latest lineup even when it is not sent.
        UpdateCombatTemplate();
        // 0 comes from the normal layout, where the template is sent with SaveCombatTemplate and
        // UseCombatTemplate; 1 comes from the hero-only layout and skips both.
        if (isHeroFight == 0)
        {
            Message.Message_Battle.SaveCombatTemplate(GameManager.UserInfoMgr.LastUseCombatArmyTemplate);
            Message.Message_Battle.UseCombatTemplate();
        }
        // A raid goes back to the homeland it started from; an instance back to the world map.
        GameManager.ChangeScene(GameAttack.battleType == BattleType.PvP ? GameStateEnum.GameState_GameHomeLand : GameStateEnum.GameState_GameWorldmap);
    }

    private void ShowCombatHero()
    {
        // Redraws all combat hero slots in CombatHeros order, slot i showing the i-th node; the
        // node itself is the click parameter for SelectHeroFromCombat.
        ClearCombatHero();
        HeroAllInfo currentHero = null;
        int iArrayIndex = 0;
        
        UserInfoManager UserInfoMgr = GameManager.UserInfoMgr;
        for (LinkedListNode<ArmyInfo> ArmyNode = CombatHeros.First; ArmyNode != null; ArmyNode = ArmyNode.Next)
        {
            UInt16 UnitIndex = ArmyNode.Value.unitIndex.GetValue();
            // Level and stars come from the server hero record found by unit index; quality comes
            // from UI_Manager by the same index.
            UserInfoMgr.getHeroAllInfoByUnitIndex(UnitIndex, out currentHero);
            Hero HeroInfo = currentHero.serverHeroInfo;
            byte HeroLevel = HeroInfo.unitLevel.GetValue();
            byte StarCount = HeroInfo.starLevel.GetValue();
            ItemQualityEnum quality = UI_Manager.getInstance().GetHeroQualityByHeroIndex(UnitIndex);
            bool isSelected = false;
            ShowAttackHero(iArrayIndex, UnitIndex, HeroLevel, StarCount, quality, isSelected, gameObject, "SelectHeroFromCombat", ArmyNode);
            iArrayIndex++;
        }
    }

    private void ShowCombatSoldier()
    {
        ClearCombatSoldier();
        HeroAllInfo currentHero = null;
        int iArrayIndex = 0;
        UserInfoManager UserInfoMgr = GameManager.UserInfoMgr;
        for (LinkedListNode<ArmyInfo> ArmyNode = CombatSoldiers.First ; ArmyNode != null ; ArmyNode = ArmyNode.Next)
        {
            bool isSearch = false;
            UInt16 UnitIndex = ArmyNode.Value.unitIndex.GetValue();
            UInt16 SoldierCount = ArmyNode.Value.num.GetValue();
            // Soldier level is the matching technology level; a unit type with no technology entry
            // is shown at level 1.
            foreach (TechnologyInfo TechnologyInfo in UserInfoMgr.MyTechnologyList)
            {
                if (TechnologyInfo.unitIndex.GetValue() == UnitIndex)
                {
                    byte SoldierLevel = TechnologyInfo.unitLevel.GetValue();
                    ShowAttackSoldier(iArrayIndex, UnitIndex, SoldierLevel, SoldierCount, gameObject, "SelectSoldierFromCombat", ArmyNode);
                    isSearch = true;
                    break;
                }
            }
            if (!isSearch)
            {
                ShowAttackSoldier(iArrayIndex, UnitIndex, 1, SoldierCount, gameObject, "SelectSoldierFromCombat", ArmyNode);
            }
            iArrayIndex++;
        }
    }
    private void ShowHomeHeroList()
    {
        // Hero and soldier items share the list area, so both pools are hidden before heroes are
        // shown.
        ClearHeroList();
        ClearSoldierList();
        HeroAllInfo currentHero = null;
        int iArrayIndex = 0;
        UserInfoManager UserInfoMgr = GameManager.UserInfoMgr;

        LinkedListNode<ArmyInfo> ArmyNode = ReadyHeros.First;
        ArmyInfo currentArmyInfo = null;

        for (; ArmyNode != null ; ArmyNode = ArmyNode.Next)
        {
            UInt16 UnitIndex = ArmyNode.Value.unitIndex.GetValue();
            UserInfoMgr.getHeroAllInfoByUnitIndex(UnitIndex, out currentHero);
            Hero HeroInfo = currentHero.serverHeroInfo;
            byte HeroLevel = HeroInfo.unitLevel.GetValue();
            byte StarCount = HeroInfo.starLevel.GetValue();
            ItemQualityEnum quality = UI_Manager.getInstance().GetHeroQualityByHeroIndex(UnitIndex);
            // A ready hero is marked selected when any combat hero has the same unit index.
            bool isSelected = FindArmyInfoLinkedList((ArmyInfo s) => { return s.unitIndex.GetValue() == UnitIndex; }, CombatHeros, out currentArmyInfo);
            ShowHeroList(iArrayIndex, UnitIndex, HeroLevel, StarCount, quality, isSelected, gameObject, "SelectHeroFromHome", ArmyNode);
            iArrayIndex++;
        }
    }
    private void ShowHomeSoldierList()
    {
        ClearHeroList();
		ClearSoldierList();
        HeroAllInfo heroInfo = null;
        int arrayIndex = 0;
        UserInfoManager UserInfoMgr = GameManager.UserInfoMgr;
        for (LinkedListNode<ArmyInfo> ArmyNode = ReadySoldiers.First; ArmyNode != null; ArmyNode = ArmyNode.Next)
        {
            bool isSearch = false;
            UInt16 UnitIndex = ArmyNode.Value.unitIndex.GetValue();
            UInt16 SoldierCount = ArmyNode.Value.num.GetValue();
            foreach (TechnologyInfo TechnologyInfo in UserInfoMgr.MyTechnologyList)
            {
                if (TechnologyInfo.unitIndex.GetValue() == UnitIndex)
                {
                    byte SoldierLevel = TechnologyInfo.unitLevel.GetValue();
                    ShowSoldierList(arrayIndex, UnitIndex, SoldierLevel, SoldierCount, gameObject, "SelectSoldierFromHome", ArmyNode);
                    isSearch = true;
                    break;
                }
            }
            if (!isSearch)
            {
                ShowSoldierList(arrayIndex, UnitIndex, 1, SoldierCount, gameObject, "SelectSoldierFromHome", ArmyNode);
            }
            arrayIndex++;
        }
    }
    /// <summary>
    /// ArrayIndex walks ReadyHeros in the same order ShowHomeHeroList used to fill AllHeroList, so
    /// it lands on the matching item; an unknown unit index changes nothing.
    /// </summary>
    private void ShowIsSelected(UInt16 unitIndex, bool isSelected)
    {
        int ArrayIndex = 0;
        
        foreach (ArmyInfo ArmyInfo in ReadyHeros)
        {
            if (unitIndex == ArmyInfo.unitIndex.GetValue())
            {
                SetHeroBeSelect(ArrayIndex, isSelected);
                return;
            }
            ArrayIndex++;
        }
    }
    /// <summary>
    /// Refreshes one ready-soldier count label from ReadySoldiers, using the same positional match
    /// as ShowIsSelected.
    /// </summary>
    private void ShowHomeSoldierCount(UInt16 unitIndex)
    {
        int ArrayIndex = 0;
        
        foreach (ArmyInfo ArmyInfo in ReadySoldiers)
        {
            if (unitIndex == ArmyInfo.unitIndex.GetValue())
            {
                UInt16 SoldierCount = ArmyInfo.num.GetValue();
                SetSoldierCount(ArrayIndex, SoldierCount);
                return;
            }
            ArrayIndex++;
        }
    }

    private void ShowCombatHeroCount(int num,int maxNum)
    {
        SetLabelCombatHero(num, maxNum);
    }

    /// <summary>
    /// The max-count event fires only when the total equals the cap exactly, for example 12/12, not
    /// when it is below or above it.
    /// </summary>
    private void ShowCombatSoldierCount(int num, int maxNum)
    {
        if (num == maxNum)
            JokerEventSender.HasReachedMaxSoldierCount();
        SetLabelCombatSoldier(num, maxNum);
    }

	
	/// <summary>
	/// Counts down from duration, showing each value for one second: 60 shows 60 down to 1, then
	/// the attack button is pressed automatically. A duration of 0 goes straight to the attack.
	/// </summary>
	System.Collections.IEnumerator ShowChooseLinupTimeLeft(Int64 duration)
	{
		while(duration != 0)
		{
			SetLabelTime((int)duration);
			duration--;
			yield return new WaitForSeconds( 1f );
		}

        SelectButtonAttack();

		yield break;
	}

	// 選擇主頁英雄
    void SelectHeroFromHome(LinkedListNode<ArmyInfo> armyInfo)
    {
        // SelectHeroToTemplate toggles the hero: an available one is added if the cap allows, an
        // already selected one is removed. Either way the combat slots and count are redrawn
        // afterwards.
        SelectHeroToTemplate(armyInfo);
        UInt16 HeroIndex = armyInfo.Value.unitIndex.GetValue();
        ShowCombatHero();
        ShowCombatHeroCount(CombatHeros.Count, Max_Combat_Hero_Count);
        //主線教學_出發前
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_HOME_HERO, true);
    }
	// 選擇主頁士兵
    void SelectSoldierFromHome(LinkedListNode<ArmyInfo> armyInfo)
    {
        //檢查現有軍隊人口
        if (mSoldierCount >= Max_Combat_Soldier_Count)
        {
            // At the unit cap the click is refused with error text 543 and nothing changes.
            ShowScreenErrorMessage(543);
            return;
        }
        ArmyInfo target = null;
        UInt16 UnitIndex = armyInfo.Value.unitIndex.GetValue();
        //砲位上的軍隊種類夠了，並且挑到的士兵沒有在裡面。
        if (CombatSoldiers.Count >= Max_Combat_Soldier_Type_Count && !FindArmyInfoLinkedList(s => s.unitIndex.GetValue() == UnitIndex, CombatSoldiers, out target))
        {
            // A seventh soldier type would have no combat slot, so a new type is ignored once six
            // types are on the battery; adding units to a type already there is still allowed.
            return;
        }
        //有選出正確士兵
        if (armyInfo.Value.num.GetValue() != 0)
        {
            // Incremented under the same num != 0 test that SelectSoldierToTemplate uses, so the
            // total moves only when a unit is actually moved.
            mSoldierCount += 1;
        }
        //將士兵放上砲位
        SelectSoldierToTemplate(armyInfo);
        // Both the combat slots and the ready list are redrawn because the unit moved between
        // them.
        ShowCombatSoldier();
        ShowHomeSoldierList();
        ShowCombatSoldierCount(mSoldierCount, Max_Combat_Soldier_Count);
        //主線教學_出發前
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_HOME_SOLIDER, true);

    }
	// 選擇砲位英雄
    void SelectHeroFromCombat(LinkedListNode<ArmyInfo> armyInfo)
    {
        // The node passed in belongs to CombatHeros, so it is removed from that list directly; the
        // ready hero with the same unit index becomes available again.
        DrawHeroBackToHome(armyInfo);
        UInt16 HeroIndex = armyInfo.Value.unitIndex.GetValue();
        ShowIsSelected(HeroIndex, false);
        ShowCombatHero();
        ShowCombatHeroCount(CombatHeros.Count, Max_Combat_Hero_Count);
        //主線教學_出發前
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_COMBAT_HERO, true);
    }
	// 選擇砲位士兵
    void SelectSoldierFromCombat(LinkedListNode<ArmyInfo> armyInfo)
    {
        // Decrements only when the combat entry still holds units, matching the single unit that
        // DrawSoldierBackToHome moves back.
        if (armyInfo.Value.num.GetValue() != 0)
        {
            mSoldierCount -= 1;
        }
        DrawSoldierBackToHome(armyInfo);
        UInt16 UnitIndex = armyInfo.Value.unitIndex.GetValue();
        // Only the one ready label changes, so the whole ready list is not redrawn.
        ShowHomeSoldierCount(UnitIndex);
        ShowCombatSoldier();
        ShowCombatSoldierCount(mSoldierCount, Max_Combat_Soldier_Count);
        //主線教學_出發前
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_COMBAT_SOLDIER, true);
    }
    #region Event Handle Functions---FindArmyInfoLinkedList
    /// <summary>
    /// 搜尋軍陣Linked List
    /// </summary>
    /// <param name="predict">搜尋條件</param>
    /// <param name="list"> 要搜尋的軍陣Linked List</param>
    /// <param name="target">ArmyInfo</param>
    /// <returns>true代表有尋到，false代表為沒有</returns>
    bool FindArmyInfoLinkedList(System.Predicate<ArmyInfo> predict, LinkedList<ArmyInfo> list, out ArmyInfo target)
    {
        // Linear scan from the head that returns the first match only; target is null when nothing
        // matches.
        for (LinkedListNode<ArmyInfo> node = list.First; node != null; node = node.Next)
        {
            if (predict(node.Value))
            {
                target = node.Value;
                return true;
            }
        }
        target = null;
        return false;
    }
    #endregion

    #region Units Ready For Battle
    /// <summary>
    /// 設定初始上砲班人選，以及上砲班。
    /// 並且將自己的英雄與軍隊加入。
    /// </summary>
    public void SetUpUnitsReadyForBattle()
    {
        // All four lists are rebuilt from scratch, so this can run again to reset the screen, as
        // ShowImp does for the first tutorial.
        CombatHeros.Clear();
        CombatSoldiers.Clear();

        ReadyHeros.Clear();
        ReadySoldiers.Clear();
        ArmyInfo ArmyInfo = null;
        UserInfoManager UserInfoMgr = GameManager.UserInfoMgr;
        //設定英雄初始上砲班英雄人選
        int HeroCount = (int)UserInfoMgr.getHeroCount();
        // Each owned hero enters the ready list with num 1, meaning available.
        for (int Hero_Index = 0; Hero_Index < HeroCount; Hero_Index++)
        {
            HeroAllInfo currentHero;
            UserInfoMgr.getHeroAllInfoByPos(Hero_Index, out currentHero);
            ArmyInfo = new ArmyInfo();
            // The ready hero entry keeps only the unit index from the server hero record.
            ArmyInfo.unitIndex.SetValue(currentHero.serverHeroInfo.unitIndex.GetValue());
            ArmyInfo.num.SetValue(1);
            ReadyHeros.AddLast(ArmyInfo);
        }
        //設定（無上次出征記錄的）軍隊初始上砲班軍隊人選。
        foreach (ArmyInfo currentArmy in UserInfoMgr.MyArmyInfo)
        {
            // Ready soldier entries come from DeepClone of each owned army entry, and the clicks
            // below change their counts.
            ReadySoldiers.AddLast(currentArmy.DeepClone());
        }
        //若有上次征記錄，則根據記錄。扣除上砲班數量以及帶入砲班。
        foreach (ArmyInfo usedSoldier in UserInfoMgr.LastUseCombatArmyTemplate)
        {
            UInt16 index = usedSoldier.unitIndex.GetValue();
            UInt16 num = usedSoldier.num.GetValue();
            // A template entry matching a ready hero marks that hero as used by subtracting its
            // num (1 - 1 = 0 for a normal hero entry), and the template entry itself goes onto
            // CombatHeros.
            if (FindArmyInfoLinkedList(s => s.unitIndex.GetValue() == index, ReadyHeros, out ArmyInfo))
            {
                
                ArmyInfo.num.SetValue((UInt16)(ArmyInfo.num.GetValue() - num));
                CombatHeros.AddLast(usedSoldier);
            }
            if (FindArmyInfoLinkedList(s => s.unitIndex.GetValue() == index, ReadySoldiers, out ArmyInfo))
            {
                // Saved soldier counts are clamped to what is owned: a template of 5 with 3 owned
                // becomes 3, leaving 0 at home. The clamp is written into the template entry,
                // which is the same object added to CombatSoldiers, and a clamped count of 0 adds
                // nothing.
                UInt16 owned = ArmyInfo.num.GetValue();
                if (num > owned)
                {
                    num = owned;
                    usedSoldier.num.SetValue(num);
                }
                ArmyInfo.num.SetValue((UInt16)(owned - num));
                
                if (num != 0)
                    CombatSoldiers.AddLast(usedSoldier);
            }
        }
    }
    // 更新上砲班
    private void UpdateCombatTemplate()
    {
        // The template is rewritten in place, heroes first and then soldiers, holding the combat
        // list entries themselves.
        List<ArmyInfo> LastUseCombatArmyTemplate = GameManager.UserInfoMgr.LastUseCombatArmyTemplate;
        LastUseCombatArmyTemplate.Clear();
        for (LinkedListNode<ArmyInfo> ArmyNode = CombatHeros.First ; ArmyNode != null; ArmyNode = ArmyNode.Next)
        {
            LastUseCombatArmyTemplate.Add(ArmyNode.Value);
        }
        for (LinkedListNode<ArmyInfo> ArmyNode = CombatSoldiers.First; ArmyNode != null ; ArmyNode = ArmyNode.Next)
        {
            LastUseCombatArmyTemplate.Add(ArmyNode.Value);
        }
    }
    // 重建上砲班（主物選英雄）
    private bool SelectHeroToTemplate(LinkedListNode<ArmyInfo> selectedNode)
    {
        UInt16 selectecHeroIndex = selectedNode.Value.unitIndex.GetValue() ;
        ArmyInfo selectedArmyInfo = selectedNode.Value;

        //軍隊數量為0 表示沒有。
        if (selectedArmyInfo.num.GetValue() == 0)
        {
            // A ready hero with num 0 is already on the battery, so this click deselects it: the
            // combat entry with the same unit index is removed, the ready entry is reset to 1 and
            // its highlight is cleared. Returns false because nothing was added.
            ArmyInfo currentArmyInfo = null;

            ArmyInfo targetArmyInfo = null;
            if (FindArmyInfoLinkedList(s => s.unitIndex.GetValue() == selectedNode.Value.unitIndex.GetValue(), CombatHeros, out currentArmyInfo))
            {
                CombatHeros.Remove(currentArmyInfo);
            }
            if (FindArmyInfoLinkedList(army => army.unitIndex.GetValue() == selectecHeroIndex, ReadyHeros, out targetArmyInfo))
            {
                targetArmyInfo.num.SetValue(1);
            }
            ShowIsSelected(selectecHeroIndex, false);
            return false;
        }
        //上砲班上的英雄已經達到應有的數量上限
        if (CombatHeros.Count >= Max_Combat_Hero_Count)
        {
            // With the hero cap reached, the click is refused with error text 541.
            ShowScreenErrorMessage(541);
            return false;
        }
        // Adds a DeepClone of the ready entry to the battery, then sets the ready entry to 0 to
        // mark it as used and highlights it. This is the only path that returns true.
        CombatHeros.AddLast(selectedArmyInfo.DeepClone());
        UInt16 combatHeroTier = selectedArmyInfo.unitIndex.GetValue();
        selectedArmyInfo.num.SetValue(0);
        ShowIsSelected(selectecHeroIndex, true);
        return true;
    }

    // 重建上砲班（主頁選士兵）
    private bool SelectSoldierToTemplate(LinkedListNode<ArmyInfo> selectedNode)
    {
        ArmyInfo selectedArmyInfo = selectedNode.Value;
        UInt16 selectedUnitIndex = selectedArmyInfo.unitIndex.GetValue();
        //當軍隊數量為0時
        if (selectedArmyInfo.num.GetValue() == 0)
        {
            // A ready type with no units left cannot give one.
            return false;
        }
        bool isFindInTemplate = false;
        UInt16 num = 0;
        
        ArmyInfo targetArmyInfo = null;
        //上砲班內有類型一一樣的士兵。
        if (FindArmyInfoLinkedList(army => army.unitIndex.GetValue() == selectedUnitIndex , CombatSoldiers, out targetArmyInfo))
        {
            // An existing entry of the same type gains one unit; otherwise a new entry with num 1
            // is appended. Example: 5 at home and 2 on the battery become 4 and 3.
            num = targetArmyInfo.num.GetValue();
            targetArmyInfo.num.SetValue((UInt16)(num + 1));
            isFindInTemplate = true; 
        }
        else
        {
            ArmyInfo ArmyInfo = selectedArmyInfo.DeepClone();
            ArmyInfo.num.SetValue(1);
            CombatSoldiers.AddLast(ArmyInfo);
        }
        // The ready count drops by one on every path that reaches here, since num 0 returned
        // earlier.
        num = selectedArmyInfo.num.GetValue();
        selectedArmyInfo.num.SetValue((UInt16)(num - 1));
        return true;
    }

    // 重建主頁（主頁英雄回到主位）
    private bool DrawHeroBackToHome(LinkedListNode<ArmyInfo> selectedNode)
    {
        // Removes by node, so the node must belong to CombatHeros, as the ones passed from
        // ShowCombatHero do.
        CombatHeros.Remove(selectedNode);
        UInt16 selectecHeroIndex = selectedNode.Value.unitIndex.GetValue();
        ArmyInfo targetArmyInfo = null;
        if (FindArmyInfoLinkedList(army => army.unitIndex.GetValue() == selectecHeroIndex, ReadyHeros, out targetArmyInfo))
        {
            targetArmyInfo.num.SetValue(1);
        }
        return true;
    }
    // 重建主頁（主頁士兵回到主位）
    private bool DrawSoldierBackToHome(LinkedListNode<ArmyInfo> selectedNode)
    {
        ArmyInfo selectedArmyInfo = selectedNode.Value;
        UInt16 selectedUnitIndex = selectedArmyInfo.unitIndex.GetValue();
        ArmyInfo targetArmyInfo = null;
        //返回主頁上砲班內軍隊
        if (FindArmyInfoLinkedList(army => army.unitIndex.GetValue() == selectedUnitIndex, CombatSoldiers, out targetArmyInfo))
        {
            // Taking back the last unit of a type removes the whole entry, which frees a type
            // slot; otherwise the count drops by one.
            UInt16 num = targetArmyInfo.num.GetValue();
            // 如果軍隊減完就移除
            if(num == 1)
            {
                CombatSoldiers.Remove(targetArmyInfo);
            }
            else
            {
                targetArmyInfo.num.SetValue((UInt16)(num - 1));
            }
        }
        //在主頁上增加對應軍隊
        if (FindArmyInfoLinkedList(army => army.unitIndex.GetValue() == selectedUnitIndex, ReadySoldiers, out targetArmyInfo))
        {
            // The ready entry of the same type regains the unit, so each call moves exactly one
            // unit back.
            UInt16 num = targetArmyInfo.num.GetValue();
            targetArmyInfo.num.SetValue((UInt16)(num + 1));
        }
        return true;
    }

    private void FormationPrompt()
    {


        // Required heroes: with 3 owned and a cap of 4 the player needs 3 on the battery; with 6
        // owned, 4.
        int HeroCount = Mathf.Min(ReadyHeros.Count, Max_Combat_Hero_Count);
        bool isEnoughSoldier = mSoldierCount >= Max_Combat_Soldier_Count;
        
        // An empty battery is refused outright with error text 546.
        if (!CanEnter())
        {
            ShowScreenErrorMessage(546);
            return;
        }
        //不計算上砲班勇士數量上限，直接計算是否為英雄征服模式，英雄征服模式允許沒有士兵但不允許沒有英雄出戰
        if (GameAttack.battleType == BattleType.Instance && GetNowInstanceChallengeType() == InstanceChallengeType.ICT_HERO)
        {
            // Hero-only instances skip the soldier requirement but still need at least one hero.
            isEnoughSoldier = true;
            if (CombatHeros.Count == 0)
            {
                ShowScreenErrorMessage(546);
                return;
            }
        }
        //至少要帶上砲班士兵上數量上限和配備有勇士的數量 或是 沒有滿人口的士兵。
        if (CombatHeros.Count < Mathf.Min(HeroCount, Max_Combat_Hero_Count) || !isEnoughSoldier)
        {
            // A short lineup is allowed after confirmation: the Yes button calls OnClickYesBtn,
            // which pops the window and enters combat.
            UI_ConfirmWnd_Data Data = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.YesNoWnd, UIOpenOption.None, 545, 544);
            Data.SetYNWndYesBtn(gameObject, "OnClickYesBtn", 0);
        }
        else
        {
            // With a full lineup the battle starts without asking.
            EnterCombatArea();
        }
    }
    private bool CanEnter()
    {
        // True when at least one hero or one soldier type is on the battery.
        return CombatHeros.Count != 0 || CombatSoldiers.Count != 0;
    }
    private void OnClickYesBtn()
    {
        HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
        EnterCombatArea();
    }
    private void EnterCombatArea()
    {
        // Order matters: the template is built and sent before GameAttack refreshes the army UI,
        // and the first unit is chosen before BattleStart.
        CloseLineup();
        UpdateCombatTemplate();
        Message.Message_Battle.SaveCombatTemplate(GameManager.UserInfoMgr.LastUseCombatArmyTemplate);
        GameAttack GameAttack = GameAttack.gCtl;
        GameAttack.UpdateArmyUnitUI();
        //如果是英雄征服則是先選擇已選中士兵。
        if (GameAttack.battleType == BattleType.Instance && GetNowInstanceChallengeType() == InstanceChallengeType.ICT_HERO)
        {
            // Hero-only instances start with the first hero selected, other battles with the first
            // soldier.
            GameAttack.SelectFirstHero();
        }
        else 
        {
            GameAttack.SelectFirstSoldier();
        }
        GameAttack.BattleStart();
        // Closes this screen last, after the battle has started.
        CloseSelf();
    }
    private void EndDialogue9()
    {
        // Starts the battle only when the GameAttack controller exists.
        if( GameAttack.gCtl != null )
          GameAttack.gCtl.BattleStart();
    }
    #endregion
    #region JokerEvent Listener Part
    public void ProcessJokerEvent(JokerEvent.JEvent evt)
    {
        if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
        {
        }
    }
    #endregion
    private void ShowScreenErrorMessage(int messageID)
    {
        // Looks up the text by id in the hint string table and shows it for 2 seconds.
        string ErrorMessage = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(messageID).content.GetValue();
        GameManager._GMgr.ShowScreenErrorMessage(ErrorMessage, 2.0f);
    }
}
