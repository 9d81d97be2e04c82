/*
 * Drives a battle-report lineup window. It is given a ReplayData through Parameter and, when
 * shown, fills the date, both player names, a win/loss theme, hero portraits for each side and
 * unit slots tallied per unit type. Awake builds nine reusable slot objects per side from
 * templates and maps the hero portrait fields into arrays. Initialize must create the two row
 * lists before ShowImp runs ShowLineupUI. ShowLineupUI turns attacker deployments and defender
 * unit lists into summary rows and binds the buttons by method name. The soldier, tower and trap
 * tabs refilter only the defender rows; attacker slots are filled once per show.
 */
using inch.dramevo;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// UI_Base_Data supplies the ShowImp, HideImp, Parameter and Initialize hooks overridden below,
/// which are this window's entry points.
/// </summary>
public class UI_Mail_Lineup_Data : UI_Base_Data
{
    #region Unity相關物件
    /// <summary>
    /// InitHeroActive resets both scroll views to local origin. Each tab Select method resets only
    /// Camera_Def, which matches the fact that tabs refill only defender slots.
    /// </summary>
    public UIDraggableCamera Camera_Att;
    public UIDraggableCamera Camera_Def;
    //關閉按鈕
    public UIButtonMessage_Plus Button_Close;
    //戰鬥日期時間
    public UILabel Label_Time;
    //攻方玩家名稱
    public UILabel Label_Att_PlayerName;
    //守方玩家名稱
    public UILabel Label_Def_PlayerName;
    //屬性 攻方
    public UILabel Label_Attacker;
    //屬性 守方
    public UILabel Label_Defender;
    //攻方旗勝利
    public UISprite Sprite_Att_Vic_Flag;
    //攻方旗失敗
    public UISprite Sprite_Att_Def_Flag;
    //守方旗勝利
    public UISprite Sprite_Def_Vic_Flag;
    //守方旗失敗
    public UISprite Sprite_Def_Def_Flag;
    //攻方勝利
    public UILabel Label_Att_Victory;
    //攻方失敗
    public UILabel Label_Att_Defeat;
    //守方勝利
    public UILabel Label_Def_Victory;
    //守方失敗
    public UILabel Label_Def_Defeat;
    //攻方底圖為勝利
    public UISprite BackGround_Att_Vic;
    //攻方底圖為失敗
    public UISprite BackGround_Att_Def;
    //守方底圖為勝利
    public UISprite BackGround_Def_Vic;
    //守方底圖為失敗
    public UISprite BackGround_Def_Def;
    //分類按鈕 - 士兵
    public UIButtonMessage_Plus Button_Soldier;
    //背景圖1 士兵
    public UISprite BackGround_Soldier1;
    //背景圖2 士兵
    public UISprite BackGround_Soldier2;
    //背景圖1 士兵文字
    public UISprite Sprite_Soldier1;
    //背景圖2 士兵文字
    public UISprite Sprite_Soldier2;
    //分類橋樑 士兵
    public UISprite Sprite_Soldier_Bridge;
    //分類圖示
    public UITween_Scale Tween_Soldier_Icon;
    //分類底圖
    public UITween_Scale Tween_Soldier_BackGround;
    //分類按鈕 - 箭塔
    public UIButtonMessage_Plus Button_Tower;
    //背景圖1 箭塔
    public UISprite BackGround_Tower1;
    //背景圖2 箭塔
    public UISprite BackGround_Tower2;
    //背景圖1 箭塔文字
    public UISprite Sprite_Tower1;
    //背景圖2 箭塔文字
    public UISprite Sprite_Tower2;
    //分類橋樑 箭塔
    public UISprite Sprite_Tower_Bridge;
    //分類圖示
    public UITween_Scale Tween_Tower_Icon;
    //分類底圖
    public UITween_Scale Tween_Tower_BackGround;
    //分類按鈕 - 陷阱
    public UIButtonMessage_Plus Button_Trap;
    //背景圖1 陷阱
    public UISprite BackGround_Trap1;
    //背景圖2 陷阱
    public UISprite BackGround_Trap2;
    //背景圖1 陷阱文字
    public UISprite Sprite_Trap1;
    //背景圖2 陷阱文字
    public UISprite Sprite_Trap2;
    //分類橋樑 陷阱
    public UISprite Sprite_Trap_Bridge;
    //分類圖示
    public UITween_Scale Tween_Trap_Icon;
    //分類底圖
    public UITween_Scale Tween_Trap_BackGround;
    //回放按鈕
    public UIButtonMessage_Plus Button_Replay;

    /// <summary>
    /// Number of portrait slots per side. ShowAttHeroList and ShowDefHeroList index arrays of this
    /// size, so a hero index of 4 or more throws IndexOutOfRangeException.
    /// </summary>
    public const int HeroAvatarLength = 4;
    //攻方英雄可以顯示的大頭照列表長度(上限長度)
    public UI_Mail_Lineup_HeroAvatar_Sub hero_11;
    public UI_Mail_Lineup_HeroAvatar_Sub hero_12;
    public UI_Mail_Lineup_HeroAvatar_Sub hero_13;
    public UI_Mail_Lineup_HeroAvatar_Sub hero_14;
    /// <summary>
    /// Awake fills this array from hero_11 to hero_14 in that order, so slot 0 is hero_11. Before
    /// Awake runs, every element is null.
    /// </summary>
    public UI_Mail_Lineup_HeroAvatar_Sub[] HeroAvatar_Att =
        new UI_Mail_Lineup_HeroAvatar_Sub[HeroAvatarLength];


