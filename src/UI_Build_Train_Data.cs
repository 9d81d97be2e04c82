/*
 * Drives a tech-upgrade window for a research building. It lists up to ten units in a draggable
 * grid, shows the selected unit's current and next-level attributes on the left and its skill on
 * the right, and binds the upgrade buttons to cost-confirmation windows. The building passed
 * through Parameter supplies two lists: the full tech list and the part the building currently
 * provides. SetTechList combines these with the player's unit and skill levels into parallel
 * cached arrays, and SetSelectedTech reads those arrays and the data readers to fill every panel.
 * Each upgrade button carries an UpgradeDetails value to a confirm window, whose yes button calls
 * Upgrade_Science or Upgrade_Skill; these re-check live levels before asking the building to
 * upgrade, and the success callbacks rebuild the list and reselect the same index.
 */
using UnityEngine;
using System;
using System.Collections;
using inch.dramevo;
using System.Collections.Generic;

/// <summary>
/// Initialize must run before ShowImp, because the readers and cost manager it caches are used by
/// every selection and every confirm window.
/// </summary>
public class UI_Build_Train_Data : UI_Base_Data
{
    // =======  Object =======
    public Camera               Main_Camera;
    /// <summary>
    /// Camera over the unit list grid; ResetCameraPos and SetUnitListCamPosByUnitIndex move it
    /// along x to scroll the list.
    /// </summary>
    public UIDraggableCamera_plus Unit_Camera;
    /// <summary>
    /// SetUnitList_Data disables this when it is given six or fewer units, so a short list cannot
    /// be dragged.
    /// </summary>
    public UIDragCamera_plus    MoveDrag;
    public UIButtonMessage_Plus Button_Close;

    // include btn
    public UIButtonMessage_Plus Button_Help;

    /// <summary>
    /// SetTitle fills this from the UI string table and places Button_Help relative to it.
    /// </summary>
    public UILabel              Title;

    // unit
    public UISprite             Sprite_UnitIcon;        // 兵種頭像，從Npc_C.txt讀
    public UILabel              Label_UnitName;         // 兵種名稱，從Npc_C.txt讀
    public UILabel              Label_UnitLvCur;        // 兵種目前屬性數值
    public UILabel              Label_UnitHpCur;
    public UILabel              Label_UnitAtkCur;
    public UILabel              Label_UnitDefCur;
    public UILabel              Label_UnitMagCur;
    public UILabel              Label_UnitResistCur;
    public UILabel              Label_UnitStunCur;
    public UILabel              Label_UnitTenacityCur;

    public UILabel              Label_UnitLvNext;       // 兵種升級後屬性數值
    public UILabel              Label_UnitHpNext;
    public UILabel              Label_UnitAtkNext;
    public UILabel              Label_UnitDefNext;
    public UILabel              Label_UnitMagNext;
    public UILabel              Label_UnitResistNext;
    public UILabel              Label_UnitStunNext;
    public UILabel              Label_UnitTenacityNext;
    public UIButtonMessage_Plus Button_UpgradeUnit;     // 兵種升級按鈕
    public UISprite             Sprite_UnitIconSM;      // 兵種升級所需的碎片icon，動態從Npc_C.txt讀
    public UILabel              Label_UnitIconCount;    // 兵種升級所需的碎片數量，動態從Npc_C.txt讀
    public UISprite             BackGround_UnitIcon;    // 剩餘多少材料

    // skill
    public UILabel              Label_SkillName;        // 技能名稱
    public UILabel              Label_SkillLvCur;       // 技能目前等級
    public UILabel              Label_SkillLvNext;      // 技能升級後等級
    public UISprite             Sprite_SkillIcon;       // 技能icon
    public UILabel              Label_SkillDesc;        // 技能說明
    public UIButtonMessage_Plus Button_UpgradeSkill;    // 技能升級按鈕
    public UISprite             Sprite_SkillIconSM;     // 技能升級所需的碎片icon，動態從SkillInfoC.txt讀
    public UILabel              Label_SkillIconCount;   // 技能升級所需的碎片數量，動態從SkillInfoC.txt讀

    // Unit & Skill 控制項
    public GameObject           GameObject_UpgradeUnit; // 控制兵種升級中所有介面，升級後關閉
    public UISprite             BackGround_Name;        // 改名稱欄背景圖片的圖片大小
    public GameObject           GameObject_NameArrow;   // 控制兵種升級名稱旁的箭頭有沒有
    public GameObject           GameObject_NameNextLv;  // 控制兵種升級名稱旁的箭頭有沒有
    public GameObject           GameObject_UnitLvMax;   // 控制兵種升級左邊目前滿級
    public GameObject           GameObject_UpgradeSkill;// 控制技能升級升級中所有介面
    public UISprite             BackGround_SkillName;   // 改名稱欄背景圖片的圖片大小
    public GameObject           GameObject_SkillArrow;  // 控制技能升級名稱旁的箭頭有沒有
    public GameObject           GameObject_SkillNextLv; // 控制技能升級名稱旁的箭頭有沒有
    public GameObject           GameObject_SkillLvMax;  // 控制技能升級左邊目前滿級
    public GameObject           GameObject_SkillButton; // 滿級後幾乎啥都沒有，所以整個用滿級時顯示的東西蓋掉
    
    // unitList
    public GameObject           UnitList_Unit;
    public UIGrid               UnitList_Table;

    /// <summary>
    /// Seven slots handed out by index through GetBackGroundAttList_Obj; indexes outside 0 to 6
    /// throw IndexOutOfRangeException.
    /// </summary>
    public GameObject[]         BackGround_Att_List  = new GameObject[7];
    /// <summary>
    /// SetUnitLvMax toggles this and GameObject_MaxAtt as a pair, so exactly one attribute layout
    /// is visible at a time.
    /// </summary>
    public GameObject           GameObject_NotMaxAtt;
    public GameObject           GameObject_MaxAtt;
    public UILabel              Label_TitleMax;

    /// <summary>
    /// When isUnitLvMax is true, SetUnitCurInfo fills these labels instead of the Cur labels.
    /// </summary>
    public UILabel              Label_UnitAtkMax;
    public UILabel              Label_UnitMagMax;
    public UILabel              Label_UnitStunMax;
    public UILabel              Label_UnitHpMax;
    public UILabel              Label_UnitDefMax;
    public UILabel              Label_UnitResMax;
    public UILabel              Label_UnitTenMax;

    public UISprite BackGround_Skill;

    // private
    private                     GameObject[]                    UnitList = new GameObject[UnitListLength];
    /// <summary>
    /// Component of each pooled entry, kept at the same index as UnitList.
    /// </summary>
    private                     UI_Build_Train_Update_UnitListSub[] UnitListSub = new UI_Build_Train_Update_UnitListSub[UnitListLength];
    /// <summary>
    /// Static, so it is already set when the instance array initializers above read it.
    /// </summary>
    private static  int         UnitListLength = 10;
    private         int         M_Unit_ID;                    // 升級中的兵種ID
    /// <summary>
    /// Only SetUnitLvMax writes this. SetUnitInfo, SetUnitCurInfo and SetUnitNextInfo read it to
    /// choose between the max-level labels and the current/next labels, so SetUnitLvMax must be
    /// called before them.
    /// </summary>
    private         bool        isUnitLvMax = false;