    //守方英雄可以顯示的大頭照列表長度(上限長度)
    public UI_Mail_Lineup_HeroAvatar_Sub hero_21;
    public UI_Mail_Lineup_HeroAvatar_Sub hero_22;
    public UI_Mail_Lineup_HeroAvatar_Sub hero_23;
    public UI_Mail_Lineup_HeroAvatar_Sub hero_24;
    /// <summary>
    /// Awake fills this array from hero_21 to hero_24 in the same order as the attacker array.
    /// </summary>
    public UI_Mail_Lineup_HeroAvatar_Sub[] HeroAvatar_Def =
        new UI_Mail_Lineup_HeroAvatar_Sub[HeroAvatarLength];

    /// <summary>
    /// Awake clones this template SoldierListLength times under Grid_Attacker. Defender_Obj and
    /// Grid_Defender play the same role for the defender side.
    /// </summary>
    public GameObject Attacker_Obj;
    public UIGrid Grid_Attacker;

    /// <summary>
    /// Fixed slot count per side, so at most nine distinct unit types can be displayed. A tenth row
    /// passed to ShowAttUnitList or ShowUnitList would index past the arrays and throw.
    /// </summary>
    public const int SoldierListLength = 9;
    //攻方可以顯示的單位列表長度(上限長度)
    private GameObject[] AttackerSoldierList_Obj =
        new GameObject[SoldierListLength];
    /// <summary>
    /// Holds the component of each cloned attacker slot at the same index as
    /// AttackerSoldierList_Obj, so later code reaches a slot's parts without GetComponent.
    /// </summary>
    private UI_Mail_Lineup_SoldierAvatar_Sub[] AttackerSoldierListSub =
        new UI_Mail_Lineup_SoldierAvatar_Sub[SoldierListLength];

    public GameObject Defender_Obj;
    public UIGrid Grid_Defender;
    //守方可以顯示的單位列表長度(上限長度)
    private GameObject[] DefenderSoldierList_Obj =
        new GameObject[SoldierListLength];
    /// <summary>
    /// Defender counterpart of AttackerSoldierListSub. ResetShowUnitList, ShowUnitList and
    /// SetBackGroundType all address the slots through this array.
    /// </summary>
    private UI_Mail_Lineup_SoldierAvatar_Sub[] DefenderSoldierListSub =
        new UI_Mail_Lineup_SoldierAvatar_Sub[SoldierListLength];

    #endregion

    #region 變數
    /// <summary>
    /// Set by the Parameter setter. ShowLineupUI reads it without a null check and also hands it to
    /// the replay button.
    /// </summary>
    private ReplayData mReplayData;
    private enum Unit_Type
    {
        UT_SOLDIER,
        UT_FORT,
        UT_TRAP
    }

    /// <summary>
    /// One summary row per distinct unit type. It holds the level from the first occurrence, the
    /// number of occurrences, and the icon and defence type looked up from the unit table.
    /// </summary>
    private struct Single_Unit_Comp
    {
        public ushort unitIndex;//单位类型id
        public int iconID;//指定圖片
        public int level;//等級
        public int count;//數量
        public DefenceTypeEnum defType;
    }
    /// <summary>
    /// Rows built by ShowLineupUI. The three tab handlers filter this list, so it must be filled
    /// before any tab is selected.
    /// </summary>
    private List<Single_Unit_Comp> mDefenderUnitList;
    /// <summary>
    /// Attacker rows, split by defType into hero portraits and non-hero slots.
    /// </summary>
    private List<Single_Unit_Comp> mAttackerUnitList;
    /// <summary>
    /// Temporary tally used while scanning records. unitIndex is uint here and is narrowed to
    /// ushort when copied into Single_Unit_Comp, so values above 65535 would wrap.
    /// </summary>
    private struct Unit_Bucket_Item
    {
        public uint unitIndex;
        public int unitLevel;
        public int count;
    }
    #endregion
    /// <summary>
    /// Unity calls this when the object first wakes. It builds every slot once, so later shows only
    /// toggle visibility and change text.
    /// </summary>
    private void Awake()
    {
        AttackerSoldierList_Obj.Initialize();
        DefenderSoldierList_Obj.Initialize();
        AttackerSoldierListSub.Initialize();
        DefenderSoldierListSub.Initialize();

        // The attacker caption gets a trailing ':' and the defender caption a leading ':'.
        Label_Attacker.text = UI_Manager.getInstance().Get_String(
            StringReader_Type_Enum.UserInterface, 1304) + ":";

        Label_Defender.text = ":" + UI_Manager.getInstance().Get_String(
            StringReader_Type_Enum.UserInterface, 1305);

        // Maps the inspector fields into arrays so the hero methods can address portraits by a
        // 0-based index.
        HeroAvatar_Att[0] = hero_11;
        HeroAvatar_Att[1] = hero_12;
        HeroAvatar_Att[2] = hero_13;
        HeroAvatar_Att[3] = hero_14;

        HeroAvatar_Def[0] = hero_21;
        HeroAvatar_Def[1] = hero_22;
        HeroAvatar_Def[2] = hero_23;
        HeroAvatar_Def[3] = hero_24;

        // Every tab starts in its variant-1 look, with background and text 1 shown and 2 hidden.
        // SelectSoldier and the other Select methods switch the chosen tab to variant 2.
        BackGround_Soldier1.gameObject.SetActive(true);
        BackGround_Soldier2.gameObject.SetActive(false);
        Sprite_Soldier1.gameObject.SetActive(true);
        Sprite_Soldier2.gameObject.SetActive(false);

        BackGround_Tower1.gameObject.SetActive(true);
        BackGround_Tower2.gameObject.SetActive(false);
        Sprite_Tower1.gameObject.SetActive(true);
        Sprite_Tower2.gameObject.SetActive(false);

        BackGround_Trap1.gameObject.SetActive(true);
        BackGround_Trap2.gameObject.SetActive(false);
        Sprite_Trap1.gameObject.SetActive(true);
        Sprite_Trap2.gameObject.SetActive(false);

        GameObject m_Att = null;

        GameObject m_Def = null;

        UI_Mail_Lineup_SoldierAvatar_Sub Sub_Att = null;

        UI_Mail_Lineup_SoldierAvatar_Sub Sub_Def = null;

        for (int i = 0; i < SoldierListLength; i++)
        {
            // The child name is two digits of i: for i = 7, (7/10)%10 = 0 and 7%10 = 7, which
            // gives "Soldier_07".
            m_Att = UI_Manager.CreateObject(Attacker_Obj, "Soldier_" + ((i / 10) % 10).ToString() + (i % 10).ToString(), Grid_Attacker.transform);

            Sub_Att = m_Att.GetComponent<UI_Mail_Lineup_SoldierAvatar_Sub>();

            AttackerSoldierList_Obj[i] = m_Att;
            AttackerSoldierListSub[i] = Sub_Att;
            // Slots start hidden. SetBackGroundType activates all nine on each show.
            m_Att.SetActive(false);

            m_Def = UI_Manager.CreateObject(Defender_Obj, "Soldier_" + ((i / 10) % 10).ToString() + (i % 10).ToString(), Grid_Defender.transform);

            Sub_Def = m_Def.GetComponent<UI_Mail_Lineup_SoldierAvatar_Sub>();

            DefenderSoldierList_Obj[i] = m_Def;
            DefenderSoldierListSub[i] = Sub_Def;
            m_Def.SetActive(false);
        }
        // Asks each UIGrid to lay out the children created above.
        Grid_Attacker.repositionNow = true;
        Grid_Defender.repositionNow = true;
    }

    /// <summary>
    /// 初始化選單布局,將布局設定為不可見
    /// </summary>
    public void InitHeroActive()
    {
        // Hides all four portraits per side, so a report with fewer heroes shows no portraits left
        // from an earlier one. ShowAttHeroList and ShowDefHeroList re-enable only the slots they
        // fill.
        for (int i = 0; i < HeroAvatarLength; i++)
        {
            HeroAvatar_Att[i].gameObject.SetActive(false);
            HeroAvatar_Def[i].gameObject.SetActive(false);

            // Resets both scroll views to origin. This runs inside the loop and gives the same
            // result on every pass.
            Camera_Att.transform.localPosition = new Vector3(0, 0, 0);
            Camera_Def.transform.localPosition = new Vector3(0, 0, 0);
        }
    }
    /// <summary>
    /// 設置戰鬥日期時間
    /// </summary>
    public void SetTime(string time)
    {
        Label_Time.text = time;
    }
    /// <summary>
    /// 設置攻方玩家名稱
    /// </summary>
    public void SetAttPlayerName(string name)
    {
        Label_Att_PlayerName.text = name;
    }
    /// <summary>
    /// 設置守方玩家名稱
    /// </summary>
    public void SetDefPlayerName(string name)
    {
        Label_Def_PlayerName.text = name;
    }
    /// <summary>
    /// 設置背景為左方奪勝右方鎩羽
    /// </summary>
    public void SetBackGroundType(
        bool isAttackerWin)
    {
        //攻方
        Sprite_Att_Vic_Flag.gameObject.SetActive(isAttackerWin);
        // The flag, label and background pairs are exact complements. With isAttackerWin true, the
        // attacker's win elements and the defender's loss elements show; with false, the reverse,
        // so one call sets the whole theme.
        Sprite_Att_Def_Flag.gameObject.SetActive(!isAttackerWin);
        //守方
        Sprite_Def_Vic_Flag.gameObject.SetActive(!isAttackerWin);
        Sprite_Def_Def_Flag.gameObject.SetActive(isAttackerWin);
        //攻方
        Label_Att_Victory.gameObject.SetActive(isAttackerWin);
        Label_Att_Defeat.gameObject.SetActive(!isAttackerWin);
        //守方
        Label_Def_Victory.gameObject.SetActive(!isAttackerWin);
        Label_Def_Defeat.gameObject.SetActive(isAttackerWin);
        //攻方
        BackGround_Att_Vic.gameObject.SetActive(isAttackerWin);
        BackGround_Att_Def.gameObject.SetActive(!isAttackerWin);
        //守方
        BackGround_Def_Vic.gameObject.SetActive(!isAttackerWin);
        BackGround_Def_Def.gameObject.SetActive(isAttackerWin);

        //EX:當攻方獲勝時將橋樑變亮
        Sprite_Soldier_Bridge.color = isAttackerWin ? new Color(0f, 255f, 255f) : new Color(255f, 255f, 255f);
        // The tower and trap bridges take the same tint as the soldier bridge: red 0 with green
        // and blue 255 when the attacker won, all three channels 255 otherwise.
        Sprite_Tower_Bridge.color = isAttackerWin ? new Color(0f, 255f, 255f) : new Color(255f, 255f, 255f);
        Sprite_Trap_Bridge.color = isAttackerWin ? new Color(0f, 255f, 255f) : new Color(255f, 255f, 255f);

        //下部的隊伍顯示
        for (int i = 0; i < SoldierListLength; i++)
        {
            // Resets every slot on both sides on each call. Each slot is activated with only its
            // frame box showing; background, icon, level and count stay hidden until a Show method
            // fills them. ShowLineupUI calls this before filling, which clears rows left from a
            // previous report.
            UI_Mail_Lineup_SoldierAvatar_Sub Sub_Att = AttackerSoldierListSub[i];
            Sub_Att.gameObject.SetActive(true);
            Sub_Att.BackGround.gameObject.SetActive(false);
            Sub_Att.Box_Vic.gameObject.SetActive(isAttackerWin);
            Sub_Att.Box_Def.gameObject.SetActive(!isAttackerWin);
            Sub_Att.Count.gameObject.SetActive(false);
            Sub_Att.Icon.gameObject.SetActive(false);
            Sub_Att.Level.gameObject.SetActive(false);

            UI_Mail_Lineup_SoldierAvatar_Sub Sub_Def = DefenderSoldierListSub[i];
            Sub_Def.gameObject.SetActive(true);
            Sub_Def.BackGround.gameObject.SetActive(false);
            // Defender slots follow the same rule as attacker slots, showing Box_Vic when
            // isAttackerWin is true, not the reversed rule used for the flags above.
            Sub_Def.Box_Vic.gameObject.SetActive(isAttackerWin);
            Sub_Def.Box_Def.gameObject.SetActive(!isAttackerWin);
            Sub_Def.Count.gameObject.SetActive(false);
            Sub_Def.Icon.gameObject.SetActive(false);
            Sub_Def.Level.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 設置按鈕的功能 - 關閉視窗
    /// </summary>
    /// <param name="funTarget">窗體物件</param>
    /// <param name="funName">函數名稱</param>
    /// <param name="funPar">function value</param>
    public void SetButtonClose(GameObject funTarget, string funName, object funPar)
    {
        // Delegates to UI_Manager.SetButtonFunction, binding the button to the method named
        // funName on funTarget with funPar. The four setters below follow the same pattern for
        // their own buttons.
        UI_Manager.SetButtonFunction(Button_Close,
                                     funTarget,
                                     funName,
                                     funPar);
    }
    /// <summary>
    /// 設置按鈕的功能 - 分類按鈕 - 士兵
    /// </summary>
    /// <param name="funTarget">窗體物件</param>
    /// <param name="funName">函數名稱</param>
    /// <param name="funPar">function value</param>
    public void SetButtonSoldier(GameObject funTarget, string funName, object funPar)
    {
        UI_Manager.SetButtonFunction(Button_Soldier,
                                     funTarget,
                                     funName,
                                     funPar);
    }
    /// <summary>
    /// 設置按鈕的功能 - 分類按鈕 - 箭塔
    /// </summary>
    /// <param name="funTarget">窗體物件</param>
    /// <param name="funName">函數名稱</param>
    /// <param name="funPar">function value</param>
    public void SetButtonTower(GameObject funTarget, string funName, object funPar)
    {
        UI_Manager.SetButtonFunction(Button_Tower,
                                     funTarget,
                                     funName,
                                     funPar);
    }
    /// <summary>
    /// 設置按鈕的功能 - 分類按鈕 - 陷阱
    /// </summary>
    /// <param name="funTarget">窗體物件</param>
    /// <param name="funName">函數名稱</param>
    /// <param name="funPar">function value</param>
    public void SetButtonTrap(GameObject funTarget, string funName, object funPar)
    {
        UI_Manager.SetButtonFunction(Button_Trap,
                                     funTarget,
                                     funName,
                                     funPar);
    }
    /// <summary>
    /// 設置按鈕的功能 - 回放按鈕
    /// </summary>
    /// <param name="funTarget">窗體物件</param>
    /// <param name="funName">函數名稱</param>
    /// <param name="funPar">function value</param>
    public void SetButtonReplay(GameObject funTarget, string funName, object funPar)
    {
        UI_Manager.SetButtonFunction(Button_Replay,
                                     funTarget,
                                     funName,
                                     funPar);
    }
    /// <summary>
    /// 選擇時的特效演示
    /// </summary>
    public void SelectSoldier(bool isSelect)
    {
        // Only the defender scroll view is reset here, since tab changes refill only defender
        // slots.
        Camera_Def.transform.localPosition = new Vector3(0, 0, 0);
        // The soldier tweens get isSelect and the tower and trap tweens get its negation, so the
        // chosen tab animates in the opposite direction from the other two.
        Tween_Soldier_Icon.Play(isSelect);
        Tween_Soldier_BackGround.Play(isSelect);

        Tween_Tower_Icon.Play(!isSelect);
        Tween_Tower_BackGround.Play(!isSelect);

        Tween_Trap_Icon.Play(!isSelect);
        Tween_Trap_BackGround.Play(!isSelect);

        Sprite_Soldier_Bridge.gameObject.SetActive(isSelect);
        Sprite_Tower_Bridge.gameObject.SetActive(!isSelect);
        Sprite_Trap_Bridge.gameObject.SetActive(!isSelect);

        // With isSelect true, the soldier tab switches to variant 2, and the other tabs return to
        // the variant-1 look Awake gave them.
        BackGround_Soldier1.gameObject.SetActive(!isSelect);
        BackGround_Soldier2.gameObject.SetActive(isSelect);
        Sprite_Soldier1.gameObject.SetActive(!isSelect);
        Sprite_Soldier2.gameObject.SetActive(isSelect);

        // The tower and trap tabs take isSelect for variant 1, so a false argument would put them
        // on variant 2 while soldier goes to variant 1. Within this class, callers pass only true.
        BackGround_Tower1.gameObject.SetActive(isSelect);
        BackGround_Tower2.gameObject.SetActive(!isSelect);
        Sprite_Tower1.gameObject.SetActive(isSelect);
        Sprite_Tower2.gameObject.SetActive(!isSelect);

        BackGround_Trap1.gameObject.SetActive(isSelect);
        BackGround_Trap2.gameObject.SetActive(!isSelect);
        Sprite_Trap1.gameObject.SetActive(isSelect);
        Sprite_Trap2.gameObject.SetActive(!isSelect);
    }
    /// <summary>
    /// 選擇時的特效演示
    /// </summary>
    public void SelectTower(bool isSelect)
    {
        // Same scheme as SelectSoldier, with the tower tab as the selected one.
        Camera_Def.transform.localPosition = new Vector3(0, 0, 0);
        Tween_Soldier_Icon.Play(!isSelect);
        Tween_Soldier_BackGround.Play(!isSelect);
        Tween_Tower_Icon.Play(isSelect);
        Tween_Tower_BackGround.Play(isSelect);
        Tween_Trap_Icon.Play(!isSelect);
        Tween_Trap_BackGround.Play(!isSelect);

        Sprite_Soldier_Bridge.gameObject.SetActive(!isSelect);
        Sprite_Tower_Bridge.gameObject.SetActive(isSelect);
        Sprite_Trap_Bridge.gameObject.SetActive(!isSelect);

        BackGround_Soldier1.gameObject.SetActive(isSelect);
        BackGround_Soldier2.gameObject.SetActive(!isSelect);
        Sprite_Soldier1.gameObject.SetActive(isSelect);
        Sprite_Soldier2.gameObject.SetActive(!isSelect);

        BackGround_Tower1.gameObject.SetActive(!isSelect);
        BackGround_Tower2.gameObject.SetActive(isSelect);
        Sprite_Tower1.gameObject.SetActive(!isSelect);
        Sprite_Tower2.gameObject.SetActive(isSelect);

        BackGround_Trap1.gameObject.SetActive(isSelect);
        BackGround_Trap2.gameObject.SetActive(!isSelect);
        Sprite_Trap1.gameObject.SetActive(isSelect);
        Sprite_Trap2.gameObject.SetActive(!isSelect);
    }
    /// <summary>
    /// 選擇時的特效演示
    /// </summary>
    public void SelectTrap(bool isSelect)
    {
        // Same scheme as SelectSoldier, with the trap tab as the selected one.
        Camera_Def.transform.localPosition = new Vector3(0, 0, 0);
        Tween_Soldier_Icon.Play(!isSelect);
        Tween_Soldier_BackGround.Play(!isSelect);
        Tween_Tower_Icon.Play(!isSelect);
        Tween_Tower_BackGround.Play(!isSelect);
        Tween_Trap_Icon.Play(isSelect);
        Tween_Trap_BackGround.Play(isSelect);

        Sprite_Soldier_Bridge.gameObject.SetActive(!isSelect);
        Sprite_Tower_Bridge.gameObject.SetActive(!isSelect);
        Sprite_Trap_Bridge.gameObject.SetActive(isSelect);

        BackGround_Soldier1.gameObject.SetActive(isSelect);
        BackGround_Soldier2.gameObject.SetActive(!isSelect);
        Sprite_Soldier1.gameObject.SetActive(isSelect);
        Sprite_Soldier2.gameObject.SetActive(!isSelect);

        BackGround_Tower1.gameObject.SetActive(isSelect);
        BackGround_Tower2.gameObject.SetActive(!isSelect);
        Sprite_Tower1.gameObject.SetActive(isSelect);
        Sprite_Tower2.gameObject.SetActive(!isSelect);

        BackGround_Trap1.gameObject.SetActive(!isSelect);
        BackGround_Trap2.gameObject.SetActive(isSelect);
        Sprite_Trap1.gameObject.SetActive(!isSelect);
        Sprite_Trap2.gameObject.SetActive(isSelect);
    }
    /// <summary>
    /// 在攻方英雄各單位框顯示照片和等級 (1~4)
    /// </summary>
    public void ShowAttHeroList(int heroIndex, int heroId, int heroLevel)
    {
        // heroIndex is a 0-based slot from 0 to 3, since callers pass a loop counter. heroId is a
        // unit index used to pick the portrait sprite of icon type Copy.
        HeroAvatar_Att[heroIndex].gameObject.SetActive(true);

        HeroAvatar_Att[heroIndex].Sprite_Hero.spriteName =
            UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(
            UI_Type_UnitIconType.Copy, heroId);

        HeroAvatar_Att[heroIndex].Label_Level.text = heroLevel.ToString();
    }
    /// <summary>
    /// 在守方英雄各單位框顯示照片和等級 (1~4)
    /// </summary>
    public void ShowDefHeroList(int heroIndex, int heroId, int heroLevel)
    {
        // Defender counterpart of ShowAttHeroList, with the same 0-to-3 index range.
        HeroAvatar_Def[heroIndex].gameObject.SetActive(true);

        HeroAvatar_Def[heroIndex].Sprite_Hero.spriteName =
            UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(
            UI_Type_UnitIconType.Copy, heroId);

        HeroAvatar_Def[heroIndex].Label_Level.text = heroLevel.ToString();
    }
    /// <summary>
    /// 在單位框顯示照片和等級
    /// </summary>
    private void ShowUnitList(int index, int unitID, int level, int count)
    {
        // Fills defender slot index with a small icon and two texts. For example, level 3 and
        // count 12 give "Lv.3" and "x12". It then reveals the four parts that ResetShowUnitList
        // and SetBackGroundType hide.
        UI_Mail_Lineup_SoldierAvatar_Sub Sub = DefenderSoldierListSub[index];

        Sub.Icon.spriteName =
            UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(
            UI_Type_UnitIconType.Little, unitID);

        Sub.Level.text = "Lv." + level.ToString();
        Sub.Count.text = "x" + count.ToString();

        Sub.BackGround.gameObject.SetActive(true);
        Sub.Count.gameObject.SetActive(true);
        Sub.Icon.gameObject.SetActive(true);
        Sub.Level.gameObject.SetActive(true);
    }

    /// <summary>
    /// 將防守方的單位下方格子重置隱藏
    /// </summary>
    private void ResetShowUnitList()
    {
        // Hides slot contents but leaves each slot object and its frame box active, so all nine
        // frames stay visible after a tab switch.
        for (int i = 0; i != SoldierListLength; i++)
        {
            UI_Mail_Lineup_SoldierAvatar_Sub Sub = DefenderSoldierListSub[i];
            Sub.BackGround.gameObject.SetActive(false);
            Sub.Count.gameObject.SetActive(false);
            Sub.Icon.gameObject.SetActive(false);
            Sub.Level.gameObject.SetActive(false);
        }
    }

    private void ShowAttUnitList(int index, int unitID, int level, int count)
    {
        // Attacker counterpart of ShowUnitList. No tab handler resets attacker slots, so these
        // keep what ShowAttackerUnitList set for the rest of the show.
        UI_Mail_Lineup_SoldierAvatar_Sub Sub = AttackerSoldierListSub[index];

        Sub.Icon.spriteName =
            UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(
            UI_Type_UnitIconType.Little, unitID);

        Sub.Level.text = "Lv." + level.ToString();
        Sub.Count.text = "x" + count.ToString();

        Sub.BackGround.gameObject.SetActive(true);
        Sub.Count.gameObject.SetActive(true);
        Sub.Icon.gameObject.SetActive(true);
        Sub.Level.gameObject.SetActive(true);
    }
    /// <summary>
    /// 打開介面
    /// </summary>
    public void Open()
    {
        this.gameObject.SetActive(true);
    }
    /// <summary>
    /// 關閉介面
    /// </summary>
    public void Close()
    {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Activates the window first, then rebuilds every part of the lineup from mReplayData, so each
    /// show redraws the whole report.
    /// </summary>
    protected override void ShowImp()
    {
        //1、呼叫打開的通用方法
        Open();
        ShowLineupUI();
    }

    protected override void HideImp()
    {
        Close();
    }

    /// <summary>
    /// Only a setter exists. A value that is not a ReplayData becomes null through 'as', and
    /// ShowLineupUI would then fail when it reads mReplayData.
    /// </summary>
    public override object Parameter
    {
        set
        {
            // 取得母物件傳來的對戰資訊
            mReplayData = value as ReplayData;
        }
    }

    /// <summary>
    /// Creates the two row lists. ShowLineupUI calls Clear on them, so this must run before the
    /// first show.
    /// </summary>
    public override void Initialize()
    {
        mDefenderUnitList = new List<Single_Unit_Comp>();
        mAttackerUnitList = new List<Single_Unit_Comp>();
    }

    private void ShowLineupUI()
    {
        // Hides all hero portraits first, so only heroes found below are shown again.
        InitHeroActive();

        // The duration value is formatted by BuildingInfoSpot.GetTimeString into the date label
        // text.
        long time = mReplayData.duration.GetValue();
        //後端回傳的結束時間
        string DateString = BuildingInfoSpot.GetTimeString(time);
        //將結束時間與大時間比較產生出時間字串
        SetTime(DateString);
        // Nicknames arrive as lists of wrapped bytes. Each value is unwrapped into a plain byte
        // list and decoded as UTF-8, and the same buffer is reused after Clear for the defender
        // name.
        List<byte> strings = new List<byte>();
        mReplayData.attackerNickName.ForEach(b => strings.Add(b.GetValue()));

        string _nickName = Encoding.UTF8.GetString(strings.ToArray());
        SetAttPlayerName(_nickName);

        strings.Clear();
        mReplayData.defenderNickName.ForEach(b => strings.Add(b.GetValue()));

        _nickName = Encoding.UTF8.GetString(strings.ToArray());
        SetDefPlayerName(_nickName);

        // A result value of 1 is treated as an attacker win; any other value gives the
        // defender-win theme. This call also resets all slots before any are filled.
        SetBackGroundType(mReplayData.result.GetValue() == 1);
        SetButtonClose(base.gameObject, "CloseSelf", 0);

        #region 撿選 - 攻方
        // 因為攻方派出的英雄，後續會全數死亡
        // 所以英雄資訊透過出兵記錄來得到單位id和等級
        List<Unit_Bucket_Item> mUnitBucketlist = new List<Unit_Bucket_Item>();
        // Only records of type 0 count, and each one adds one to its unit's tally. For example,
        // deployments of unit 5 at level 3, unit 5 again and unit 8 at level 1 give buckets (5,
        // level 3, count 2) and (8, level 1, count 1).
        foreach (BattleRecord battleRecord in mReplayData.battleRecords)
        {
            if (battleRecord.type.GetValue() == 0)
            {
                var army = battleRecord.body.putArmy;

                // Matches on unitIndex only. A later deployment of the same unit at another level
                // raises the count but keeps the first level.
                int itemIndex = mUnitBucketlist.FindIndex(item => item.unitIndex == army.unitIndex.GetValue());
                if (itemIndex != -1)
                {
                    // Unit_Bucket_Item is a struct, so the element is copied, incremented and
                    // written back. Changing the count through the indexer directly would not
                    // compile.
                    Unit_Bucket_Item temp = mUnitBucketlist[itemIndex];
                    temp.count += 1;

                    mUnitBucketlist[itemIndex] = temp;
                }
                else
                {
                    Unit_Bucket_Item temp;
                    temp.unitIndex = army.unitIndex.GetValue();
                    temp.unitLevel = army.unitLevel.GetValue();
                    temp.count = 1;

                    mUnitBucketlist.Add(temp);
                }
            }
        }

        // Unit table used for both sides to fetch headIcon and defenceType by unit index.
        UnitBaseInfo_Reader unitInfo = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance();

        mAttackerUnitList.Clear();
        Single_Unit_Comp temp_Att;
        foreach (var item in mUnitBucketlist)
        {
            // Rows keep bucket order, which is the order of first appearance in battleRecords, and
            // that order becomes slot order.
            temp_Att.unitIndex = (ushort)item.unitIndex;
            temp_Att.level = item.unitLevel;
            temp_Att.count = item.count;
            UnitBaseInfo baseInfo = unitInfo.getInfo(temp_Att.unitIndex);
            temp_Att.iconID = (int)baseInfo.headIcon.GetValue();
            temp_Att.defType = (DefenceTypeEnum)baseInfo.defenceType.GetValue();
            mAttackerUnitList.Add(temp_Att);
        }
        mUnitBucketlist.Clear();
        #endregion

        #region 撿選 - 守方
        // This list is created empty and is not filled here. The Find below therefore returns
        // null, and every non-hero defender unit gets level 1.
        List<TechnologyInfo> mytechinfoList = new List<TechnologyInfo>();
        //守方英雄資訊表
        List<ReplayHeroInfo> defHeroInfoList = mReplayData.defenderHeroList;


        // Every unit entry in every replay unit list counts once. For example, two entries of one
        // unit plus one hero entry make two buckets, with counts 2 and 1.
        foreach (ReplayUnitArray unitArray in mReplayData.replayUnitLists)
        {
            //資訊來源 - 戰報 - 守方陣列表
            foreach (ReplayUnitDefendInfo unitInfo_Defend in unitArray.units)
            {
                uint unitIndex = unitInfo_Defend.unitIndex.GetValue();
                TechnologyInfo tinfo = mytechinfoList.Find(tech => tech.unitIndex.GetValue() == unitIndex);
                byte unitLevel = tinfo == null ? (byte)1 : tinfo.unitLevel.GetValue();

                //若單位類型為英雄
                if (unitInfo_Defend.unitType.GetValue() == 11)
                {
                    //英雄資料表
                    ReplayHeroInfo heroInfo = defHeroInfoList.Find(hero => hero.heroInstanceId.GetValue() == unitIndex);
                    // For entries of type 11, unitIndex holds a hero instance id. It is replaced
                    // by the hero's unit index and level from defenderHeroList before tallying, so
                    // heroes bucket by unit type like other units.
                    unitIndex = heroInfo.unitIndex.GetValue();
                    unitLevel = heroInfo.unitLevel.GetValue();
                }

                // Same tally scheme as the attacker pass, reusing the bucket list that was cleared
                // after that pass.
                int itemIndex = mUnitBucketlist.FindIndex(item => item.unitIndex == unitIndex);
                if (itemIndex != -1)
                {
                    Unit_Bucket_Item temp = mUnitBucketlist[itemIndex];
                    temp.count += 1;

                    mUnitBucketlist[itemIndex] = temp;
                }
                else
                {
                    Unit_Bucket_Item temp;
                    temp.count = 1;
                    temp.unitIndex = unitIndex;
                    temp.unitLevel = unitLevel;

                    mUnitBucketlist.Add(temp);
                }
            }
        }

        // Converts defender buckets into rows in bucket order, with icon and defence type from the
        // unit table.
        mDefenderUnitList.Clear();
        Single_Unit_Comp temp_Def;
        foreach (var item in mUnitBucketlist)
        {
            temp_Def.unitIndex = (ushort)item.unitIndex;
            temp_Def.level = item.unitLevel;
            temp_Def.count = item.count;
            UnitBaseInfo baseInfo = unitInfo.getInfo(temp_Def.unitIndex);
            temp_Def.iconID = (int)baseInfo.headIcon.GetValue();
            temp_Def.defType = (DefenceTypeEnum)baseInfo.defenceType.GetValue();
            mDefenderUnitList.Add(temp_Def);
        }
        mUnitBucketlist.Clear();
        // The bucket list is shared by both passes: it is cleared after the attacker pass and
        // released here.
        mUnitBucketlist = null;
        #endregion

        // Buttons are bound by method name strings on this GameObject. Renaming
        // SelectSoldierButton, SelectTowerButton, SelectTrapButton or ReplayFun would break the
        // binding without a compile error.
        SetButtonSoldier(base.gameObject, "SelectSoldierButton", 0);
        SetButtonTower(base.gameObject, "SelectTowerButton", 0);
        SetButtonTrap(base.gameObject, "SelectTrapButton", 0);
        // The replay button carries mReplayData as its parameter, and ReplayFun receives it.
        SetButtonReplay(base.gameObject, "ReplayFun", mReplayData);
        //初始呼叫士兵頁面
        SelectSoldierButton();
        // The soldier tab is shown first. The attacker slots and both hero rows are then filled,
        // relying on SetBackGroundType and InitHeroActive having reset them earlier in this
        // method.
        ShowAttackerUnitList();

        ShowAttkerHeroList();

        ShowDefenderHeroList();
    }
    /// <summary>
    /// 在英雄路隊列顯示英雄資料
    /// </summary>
    private void ShowAttkerHeroList()
    {
        // Each hero row takes one portrait slot in list order. More than four distinct attacker
        // hero units would index past HeroAvatar_Att and throw.
        List<Single_Unit_Comp> list = mAttackerUnitList.FindAll((unit) => unit.defType ==
            DefenceTypeEnum.DefenceType_Hero);
        if (list != null)
        {
            int count = list.Count;
            for (int i = 0; i < count; i++)
            {
                var item = list[i];
                // The row's unitIndex is passed as heroId to choose the portrait.
                ShowAttHeroList(i, item.unitIndex, item.level);
            }
        }
    }
    /// <summary>
    ///  在英雄路隊列顯示英雄資料
    /// </summary>
    private void ShowDefenderHeroList()
    {
        // Defender hero rows come from the type-11 entries resolved through defenderHeroList, and
        // fill portrait slots from 0 in list order.
        List<Single_Unit_Comp> list = mDefenderUnitList.FindAll((unit) => unit.defType ==
            DefenceTypeEnum.DefenceType_Hero);
        if (list != null)
        {
            int count = list.Count;
            for (int i = 0; i < count; i++)
            {
                var item = list[i];
                ShowDefHeroList(i, item.unitIndex, item.level);
            }
        }
    }
    /// <summary>
    /// 顯示攻擊單位(不含英雄)
    /// </summary>
    private void ShowAttackerUnitList()
    {
        // Non-hero attacker rows fill slots 0 to n-1 in list order. Slots beyond n keep the empty
        // frame set by SetBackGroundType.
        List<Single_Unit_Comp> list = mAttackerUnitList.FindAll((unit) => unit.defType !=
            DefenceTypeEnum.DefenceType_Hero);
        if (list != null)
        {
            int count = list.Count;
            for (int i = 0; i != count; i++)
            {
                var item = list[i];
                ShowAttUnitList(i, item.unitIndex, item.level, item.count);
            }
        }
    }
    /// <summary>
    /// 選擇士兵資訊
    /// </summary>
    private void SelectSoldierButton()
    {
        // Order matters: the tab visuals change first, then all defender slots are cleared, and
        // then the matching rows are filled.
        SelectSoldier(true);
        ResetShowUnitList();
        // Soldiers are every defence type other than hero, building and trap, so any other type
        // appears under this tab.
        ShowUnitListByType((unit) => (unit.defType != DefenceTypeEnum.DefenceType_Hero) &&
                                 (unit.defType != DefenceTypeEnum.DefenceType_Build) &&
                                 (unit.defType != DefenceTypeEnum.DefenceType_Trap));
    }
    /// <summary>
    /// 選擇建築物資訊
    /// </summary>
    private void SelectTowerButton()
    {
        SelectTower(true);
        ResetShowUnitList();
        // Only building rows are shown under the tower tab.
        ShowUnitListByType((unit) => (unit.defType == DefenceTypeEnum.DefenceType_Build));
    }
    /// <summary>
    /// 選擇陷阱資訊
    /// </summary>
    private void SelectTrapButton()
    {

        SelectTrap(true);
        ResetShowUnitList();
        // Only trap rows are shown under the trap tab.
        ShowUnitListByType((unit) => (unit.defType == DefenceTypeEnum.DefenceType_Trap));
    }

    /// <summary>
    /// 顯示單位列表
    /// </summary>
    private void ShowUnitListByType(Predicate<Single_Unit_Comp> predicate)
    {
        // Matching rows fill defender slots from 0 in list order. Slots past the match count stay
        // hidden from the preceding ResetShowUnitList.
        List<Single_Unit_Comp> list = mDefenderUnitList.FindAll(predicate);
        if (list != null)
        {
            int count = list.Count;
            for (int i = 0; i != count; i++)
            {
                var item = list[i];
                ShowUnitList(i, item.unitIndex, item.level, item.count);
            }
        }
    }

    /// <summary>
    /// 進入回放系統
    /// </summary>
    private void ReplayFun(ReplayData replayData)
    {
        // Forwards the replay data bound to the replay button to
        // Message_Replay.OnQueryReplayDataAck.
        Message.Message_Replay.OnQueryReplayDataAck(replayData);
    }
}