    // 型態
    private struct CostUIDetails
    {
        public UI_Type_Resources type;
        public uint customID;
    }

    // 升級類型
    private struct UpgradeDetails
    {
        public bool CanUpgrade;
        public int index;
        public int unitId;
        public int costId;
        public int count;
    }

    // 只有視窗刷新的時候才存在
    private UI_ConfirmWnd_Data mInfoWndSpdMoney; // 速度屬性的end，為了動態添加速度內容

    /// <summary>
    /// Builds the pool before any Set call can run. Entries are named Unit_ followed by two digits,
    /// so i = 3 gives Unit_03. Each entry starts hidden until SetUnitList_Data shows it.
    /// </summary>
    void Awake()
    {
        UnitList.Initialize();
        UnitListSub.Initialize();

        GameObject   obj = null;
        UI_Build_Train_Update_UnitListSub useObj = null;

        for (var i = 0; i < UnitListLength; ++i)
        {
            obj      = UI_Manager.CreateObject(UnitList_Unit, "Unit_" + ((i / 10) % 10) + (i % 10), UnitList_Table.transform);
            useObj   = obj.GetComponent<UI_Build_Train_Update_UnitListSub>();

            UnitList[i]    = obj;
            UnitListSub[i] = useObj;

            obj.SetActive(false);
        }
    }

    public void SetTitle(BuildingDetailType_Enum buildType)
    {
        // Only the three tech building types get a title string and a help handler; any other type
        // leaves title at 0 and keeps whatever handler Button_Help already had.
        int title = 0;
        if (buildType == BuildingDetailType_Enum.BuildingDType_AttackTechnology)
        {
            title = 1850;
            UI_Manager.SetButtonFunction(Button_Help, gameObject, "ShowHelpUnit", 0);
        }
        else if (buildType == BuildingDetailType_Enum.BuildingDType_DefenceTechnology)
        {
            title = 1851;
            UI_Manager.SetButtonFunction(Button_Help, gameObject, "ShowHelpDef", 0);
        }
        else if (buildType == BuildingDetailType_Enum.BuildingDType_TrapTechnology)
        {
            title = 1866;
            UI_Manager.SetButtonFunction(Button_Help, gameObject, "ShowHelpTrap", 0);
        }

        Title.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, title);
        // Offsets the help button from the title's local position by half the title's width to the
        // right and half its height upward, so the button follows the length of the title text.
        Button_Help.transform.localPosition = new Vector3(Title.transform.localPosition.x + Title.width / 2, Title.transform.localPosition.y + Title.height / 2, Title.transform.localPosition.z);
    }

    void ShowHelpUnit()
    {
        // The three help handlers differ only in the help page they load; each creates the shared
        // help object, displays it and passes 0 to SetCam.
        var helpObj = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(helpObj);
        UI_Help_Manager.LoadHelp(helpObj, UI_Type_Help.Unit_Trian);
        UI_Help_Manager.SetCam(helpObj, 0);
    }

    void ShowHelpDef()
    {
        var helpObj = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(helpObj);
        UI_Help_Manager.LoadHelp(helpObj, UI_Type_Help.Defence_Up);
        UI_Help_Manager.SetCam(helpObj, 0);
    }

    void ShowHelpTrap()
    {
        var helpObj = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(helpObj);
        UI_Help_Manager.LoadHelp(helpObj, UI_Type_Help.Trap_Up);
        UI_Help_Manager.SetCam(helpObj, 0);
    }

    // Unit
    /////////////////////////////////////
    // 設定兵種顯示icon
    public void SetSpriteUnit(int unitID)
    {
        Sprite_UnitIcon.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Bust, unitID);
    }

    // 設定兵種資訊
    public void SetUnitInfo(int curLv, int nextLv)
    {
        // The level prefix string is placed before the number. At max level only the single title
        // label is written, and the current and next labels keep whatever they last showed.
        string lvString = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,1869);

        if( isUnitLvMax )
        {
             Label_TitleMax.text = string.Format("{0}{1}", lvString, curLv.ToString());
        }
        else
        {
            Label_UnitLvCur.text    = string.Format("{0}{1}", lvString,curLv.ToString());
            Label_UnitLvNext.text   = string.Format("{0}{1}", lvString,nextLv.ToString());
        }
    }

    // 設定兵種屬性資訊
    public void SetUnitCurInfo(int hp, int atk, int def, int mag, int resist, int stun, int ten)
    {
        // The same seven values go either to the Max labels or to the Cur labels, depending on
        // isUnitLvMax.
        if( isUnitLvMax )
        {
            Label_UnitHpMax.text     = hp.ToString();
            Label_UnitAtkMax.text    = atk.ToString();
            Label_UnitDefMax.text    = def.ToString();
            Label_UnitMagMax.text    = mag.ToString();

            Label_UnitStunMax.text   = stun.ToString();
            Label_UnitResMax.text    = resist.ToString();
            Label_UnitTenMax.text       = ten.ToString();
        }
        else
        {
            Label_UnitHpCur.text     = hp.ToString();
            Label_UnitAtkCur.text    = atk.ToString();
            Label_UnitDefCur.text    = def.ToString();
            Label_UnitMagCur.text    = mag.ToString();
            Label_UnitResistCur.text = resist.ToString();
            Label_UnitStunCur.text   = stun.ToString();
            Label_UnitTenacityCur.text  = ten.ToString();
        }        
    }

    // 設定兵種屬性資訊
    public void SetUnitNextInfo(int hp, int atk, int def, int mag, int resist, int stun, int ten)
    {
        // At max level there is no next level to show, so the Next labels are left untouched.
        if ( isUnitLvMax )
            return;

        Label_UnitHpNext.text    = hp.ToString();
        Label_UnitAtkNext.text   = atk.ToString();
        Label_UnitDefNext.text   = def.ToString();
        Label_UnitMagNext.text   = mag.ToString();
        Label_UnitResistNext.text= resist.ToString();
        Label_UnitStunNext.text  = stun.ToString();
        Label_UnitTenacityNext.text = ten.ToString();
    }

    // Skill
    /////////////////////////////////////
    // 設定技能資訊
    public void SetSkillInfo(int iconId, string skillName, int curLv, int nextLv, string skillIntro)
    {
        // Both levels get the same prefix string as the unit level. The caller passes curLv + 1
        // even at max level; in that case SetSkillLvMax has already hidden the next-level objects.
        Sprite_SkillIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, iconId);
        Label_SkillName.text        = skillName;

        string lvString = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1869);
        Label_SkillLvCur.text       = string.Format("{0}{1}",lvString,curLv.ToString());
        Label_SkillLvNext.text      = string.Format("{0}{1}",lvString,nextLv.ToString());
        Label_SkillDesc.text        = skillIntro;
    }

    // button
    /////////////////////////////////////
    // 兵種升級碎片
    public void SetUnitFragmentInfo(int unitID, int curNum, int maxNum)
    {
        UI_Manager iMgr = UI_Manager.getInstance();

        // The fragment sprite is looked up as an Item resource, using the id taken from the
        // science cost.
        iMgr.Get_ResourcesInfo_SpriteName(Sprite_UnitIconSM, UI_Type_Resources.Item, (uint)unitID);

        // Shown as current/required, for example 3/5.
        Label_UnitIconCount.text = string.Format("{0}{1}{2}", curNum.ToString(), "/", maxNum.ToString());
               
        // The progress fill is hidden entirely when none are owned.
        BackGround_UnitIcon.gameObject.SetActive(!(0==curNum));

        // Fill width scales from 0 to 140 by integer division and is capped at 140. For example, 3
        // of 5 gives 420 / 5 = 84, and 7 of 5 gives 140.
        if ( curNum >= maxNum )
        {
            BackGround_UnitIcon.width = 140;
        }
        else
        {
            BackGround_UnitIcon.width = (140*curNum)/maxNum;
        }
    }

    // 技能升級碎片
    public void SetSkillFragmentInfo(int skillID, int curNum, int maxNum)
    {
        UI_Manager iMgr = UI_Manager.getInstance();

        // Unlike the unit side there is no progress fill; only the icon and the current/required
        // text change.
        iMgr.Get_ResourcesInfo_SpriteName(Sprite_SkillIconSM, UI_Type_Resources.Item, (uint)skillID);

        Label_SkillIconCount.text = string.Format("{0}{1}{2}", curNum.ToString(), "/", maxNum.ToString());
    }

    // 設定顯示控制項目
    // Title
    public void SetUnitLvMax(bool isMax)
    {
        // Stored first because the label setters called after this method read it.
        isUnitLvMax = isMax;
        
        // Att
        GameObject_NotMaxAtt.SetActive(!isMax);
        GameObject_MaxAtt.SetActive(isMax);
        
        // Title Left
        GameObject_UpgradeUnit.SetActive(!isMax);
        GameObject_NameArrow.SetActive(!isMax);
        GameObject_NameNextLv.SetActive(!isMax);
        GameObject_UnitLvMax.SetActive(isMax);
    }

    // Skill
    public void SetSkillLvMax(bool isMax)
    {
        // At max level the skill name background uses the narrower 292 width, otherwise 392; the
        // upgrade controls are hidden and the max marker shown at the same time.
        BackGround_SkillName.width  = isMax ? 292 : 392;
        GameObject_UpgradeSkill.SetActive(!isMax);
        GameObject_SkillArrow.SetActive(!isMax);
        GameObject_SkillNextLv.SetActive(!isMax);
        GameObject_SkillLvMax.SetActive(isMax);
    }

    // 設定關閉按鈕
    public void SetButton_Close(GameObject funTarget, string funName, object funPar)
    {
        // Handlers in this class are passed by string name, so renaming a handler method is not
        // caught by the compiler.
        UI_Manager.SetButtonFunction(Button_Close, funTarget, funName, funPar);
    }

    // 設定兵種升級按鈕
    public void SetButtonUpgradeUnit(GameObject funTarget, string funName, object funPar)
    {
        UI_Manager.SetButtonFunction(Button_UpgradeUnit, funTarget, funName, funPar);
    }

    // 設定技能升級按鈕
    public void SetButtonUpgradeSkill(GameObject funTarget, string funName, object funPar)
    {
        UI_Manager.SetButtonFunction(Button_UpgradeSkill, funTarget, funName, funPar);
    }

    // 設定兵種頭像列表(會自動依序堆疊)
    public void SetUnit_Locked(BuildingDetailType_Enum Type,int index, int UnitID)
    {
        // Indexes beyond the pool are ignored rather than throwing.
        if(index >= UnitListLength)
            return;

        var UI_Mgr = UI_Manager.getInstance();
        var nowSubObj = UnitListSub[index];

        // Locked entries hide the level label, stop receiving clicks and show the lock icon sprite
        // in place of the normal icon.
        nowSubObj.Label_Level.gameObject.SetActive(false);
        nowSubObj.Button_Unit.collider.enabled = false;

        nowSubObj.Sprite_IconLock.spriteName = UI_Mgr.Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Little, UnitID);

        nowSubObj.Sprite_IconLock.gameObject.SetActive(true);
        nowSubObj.Sprite_Icon.gameObject.SetActive(false);

        UI_Manager.SetSpriteColorState(nowSubObj.Background, UI_Type_SpriteColorState.Disabled);

        nowSubObj.Object_Lock.gameObject.SetActive(true);

        // These defaults apply to building types outside the switch: string 1862 with level 0.
        int iLevel = 0;
        int iStringID = 1862;

        // 如果兵種科技未達到可升級的最低等級
        switch (Type)
        { 
            case BuildingDetailType_Enum.BuildingDType_AttackTechnology:
            {
                iStringID = 1862;
                // Each tech type looks up the building level needed before this unit can be
                // upgraded; only the string id differs between the cases.
                iLevel = BuildingInfoSpot.GetUpgradeScienceCatleLevel(Type, UnitID);
                break; 
            }
            case BuildingDetailType_Enum.BuildingDType_DefenceTechnology:
            {
                iStringID = 1861;
                iLevel = BuildingInfoSpot.GetUpgradeScienceCatleLevel(Type, UnitID);
                break;
            }
            case BuildingDetailType_Enum.BuildingDType_TrapTechnology:
            {
                iStringID = 1865;
                iLevel = BuildingInfoSpot.GetUpgradeScienceCatleLevel(Type, UnitID);
                break;
            }
            default:
                break;
            
        }

        // The single format parameter is UI string 1756 followed by the required level and a
        // space; for example, level 5 gives that string, then 5, then a space.
        string[] messageContents = {UI_Mgr.Get_String(StringReader_Type_Enum.UserInterface, 1756) + iLevel.ToString() + " "};

        UILabel_SetContent objectContent = nowSubObj.Label_Content_Lock_Level;
        // Init is called last so the label formats with the id, type and parameters just assigned.
        objectContent.Text_ID = iStringID;
        objectContent.Text_Type = StringReader_Type_Enum.UserInterface;
        objectContent.Text_Params = messageContents;
        objectContent.Init();   
    }

    // 設定兵種列表按下去時的按鈕(會自動依索引對應)
	public void SetUnitList_Button(int index, GameObject icon_fun_target, string icon_fun_name, int icon_fun_par, GameObject info_fun_target, string info_fun_name, object info_fun_para)
    {
        if(index >= UnitListLength)
            return;

        // The unit button passes the list index to its handler, and the info button passes its own
        // argument, which is the unit id when called from SetTechList.
        UI_Manager.SetButtonFunction(UnitListSub[index].Button_Unit, icon_fun_target, icon_fun_name, icon_fun_par);
        UI_Manager.SetButtonFunction(UnitListSub[index].Button_Info, info_fun_target, info_fun_name, info_fun_para); 
    }

    // 設定兵種列表
    public void SetUnitList_Data(int[] unit_id, int[] unit_level, bool[] Can_up, bool[] Is_max)
    {
        // inital
        for (int i = 0; i < UnitListLength;i++ )
        {
            // Every pooled entry is first reset to a hidden, unlocked, clickable default. This
            // keeps state from an earlier call, such as a lock set by SetUnit_Locked, from
            // carrying over.
            UnitList[i].SetActive(false);
            UnitListSub[i].Label_Level.gameObject.SetActive(false);
            UnitListSub[i].Object_Bar.SetActive(false);
            UnitListSub[i].Background.gameObject.SetActive(true);
            UnitListSub[i].Object_Lock.gameObject.SetActive(false);
            UnitListSub[i].Max.gameObject.SetActive(false);
            UnitListSub[i].Sprite_IconLock.gameObject.SetActive(false);
            UnitListSub[i].Button_Info.gameObject.SetActive(true);
            UnitListSub[i].Change.enabled = false;
            UnitListSub[i].Button_Unit.collider.enabled = true;
            UnitListSub[i].Drag.enabled = true;
        }

        // 以所給陣列長度匹配長度
        int length = unit_id.Length;

        // 如果給予的兵種含解鎖中兵種不滿7時，關閉左右及移動
        if(length <= 6)
        {
            // MoveDrag is only ever turned off here; drag is also switched off for each of the
            // shown entries.
            MoveDrag.enabled = false;
            for (int k = 0; k < length; k++)
            {
                UnitListSub[k].Drag.enabled = false;
            }
        }

        for (int i = 0; i < length; i++ )
        {        
            // unit_level, Can_up and Is_max are read at the same index as unit_id, so they must be
            // at least as long; ids past the pool size are skipped.
            if(i < UnitListLength)
            {
                UnitList[i].SetActive(true);
                UnitListSub[i].Object_Lock.gameObject.SetActive(false);
                // Flags the grid to lay out its children again now that their visibility changed.
                UnitList_Table.repositionNow = true;

                // 設定兵種icon
                UnitListSub[i].Sprite_Icon.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Little, unit_id[i]);

                UnitListSub[i].Sprite_IconLock.gameObject.SetActive(false);
                UnitListSub[i].Sprite_Icon.gameObject.SetActive(true);

                UnitListSub[i].Id = unit_id[i];

                // 如果目前兵種的等級不為0，則可開啟兵種的點擊
                if (0 != unit_level[i])
                {
                    // Only units with a nonzero level get the level label, default colors and a
                    // stored level. Entries with level 0 keep the reset state, and SetTechList
                    // locks them afterward.
                    UnitListSub[i].Button_Unit.collider.enabled = true;

                    UI_Manager.SetSpriteColorState(UnitListSub[i].Sprite_Icon, UI_Type_SpriteColorState.Default);
                    UI_Manager.SetSpriteColorState(UnitListSub[i].Background, UI_Type_SpriteColorState.Default);

                    UI_Manager.SetButtonColorState(UnitListSub[i].Button, UI_Type_ButtonState.Enabled);

                    UnitListSub[i].Label_Level.gameObject.SetActive(true);
                    UnitListSub[i].Label_Level.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1869) + unit_level[i].ToString();
                    UnitListSub[i].level = unit_level[i];

                    // A maxed unit shows the Max marker and keeps normal colors. Otherwise a unit
                    // that cannot upgrade is drawn disabled, but its collider stays enabled and it
                    // can still be selected.
                    if (Is_max[i])
                        UnitListSub[i].Max.gameObject.SetActive(true);
                    else if (!Can_up[i])
                    {
                        UI_Manager.SetButtonColorState(UnitListSub[i].Button, UI_Type_ButtonState.Disabled);
                        UI_Manager.SetSpriteColorState(UnitListSub[i].Sprite_Icon, UI_Type_SpriteColorState.Disabled);
                        UI_Manager.SetSpriteColorState(UnitListSub[i].Background, UI_Type_SpriteColorState.Disabled);
                    }
                }
            }
        }
    }

    // 設定兵種id取得其兵種名稱
    public void SetUnitInfo_ID(int Unit_ID)
    {
        Label_UnitName.text         = UI_Manager.getInstance().Get_UnitInfo_UnitName(Unit_ID);
    }

    // 設定兵種列表選擇
    public void SetUnitList_Choseone(int index)
    {
        if(index >= UnitListLength)
            return;

        // Checking the entry's toggle marks it as the current choice in the list.
        UnitListSub[index].Check.isChecked = true;
    }

    // 設定兵種列表New狀態
    public void SetUnitList_isNew(int index, bool isShow)
    {
        if(index >= UnitListLength)
            return;

        UnitListSub[index].Object_New.SetActive(isShow);
    }

    // 重置相機位置
    public void ResetCameraPos()
    {
        // Scrolls the list back to its start by zeroing the camera's local position, then calls
        // Press(true) on the draggable camera.
        Unit_Camera.transform.localPosition = Vector3.zero;
        Unit_Camera.Press(true);
    }

    // 顯示視窗
    public void Open()
    {
        gameObject.SetActive(true);
    }

    // 隱藏視窗
    public void Close()
    {
        gameObject.SetActive(false);
    }

    // 取得兵種物件
    public GameObject GetUnitObjByIndex(int index)
    {
        // Unlike the setters, this has no range check, so an index outside the pool throws.
        return UnitListSub[index].gameObject;
    }

    // 取得兵種升級的object
    public GameObject GetUpgradeUnit_Obj()
    {
        return Button_UpgradeUnit.gameObject;
    }

    // 取得技能升級的object
    public GameObject GetUpgradeUnitSkill_Obj()
    {
        return Button_UpgradeSkill.gameObject;
    }

    // 取得訓練室的主要攝影機
    public Camera GetTrainBuildingCam()
    {
        return Main_Camera;
    }

    // 取得兵種列表的攝影機
    public Camera GetUnitListCam()
    {
        // Returns the Camera component attached to the draggable camera's object.
        return Unit_Camera.camera;
    }

    // 依兵種索引設定兵種列表攝影機位置
    public void SetUnitListCamPosByUnitIndex(int index)
    {
        // Only x changes; it is the grid cell width times the index. For example, a cell width of
        // 120 and index 3 give x = 360, with y and z kept.
        Unit_Camera.transform.localPosition = new Vector3(  UnitList_Table.cellWidth*index,  
                                                            Unit_Camera.transform.localPosition.y,
                                                            Unit_Camera.transform.localPosition.z);
    }

    // 顯示目前屬性名稱
    public GameObject GetBackGroundAttList_Obj(int index)
    {
        // No bounds check; valid indexes are 0 to 6.
        return BackGround_Att_List[index];
    }

    // Modify
    public UISprite GetBackGroundSkill_Spr()
    {
        return BackGround_Skill;
    }

    // 只有視窗刷新的時候才存在
    private BaseTechBuilding mBuilding;      // 目前使用科技的分類建築
    /// <summary>
    /// Index in the cached arrays of the selected unit. ClickTechButton compares against it, and
    /// the success callbacks reselect it after rebuilding the list.
    /// </summary>
    private int mIndexSelected;

    /// <summary>
    /// Cached by Initialize.
    /// </summary>
    private UnitExclusiveInfo_Reader exclusiveInfoReader;
    private ScienceCostInfo_Reader   scienceCostReader;
    private SkillCostInfo_Reader     skillCostReader;
    private CostManager              costManager;
    private ScienceBuildInfoC_Reader scienceBuildInfoReader;

    /// <summary>
    /// Parallel arrays rebuilt by SetTechList, one slot per entry of the building's full tech list.
    /// Slots for entries the building does not yet provide keep level 0 and false flags.
    /// </summary>
    private int    mTechCnt;
    private int[]  mUnitIds;
    private int[]  mUnitLvs;
    private int[]  mUnitSkillLvs;
    private bool[] mUnitCanUps;
    private bool[] mUnitLvMaxs;

    /// <summary>
    /// The window receives its building through this setter. The cast throws InvalidCastException
    /// for any other type, and ShowImp needs the building set first.
    /// </summary>
    public override object Parameter { set { mBuilding = (BaseTechBuilding)value; } }

    #region 按鈕

    void PushNewStatus(int unitId, int index)
    {
        // A unit counts as new only the first time it is seen. If it is absent from the TOTAL
        // list, it is pushed to both lists and the marker is shown; otherwise the marker stays
        // cleared by the call below.
        var mgr = NewStatusMgr.GetInstance();
        SetUnitList_isNew(index, false);

        // 加TotalNew
        if (!mgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_TRAINTOTAL_NEW, (UInt32)unitId))
        {
            mgr.PushNewStatus(CustomDataTypeEnum.CDTE_TRAIN_NEW, (UInt32)unitId);
            mgr.PushNewStatus(CustomDataTypeEnum.CDTE_TRAINTOTAL_NEW, (UInt32)unitId);

            // 直接顯示
            SetUnitList_isNew(index, true);
        }
    }

    void PopNewStatus(int unitId, int index)
    {
        // Selecting a unit removes it from the TRAIN list only, leaving the TOTAL record so
        // PushNewStatus does not add it again.
        var mgr = NewStatusMgr.GetInstance();
        // 減Train
        if (mgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_TRAIN_NEW, (UInt32)unitId))
        {
            mgr.PopNewStatus(CustomDataTypeEnum.CDTE_TRAIN_NEW, (UInt32)unitId);
            SetUnitList_isNew(index, false);
        }
    }

    // TechPanel與TechPanel2合併
    public override void Initialize()
    {
        // 按close按鈕
        SetButton_Close(gameObject, "CloseSelf", 0);

        // These instances are fetched once here and reused by every selection and every confirm
        // window.
        exclusiveInfoReader = UnitExclusiveInfo_Reader. getInstance();
        scienceCostReader   = ScienceCostInfo_Reader.   getInstance();
        skillCostReader     = SkillCostInfo_Reader.     getInstance();
        costManager         = CostManager.GetInstance();
        scienceBuildInfoReader = DataReaderClassEx<ScienceBuildInfoC, ScienceBuildInfoC_Reader>.getInstance();
    }

    protected override void ShowImp()
    {
        // Order matters: SetTechList fills mTechCnt and the cached arrays that the search loop
        // below and SetSelectedTech read.
        Open();
        SetTitle(mBuilding.BuildingTypeCode);   // 讀表填入文字
        SetTechList();          // 設定兵種列表

        // Selects the first unit that can upgrade, falling back to index 0 when none can.
        // GetFirstUnitCanUp returns -1 in that case instead.
        int index = 0;
        for (int i = 0; i < mTechCnt; ++i)
        {
            if (mUnitCanUps[i])
            {
                index = i;
                break;
            }
        }

        SetSelectedTech(index); // 設定選擇中兵種
        ResetCameraPos();
                
        // 開啟教學
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            // Tips are cleared only while the guide has queued actions.
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }

        // Teach
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_TRAIN, true);
    }

    public int GetFirstUnitCanUp()
    {
        // Reads the arrays from the most recent SetTechList, so it reflects levels as of the last
        // rebuild.
        for (int i = 0; i < mTechCnt; ++i)
        {
            if (mUnitCanUps[i])
            {
                return i;
            }
        }

        return -1;
    }

    protected override void HideImp()
    {
        // Teach
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_TRAIN, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_UPGRADE_TRAIN_UNIT, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_UPGRADE_TRAIN_UNIT_INDEX, false);

        // 讀取成功，把New清空
        NewStatusMgr newMgr = NewStatusMgr.GetInstance();
        // TRAIN_NEW is emptied on every hide. TRAINTOTAL_NEW is passed to SaveNewDataToSrv instead
        // of being cleared.
        newMgr.ClearNewStatusList(CustomDataTypeEnum.CDTE_TRAIN_NEW);

        newMgr.SaveNewDataToSrv(CustomDataTypeEnum.CDTE_TRAINTOTAL_NEW);

        Close();
    }

    void SetTechList()
    {
        // 取得型態
        mTechCnt       = mBuilding.FullTechInfo.Count;
        mUnitIds       = new int[mTechCnt];
        mUnitLvs       = new int[mTechCnt];
        mUnitSkillLvs  = new int[mTechCnt];
        mUnitCanUps    = new bool[mTechCnt];
        mUnitLvMaxs    = new bool[mTechCnt];

        // userinfo for every loop
        var UserInfoMgr = GameManager.UserInfoMgr;

        var fullInfos = mBuilding.FullTechInfo;
        var nowInfos  = mBuilding.NowBuildingProvideTechInfo;

        for (int i = 0; i < mTechCnt; ++i)
        {
            var unitId     = (int)(fullInfos[i].id.GetValue());
            mUnitIds[i]    = unitId;

            // Entries past the provided count are treated as locked: no New status, level 0, and
            // both flags false.
            if (i < nowInfos.Count)
            {
                // 顯示new
                PushNewStatus(unitId, i);

                // 匯入目前由建築提供的兵種資訊
                int unitLv       = UserInfoMgr.GetMyUnitLevel((UInt16)unitId);
                int unitSkillLv  = UserInfoMgr.GetUnitSkillLevel((UInt16)unitId);
                mUnitLvs[i]      = unitLv;
                mUnitSkillLvs[i] = unitSkillLv;

                int maxLvNow  = (int)(nowInfos[i].canUpgradeUnitLevel.GetValue());
                int maxLvFull = (int)(fullInfos[i].canUpgradeUnitLevel.GetValue());

                // A level can upgrade when it is below the cap the building currently allows. It
                // counts as max when it equals the cap of the full tech list.
                bool lvCanUp    = unitLv      < maxLvNow;
                bool skillCanUp = unitSkillLv < maxLvNow;

                // 轉紅條件為 兵種未研發能升級 or 兵種可升級但技能未研發能升級
                unitLv                    = Mathf.Min(unitLv,      maxLvFull);
                // Levels are clamped to the full cap before comparing. Example: unit level 3,
                // skill level 5, current cap 5 and full cap 10 give lvCanUp true and skillCanUp
                // false, so the unit can upgrade; neither level is at 10, so it is not max.
                bool isLvMax              = unitLv == maxLvFull;
                unitSkillLv               = Mathf.Min(unitSkillLv, maxLvFull);
                bool isSkillMax           = unitSkillLv == maxLvFull;

                // 能夠強化: 其中一個可以升   ,   沒達到滿級: 兩個還沒到滿級
                mUnitCanUps[i]                = (lvCanUp || skillCanUp);
                mUnitLvMaxs[i]                = (isLvMax && isSkillMax);
            }
            else
            {
                mUnitCanUps[i] = false;
                mUnitLvMaxs[i] = false;
            }

            // Buttons are bound for every entry, locked ones included; SetUnit_Locked later
            // disables the unit button's collider.
            SetUnitList_Button(i, gameObject, "ClickTechButton", i, gameObject, "ShowUnitInfoUI", unitId);
        }

        // Must run before the locking loop below, because SetUnitList_Data resets every entry to
        // unlocked.
        SetUnitList_Data(mUnitIds, mUnitLvs, mUnitCanUps, mUnitLvMaxs);

        for (int i = nowInfos.Count; i < mTechCnt; ++i)
        {
            var unitid = (int)(fullInfos[i].id.GetValue());
            SetUnit_Locked(mBuilding.BuildingTypeCode, i, unitid);              // 設定未解鎖
        }
    }

    public int GetTechIndex(int techID)
    {
        var fullInfos = mBuilding.FullTechInfo;

        int maxCount = fullInfos.Count;

        for (int i = 0; i < maxCount; ++i)
        {
            // Searches the building's full list directly, so it works before SetTechList; returns
            // the first match, or -1 when the id is absent.
            int id = fullInfos[i].id.GetValue();

            if (id == techID)
            {
                return i;
            }
        }

        return -1;
    }

    public int GetMaxTechIndex()
    {
        int index = 0;
        // Returns the index of the first entry whose unit and skill are both at max, or -1 when
        // there is none.
        foreach (var i in mUnitLvMaxs)
        {
            if (i)
                return index;
            index++;
        }

        return -1;
    }

    void ShowUnitInfoUI(int unitId)
    {
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_UnitInfo, unitId, UIOpenOption.None); // 維持開啟現在的訓練室
    }

    // 點擊某一個裝備
    void ClickTechButton(int index)
    {        
        // 已選過直接返回
        if (index == mIndexSelected)
            return;

        // 設定選擇中兵種
        SetSelectedTech(index);

        // if guide present
        // 科技訓練室中，選擇一個兵科被teach
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            // Re-clicking the already selected unit returns early above, so neither the tip
            // clearing nor the event below fires for it.
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }

        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_UPGRADE_TRAIN_UNIT_INDEX, true);
    }

    // 設定選擇中兵種
    void SetSelectedTech(int index)
    {
        var UserInfoMgr   = GameManager.UserInfoMgr;

		// Marks the list entry, records the index and clears the New status, then fills the panels
		// from the cached arrays.
		SetUnitList_Choseone(index);
        mIndexSelected    = index;

        // LOAD 科技資訊
        // 資料(升級前)
        var nowId         = mUnitIds[index];
        var nowLv         = mUnitLvs[index];
        var nowSkillLv    = mUnitSkillLvs[index];

        int nextLv        =       nowLv + 1;
        
        PopNewStatus(nowId, index);

        // L 兵種圖 上 的Label
        // 基本訊息埴入
        SetSpriteUnit(nowId);
        SetUnitInfo_ID(nowId);
        
        // L 兵種資訊+ LV 屬性資訊
        bool nowMax      = mUnitLvMaxs[index];
        // The max-level decision below uses this fresh level from UserInfoMgr, not the cached one.
        int UserLevel    = UserInfoMgr.GetMyUnitLevel((UInt16)nowId);


        var fullInfos    = mBuilding.FullTechInfo;
        int maxLv        = (int)(fullInfos[index].canUpgradeUnitLevel.GetValue());

        // lvInfos is indexed by level minus one, so level 1 reads element 0. The next level is
        // clamped to the full cap, so at level 10 with cap 10, nextLv 11 becomes 10 and both sides
        // read the same row.
        var attrNow      = exclusiveInfoReader.getInfo(nowId).lvInfos[nowLv-1];
        if (nextLv > maxLv) 
            nextLv       = nowLv;

        var attrNext     = exclusiveInfoReader.getInfo(nowId).lvInfos[nextLv-1];

        int atkNow       = (int)attrNow.attack.GetValue();
        int atkNext      = (int)attrNext.attack.GetValue();
        int hpNow        = (int)attrNow.hp.GetValue();
        int hpNext       = (int)attrNext.hp.GetValue();
        int defNow       = (int)attrNow.defense.GetValue();
        int defNext      = (int)attrNext.defense.GetValue();
        int matkNow      = (int)attrNow.mattack.GetValue();
        int matkNext     = (int)attrNext.mattack.GetValue();
        int mdefNow      = (int)attrNow.mdefense.GetValue();
        int mdefNext     = (int)attrNext.mdefense.GetValue();
        int stunNow      = (int)attrNow.stun.GetValue();
        int stunNext     = (int)attrNext.stun.GetValue();
        int anstunNow    = (int)attrNow.antiStun.GetValue();
        int anstunNext   = (int)attrNext.antiStun.GetValue();

        // Called before the three label setters because they branch on isUnitLvMax.
        SetUnitLvMax(UserLevel == maxLv);
        
        SetUnitInfo(nowLv, nextLv);
        SetUnitCurInfo(hpNow, atkNow, defNow, matkNow, mdefNow, stunNow, anstunNow);
        SetUnitNextInfo(hpNext, atkNext, defNext, matkNext, mdefNext, stunNext, anstunNext);

        // 右上技能的初始化專區
        var uiMgr         = UI_Manager.getInstance();

        // 初始化Skill
        var unitBaseReader = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance();

        int skillDescId   = (int)(unitBaseReader.getInfo(nowId).skillDesc.GetValue());

        // The skill cost is read at the cached skill level minus one, and the science cost at the
        // cached unit level minus one.
        var curSkillCost  = skillCostReader.getInfo(nowId).lvInfos[nowSkillLv - 1].cost;

        // 右邊技能現在需要花費
        var skillUIData  = Parse(curSkillCost);

        // 左邊兵種現在需要花費
        var scienceCost  = scienceCostReader.getInfo(nowId).lvInfos[nowLv - 1].cost;
        var infoUIData   = Parse(scienceCost);

        // SetInfos
        // 升兵科需要花費(我的数量 / 擁有數量)
        int Fragment     = (int)(UserInfoMgr.getUserItemCount(infoUIData.customID));

        // 升技能需要花費(我的数量 / 擁有數量)
        int SkillFragment    = (int)(UserInfoMgr.getUserItemCount(skillUIData.customID));

        // 填值
        SetUnitFragmentInfo((int)infoUIData.customID,  Fragment, (int)costManager.GetCostCount(scienceCost));

        SetSkillFragmentInfo((int)skillUIData.customID, SkillFragment,(int)costManager.GetCostCount(curSkillCost));

        var skillInfo     = SkillInfoC_Reader.getInstance().getInfo(skillDescId);
        int skillNameId   = skillInfo.Name.GetValue();
        int IconID        = skillInfo.IconPath.GetValue();
        int skillIntroId  = skillInfo.Desc.GetValue();

        string skillName  = uiMgr.Get_String(StringReader_Type_Enum.Skill_Text, skillNameId);
        string skillIntro = uiMgr.Get_String(StringReader_Type_Enum.Skill_Text, skillIntroId);
        int    curSkillLvTemp   = UserInfoMgr.GetUnitSkillLevel((UInt16)nowId);
        
        // The description text is passed to SkillEfxCalculator with the skill id and the live
        // skill level cast to a byte.
        skillIntro        = SkillEfxCalculator.GetEfxString(skillIntro, skillInfo.id.GetValue(), (byte)curSkillLvTemp);

        // Uses the live skill level, not the cached one, both for the max check and for the levels
        // shown.
        SetSkillLvMax(curSkillLvTemp == maxLv);
        SetSkillInfo(IconID, skillName, curSkillLvTemp, curSkillLvTemp + 1, skillIntro);

        // 是否可升級
        {
            // 兵種可否升
            bool unitCanUpgrade    = mUnitCanUps[index];

            // When the unit cannot upgrade, the upgrade buttons are bound to it with CanUpgrade
            // false.
            if (!unitCanUpgrade)
            {
                // Both buttons still open their confirm windows with the cost count. Because the
                // flag is false, the later upgrade call shows an error instead of upgrading.
                SetButtonUpgradeUnit  (gameObject, "ShowUnitUpgradeConfirm",  Parse(false, index, nowId, (int)costManager.GetCostCount(scienceCost)));
                SetButtonUpgradeSkill(gameObject, "ShowSkillUpgradeConfirm", Parse(false, index, nowId, (int)costManager.GetCostCount(curSkillCost)));
                return;
            }

            // 設定兵種升級按鈕
            bool spCanUpgrade      = costManager.CanAfford(skillCostReader.getInfo(nowId).lvInfos[nowSkillLv - 1].cost);
            // When the unit can upgrade, each button's flag is whether the player can afford that
            // side's cost. The two checks are independent, so one side can be allowed while the
            // other is not.
            bool sciCanUpgrade     = costManager.CanAfford(scienceCostReader.getInfo(nowId).lvInfos[nowLv - 1].cost);

            var unitLvUpgradeData  = Parse(sciCanUpgrade, index, nowId, (int)costManager.GetCostCount(scienceCost));
            var UnitSkillLvUpgrade = Parse(spCanUpgrade,  index, nowId, (int)costManager.GetCostCount(curSkillCost));

            SetButtonUpgradeUnit  (gameObject, "ShowUnitUpgradeConfirm",  unitLvUpgradeData);
            SetButtonUpgradeSkill(gameObject, "ShowSkillUpgradeConfirm", UnitSkillLvUpgrade);
        }
    }

    UI_Build_Train_Data.CostUIDetails Parse(CostInfo cost)
    {
        var result = new CostUIDetails();

        // Only the first cost detail is examined; a cost type outside the five cases leaves the
        // default type with customID 0.
        var costInfo = cost.costDetails[0];
        var type     = (CostContentType)costInfo.costType.GetValue();

        switch(type)
        {
        case CostContentType.CCT_GOLD:
            result.type     = UI_Type_Resources.Gold;
            result.customID = 0;
            break;
        case CostContentType.CCT_CRYSTAL:
            result.type     = UI_Type_Resources.Crystal;
            result.customID = 0;
            break;
        case CostContentType.CCT_DIAMOND:
            result.type     = UI_Type_Resources.Diamond;
            result.customID = 0;
            break;
        case CostContentType.CCT_CONTRIBUTE:
            result.type     = UI_Type_Resources.Contributeion;
            result.customID = 0;
            break;
        case CostContentType.CCT_ITEM:
            result.type     = UI_Type_Resources.Item;
            // Item costs carry the item type as the id used for icons and owned-item counts.
            result.customID = costInfo.body.item.itemType.GetValue();
            break;
        }

        return result;
    }

    UI_Build_Train_Data.UpgradeDetails Parse(bool canUpgrade, int index, int id, int count)
    {
        // costId is left at its default; only the four assigned fields are read elsewhere.
        var detail = new UpgradeDetails();
        detail.CanUpgrade = canUpgrade;
        detail.index      = index;
        detail.unitId     = id;
        detail.count      = count;

        return detail;
    }
    
    // 升級技能
    void Upgrade_Skill(UpgradeDetails param)
    {
        // 在隱藏window之前，destory confrim window
        HomelandUIMnger.Pop(1);

        int  index  = param.index;
        int  id     = param.unitId;
        bool canUse = param.CanUpgrade; 

        // 因為server上的資料在按下去的時候，會少0.5秒到幾秒，所以在按下的時候去取得一個目前的等級
        var UserInfoMgr = GameManager.UserInfoMgr;
        var fullInfos   = mBuilding.FullTechInfo;
        var nowInfos    = mBuilding.NowBuildingProvideTechInfo;

        // The live skill level is checked in a fixed order. The full cap comes first, with hint
        // 2048. The building's current cap is next, with hint 2049 formatted with the building
        // name. The stored flag is last, with hint 2050.
        int nowSkillLv  = (int)UserInfoMgr.GetUnitSkillLevel((UInt16)id);

        int maxLvNow    = (int)(nowInfos[index].canUpgradeUnitLevel.GetValue());
        int maxLvFull   = (int)(fullInfos[index].canUpgradeUnitLevel.GetValue());

        if (nowSkillLv == maxLvFull)
        {
            GameManager._GMgr.Show_ScreenMessage_Hint(2048, 2.0f);      // 此科技已升到最高級
            return;
        }

        if (nowSkillLv == maxLvNow)
        {
            string name = UI_Manager.getInstance().Get_BuildingInfo_BuildingName((int)mBuilding.BuildingTypeCode);
            string hint = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(2049).content.GetValue();
            string msg = string.Format(hint, name);

            GameManager._GMgr.ShowScreenErrorMessage(msg, 2.0f);        // %1需先升級以解鎖升級權限
            return;
        }

        // 按下去的時候是否已經不能升級
        if (false == canUse)
        {
            string text = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(2050).content.GetValue();
            GameManager._GMgr.ShowScreenErrorMessage(text, 2.0f);
            return;
        }
        else
        {
            // The request sends the cached unit id and cached skill level, not the live level read
            // above.
            int unitId    = mUnitIds[index];
            int curSkillLv= mUnitSkillLvs[index];

            mBuilding.Upgrade_Unit_Skill((UInt16)unitId, (Byte)curSkillLv);
        }
    }

    void ShowUnitUpgradeConfirm(UpgradeDetails param)
    {
        int index = param.index;
        int level = mUnitLvs[index];
        // The cost is rebuilt only to get its item id for the icon; the amount shown comes from
        // param.count, set when the button was bound.
        var cost  = scienceCostReader.getInfo(param.unitId).lvInfos[level - 1].cost;
        var uiData = Parse(cost);

        UI_ConfirmWnd_Data objWnd = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.CostOtherWnd, UIOpenOption.None, 2066, 2067, StringReader_Type_Enum.Hints);        // 確定要升級此科技嗎?
        objWnd.SetCOWndCost(UI_Type_Resources.Item, param.count, true, uiData.customID);
        // The same UpgradeDetails value is forwarded to Upgrade_Science when the player confirms.
        objWnd.SetCOWndYesBtn(gameObject, "Upgrade_Science", param);

        // if guide present
        // 科技訓練室左側按升級
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }

        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_UPGRADE_TRAIN_UNIT, true);
    }

    void ShowSkillUpgradeConfirm(UpgradeDetails param)
    {
        int index   = param.index;
        int unitId  = param.unitId;
        int level   = mUnitSkillLvs[index];
        var cost    = skillCostReader.getInfo(unitId).lvInfos[level - 1].cost;
        var uiData  = Parse(cost);

        // 判定目前技能等級
        var UserInfoMgr         = GameManager.UserInfoMgr;
        var fullInfos           = mBuilding.FullTechInfo;

        int nowSkillLv          = (int)UserInfoMgr.GetUnitSkillLevel((UInt16)unitId);
        int maxLvFull           = (int)(fullInfos[index].canUpgradeUnitLevel.GetValue());

        // Only the full cap is checked here; the building cap and affordability are left to
        // Upgrade_Skill after confirmation.
        if (nowSkillLv == maxLvFull)
        {
            GameManager._GMgr.Show_ScreenMessage_Hint(2048, 2.0f);      // 此科技已升到最高級
            return;
        }

        // create升級window
        UI_ConfirmWnd_Data objWnd = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.CostOtherWnd, UIOpenOption.None, 2068, 2069, StringReader_Type_Enum.Hints);        // 確定要升級此科技嗎?
        objWnd.SetCOWndCost(UI_Type_Resources.Item, param.count, true, uiData.customID);
        objWnd.SetCOWndYesBtn(gameObject, "Upgrade_Skill", param);

        // if guide present
        // 科技訓練室右側按升級
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }

        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_UPGRADE_TRAIN_UNIT_SKILL, true);
    }

    void Upgrade_Science(UpgradeDetails param)
    {
        // 在隱藏window之前，destory confrim window
        HomelandUIMnger.Pop(1);
        var userMgr         = GameManager.UserInfoMgr;

        int index           = param.index;
        int id              = param.unitId;

        var fullInfos       = mBuilding.FullTechInfo;
        var nowInfos        = mBuilding.NowBuildingProvideTechInfo;

        // Mirrors Upgrade_Skill using the unit level. At the full cap, string 2048 is shown as an
        // error message. At the building cap, string 2049 is shown with the building name. If the
        // stored flag is false, string 2047 is shown.
        int nowLv           = userMgr.GetMyUnitLevel((UInt16)id);
        int maxLvNow        = (int)(nowInfos[index].canUpgradeUnitLevel.GetValue());
        int maxLvFull       = (int)(fullInfos[index].canUpgradeUnitLevel.GetValue());
        bool canUse         = param.CanUpgrade;

        if (nowLv == maxLvFull)
        {
            string txt      = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(2048).content.GetValue();
            GameManager._GMgr.ShowScreenErrorMessage(txt, 2.0f);
            return;
        }

        if (nowLv == maxLvNow)
        {
            string name = UI_Manager.getInstance().Get_BuildingInfo_BuildingName((int)mBuilding.BuildingTypeCode);
            string hint = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(2049).content.GetValue();
            string msg  = string.Format(hint, name);

            GameManager._GMgr.ShowScreenErrorMessage(msg, 2.0f); // %1需先升級以解鎖升級權限
            return;
        }

        // 按下去的時候是否已經不能升級
        if (false == canUse)
        {
            string text = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(2047).content.GetValue();
            GameManager._GMgr.ShowScreenErrorMessage(text, 2.0f);
            return;
        }
        else
        {
            int unitId       = mUnitIds[index];
            int curLv        = mUnitLvs[index];

            // Sends the cached level of the unit at this index.
            mBuilding.Upgrade_Unit_Tech((UInt16)unitId, (Byte)curLv);
        }
    }

    public int GetUnitIndexById(int id)
    {
        // Searches the cached ids, so it returns -1 until SetTechList has run or when the id is
        // absent; with duplicate ids the first index wins.
        for (int i = 0; i < mUnitIds.Length; ++i)
        {
            if (mUnitIds[i] == id)
                return i;
        }

        return -1;
    }

    #endregion

    #region 接收新手教學訊息

    /// <summary>
    /// Success callback for a unit upgrade: rebuilds the list and panels first, then starts the
    /// effect coroutine by its string name.
    /// </summary>
    void OnUpgradeUnitTechOK()
    {
        // 刷新畫面
        RefreshUI();

        // 播放特效
        StartCoroutine("PlayUnitLvUpEfx");
    }

    /// <summary>
    /// Success callback for a skill upgrade: same rebuild, followed by a single skill effect
    /// instead of the coroutine.
    /// </summary>
    void OnUpgradeUnitSkillOK()
    {
        // 刷新畫面
        RefreshUI();

        // 播放特效
        UIEfxManager.getInstance().ShowTrainSkillUp();
    }

    /// <summary>
    /// Rebuilds the cached arrays and the list, then reselects the same index so the panels show
    /// the new levels.
    /// </summary>
    void RefreshUI()
    {
        // 重新設定data
        SetTechList();
        SetSelectedTech(mIndexSelected);
    }

    /// <summary>
    /// Casting both sides to object forces a reference comparison, so only the building this window
    /// was given triggers a rebuild.
    /// </summary>
    void OnResearchBuildingUpgrade(BaseTechBuilding building)
    {
        // 目前是否為在顯示的這個分類
        if ((object)building == (object)mBuilding)
        {
            // 重新設定data
            SetTechList();
            SetSelectedTech(mIndexSelected);
        }
    }

    IEnumerator PlayUnitLvUpEfx()
    {
        // Plays seven effects, indexes 0 through 6, one every 0.1 seconds, so the last starts
        // about 0.6 seconds after the first.
        int tPlayUnitLvUpIndex = 0;
        var efxMgr = UIEfxManager.getInstance();

        while (tPlayUnitLvUpIndex < 7)
        { 
            efxMgr.ShowTrainUpExf(tPlayUnitLvUpIndex);
            tPlayUnitLvUpIndex++;

            yield return new WaitForSeconds(0.1f);
        }
    }
    #endregion
}
