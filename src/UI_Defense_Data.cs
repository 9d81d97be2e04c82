/*
 * Drives the defence deployment screen. When shown, it either fills the soldier, tower, trap and
 * hero card lists from the player's available units and heroes, or, for a non-owner viewer, lays
 * out a read-only check mode. Almost every public method forwards to one of three helpers,
 * Update_Button, Update_Population and Update_UnitList, which hold the actual widgets. Buttons are
 * wired by target object, method name and an int argument. Clicks either reach the listener object
 * passed in Parameter (save, clear, random layout, exit, unit and hero choice) or come back to
 * this object's private handlers such as SwitchUnitType and ShowUnitInfo. Parameter must be set
 * before ShowImp runs, and three index maps filled while building the lists turn a server unit
 * index back into its card slot when counts change.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

public class UI_Defense_Data : UI_Base_Data 
{
    /// <summary>
    /// Bundles the values the Parameter setter copies into this screen: who is viewing, the object
    /// that receives button messages, the instance tool, and which defence mode is being edited.
    /// </summary>
    public class UI_Defense_Param
    {
        public SceneViewerType viewType;
        public GameObject msgListener;
        public InstanceTool instanceToolMgr;
        public DEFENSE_TYPE defenseType;
        public UI_Defense_Param(SceneViewerType viewType,GameObject msgListener, InstanceTool instanceToolMgr,DEFENSE_TYPE type)
        {
            this.viewType = viewType; ;
            this.msgListener = msgListener;
            this.instanceToolMgr = instanceToolMgr;
            this.defenseType = type;
        }
    }

    /// <summary>
    /// Payload for SetSelectedUnitInfo; an id of 0 hides the unit info panel instead of showing it.
    /// </summary>
    public struct SelectUnitParam
    {
        public ushort id;
        public byte level;
        public static SelectUnitParam Create(ushort id,byte level)
        {
            SelectUnitParam par =  new SelectUnitParam();
            par.id = id;
            par.level = level;
            return par;
        }
    }

    /// <summary>
    /// Payload for ChangeHeroIsInUse. heroIndex is the hero's unit index, which is looked up to
    /// find its card position, and isInUse marks that card as placed in the defence.
    /// </summary>
    public struct ChangeHeroInUseParam
    {
        public bool isInUse;
        public ushort heroIndex;
        public static ChangeHeroInUseParam Create(bool inUse, ushort heroIndex)
        {
            ChangeHeroInUseParam par = new ChangeHeroInUseParam();
            par.isInUse = inUse;
            par.heroIndex = heroIndex;
            return par;
        }
    }

    /// <summary>
    /// Current and maximum counts passed to ChangeUnitPop or ChangeHeroPop, which hand them
    /// unchanged to the population display.
    /// </summary>
    public struct PopulationLimitPar
    {
        public int currNum;
        public int maxNum;
        public static PopulationLimitPar Create(int currNum, int maxNum)
        {
            PopulationLimitPar par = new PopulationLimitPar();
            par.currNum = currNum;
            par.maxNum = maxNum;
            return par;
        }
    }

    /// <summary>
    /// Payload for ChangeDefUnitLeftCount. unitType picks the tower, trap or soldier list, and
    /// unitIndex is matched against that list's index map to find the card whose remaining count
    /// becomes leftCount.
    /// </summary>
    public struct ChangeDefUnitCountPar
    {
        public ushort unitIndex;
        public int leftCount;
        public UnitsType_Enum unitType;
        public static ChangeDefUnitCountPar Create(ushort unitIndex, int leftCount,UnitsType_Enum unitType)
        {
            ChangeDefUnitCountPar par = new ChangeDefUnitCountPar();
            par.unitIndex = unitIndex;
            par.leftCount = leftCount;
            par.unitType = unitType;
            return par;
        }
    }

    /// <summary>
    /// Because DT_DEF is given the value of DT_PVP, the two names compare equal, so every DT_PVP
    /// check in this class also covers DT_DEF.
    /// </summary>
    public enum DEFENSE_TYPE
    {
        DT_PVP,
        DT_ARENA,
        /// <summary>
        /// The name GameDefence gives the homeland (PvP) defence.
        /// </summary>
        DT_DEF = DT_PVP
    }

    /// <summary>
    /// Initial lengths of the slot-to-unit maps below: 50 for soldiers and 15 each for towers and
    /// traps.
    /// </summary>
    const int UNIT_CONFIG_MAX_LEN_UNIT = 50;
    const int UNIT_CONFIG_MAX_LEN_DEFAULT = 15;
 

    /// <summary>
    /// Every forwarding method dereferences these helpers without a null check, so all three must
    /// be assigned before the screen is shown.
    /// </summary>
    public UI_Defense_Update_Population Update_Population = null;
    public UI_Defense_Update_Button     Update_Button = null;
    public UI_Defense_Update_UnitList   Update_UnitList = null;

    #region 属性，事件

    #region 属性
    /// <summary>
    /// Set only by the Parameter setter. Owner selects the editable deploy layout in ShowImp and
    /// anything else selects the read-only spy layout; ShowUnitInfo also branches on it.
    /// </summary>
    private SceneViewerType viewType;
    /// <summary>
    /// Decides whether tower and trap tabs may appear (DT_PVP) or are always hidden (DT_ARENA), and
    /// whether the defence tutorial can start.
    /// </summary>
    private DEFENSE_TYPE mDefenseType;

    /// <summary>
    /// Receiver of the named messages wired to the save, clear, random, exit and card buttons; when
    /// null, SendMsgToDefence does nothing.
    /// </summary>
    GameObject mMsgListner;

    /// <summary>
    /// Server indexes of the units the owner may deploy, fetched in ShowImp for the owner only;
    /// left null for other viewers, whose layout never reads it.
    /// </summary>
    List<ushort> mAvailableUnits = null;

    private InstanceTool InstanceToolMgr;
    /// <summary>
    /// Tab currently shown. It is reset to None in SetupDefenceCommonUI, so the next SwitchUnitType
    /// always redraws the page even if it picks the same tab as before.
    /// </summary>
    private UI_Type_DefensePage mLastPage;

    /// <summary>
    /// Slot-to-server-index maps: entry i holds the unit shown in card slot i of that list, and
    /// slots never filled stay 0. Example: available units [tower 12, trap 30, tower 17] give
    /// defenceIndexMap {12, 17, 0, ...} and trapIndexMap {30, 0, ...}.
    /// </summary>
    ushort[] soldierIndexMap = new ushort[UNIT_CONFIG_MAX_LEN_UNIT];
    ushort[] trapIndexMap = new ushort[UNIT_CONFIG_MAX_LEN_DEFAULT];
    ushort[] defenceIndexMap = new ushort[UNIT_CONFIG_MAX_LEN_DEFAULT];

    #endregion


    #endregion

    #region 事件中转

    #region UI_Defense_Manager_Update_Button
    /// <summary>
    /// 设置 按钮切换 显示隐藏
    /// 重新显示时，会重新播一次动画
    /// 默认为false
    /// </summary>
    /// <param name="isDisplay"></param>
    public void SetButton_Display_SwitchButton(bool isDisplay)
    {
        // Like the other public setters in this region and the ones below, this only forwards to a
        // helper; visibility state and the replayed animation live in Update_Button.
        Update_Button.SetButton_Display_SwitchButton(isDisplay);
    }

    /// <summary>
    /// 设置 功能按键 显示隐藏
    /// 重新显示时，会重新播一次动画
    /// 默认为false
    /// </summary>
    /// <param name="isDisplay"></param>
    public void SetButton_Display_FunButton(bool isDisplay)
    {
        Update_Button.SetButton_Display_FunButton(isDisplay);
    }
    #endregion

    #region  UI_Defense_Manager_Update_UnitList
    /// <summary>
    /// 设置 单位面板 显示更新
    /// </summary>
    /// <param name="isDisplay"></param>
    public void SetUnitSlot_Display(bool isDisplay)
    {
        // Hides or shows the whole card slot panel; the spy layout and Set_To_ViewsMode both turn
        // it off.
        Update_UnitList.SetUnitSlot_Display(isDisplay);
    }

    /// <summary>
    /// 设置 士兵剩余数量
    /// </summary>
    /// <param name="index"></param>
    /// <param name="count"></param>
    public void SetSoldierCount(int index, int count)
    {
        // index is the card slot, not the server index; ChangeDefUnitLeftCount converts with
        // GetUIListIndexByUnitIndex before calling these count setters.
        Update_UnitList.SetSoldierCount(index, count);
    }


    /// <summary>
    /// 设置 防御塔剩余数量 
    /// </summary>
    /// <param name="index"></param>
    /// <param name="count"></param>
    public void SetDefenceCount(int index, int count)
    {
        Update_UnitList.SetDefenceCount(index, count);
    }


    /// <summary>
    /// 设置 陷进剩余数量
    /// </summary>
    /// <param name="index"></param>
    /// <param name="count"></param>
    public void SetTrapCount(int index, int count)
    {
        Update_UnitList.SetTrapCount(index, count);
    }


    #region 士兵列表

    /// <summary>
    /// 设置 士兵面板数据
    /// </summary>
    /// <param name="index"></param>
    /// <param name="unit_id"></param>
    /// <param name="unit_level"></param>
    /// <param name="fun_target"></param>
    /// <param name="fun_name"></param>
    /// <param name="fun_par"></param>
    public void SetSoldierList_Data(int index, int unit_id, int unit_level, GameObject fun_target, string fun_name, int fun_par)
    {
        // Fills card slot index with a unit's id and level. A click calls method fun_name on
        // fun_target with fun_par, which RefreshDefendUnits sets to ChangeToUnit on the listener
        // with the server index.
        Update_UnitList.SetSoldierList_Data(index, unit_id, unit_level, fun_target, fun_name, fun_par);
    }

    public void SetSoldierLableCount_Enable(bool enabled)
    {
        Update_UnitList.SetSoldierLabelCount_Enable(enabled);
    }

    //防御塔默认没有数量 切换的时候隐藏他  选择的时候显示数量

    /// <summary>
    /// 设置 士兵面板 复原
    /// </summary>
    public void SetSoldierList_Reset()
    {
        // Clears the soldier cards; SetupDefenceCommonUI resets all four lists before either
        // layout fills or hides them.
        Update_UnitList.SetSoldierList_Reset();
    }


    public void SetSoldierList_isNew(int index, bool New)
    {
        Update_UnitList.SetSoldierList_isNew(index, New);
    }

    #endregion


    #region 防御塔列表

    /// <summary>
    /// 设置 防御塔面板数据
    /// </summary>
    /// <param name="index"></param>
    /// <param name="unit_id"></param>
    /// <param name="unit_level"></param>
    /// <param name="fun_target"></param>
    /// <param name="fun_name"></param>
    /// <param name="fun_par"></param>
    public void SetDenfenceList_Data(int index, int unit_id, int unit_level, GameObject fun_target, string fun_name, int fun_par)
    {
        // Same slot and callback contract as SetSoldierList_Data, for tower cards.
        Update_UnitList.SetDenfenceList_Data(index, unit_id, unit_level, fun_target, fun_name, fun_par);
    }

    public void SetDefenceLabelCount_Enable(bool enabled)
    {
        // ShowImp turns this off after setup, so tower counts start hidden in both layouts.
        this.Update_UnitList.SetDefenceLabelCount_Enable(enabled);
    }


    /// <summary>
    /// 设置 防御塔面板 复原
    /// </summary>
    public void SetDenfenceList_Reset()
    {
        Update_UnitList.SetDenfenceList_Reset();
    }


    public void SetDenfenceList_isNew(int index, bool New)
    {
        Update_UnitList.SetDenfenceList_isNew(index, New);
    }
    #endregion



    #region 陷阱列表

    /// <summary>
    /// 设置 陷阱面板数据
    /// </summary>
    /// <param name="index"></param>
    /// <param name="unit_id"></param>
    /// <param name="unit_level"></param>
    /// <param name="fun_target"></param>
    /// <param name="fun_name"></param>
    /// <param name="fun_par"></param>
    public void SetTrapList_Data(int index, int unit_id, int unit_level, GameObject fun_target, string fun_name, int fun_par)
    {
        // Same slot and callback contract as SetSoldierList_Data, for trap cards.
        Update_UnitList.SetTrapList_Data(index, unit_id, unit_level, fun_target, fun_name, fun_par);
    }


    public void SetTrapLableCount_Enable(bool enabled)
    {
        // Also turned off at the end of ShowImp, matching the tower count label.
        this.Update_UnitList.SetTrapLabelCount_Enable(enabled);
    }


    /// <summary>
    /// 设置 陷进面板 复原
    /// </summary>
    public void SetTrapList_Reset()
    {
        Update_UnitList.SetTrapList_Reset();
    }

    public void SetTrapList_isNew(int index, bool New)
    {
        Update_UnitList.SetTrapList_isNew(index, New);
    }
    #endregion

    #region 将领列表

    /// <summary>
    /// 设置 将领 数据
    /// </summary>
    /// <param name="index"></param>
    /// <param name="unit_id"></param>
    /// <param name="unit_level"></param>
    /// <param name="fun_target"></param>
    /// <param name="fun_name"></param>
    /// <param name="fun_par"></param>
    public void SetHeroList_Data(int index, int unit_id, int unit_level, ItemQualityEnum quality, byte starLv, GameObject fun_target, string fun_name, int fun_par)
    {
        // Hero cards also carry quality and star level; RefreshDefendUnits and ChangeHeroIsInUse
        // both derive quality as evolve stage minus one.
        Update_UnitList.SetHeroList_Data(index, unit_id, unit_level, quality, starLv, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// 设置 将领面板 复原
    /// </summary>
    public void SetHeroList_Reset()
    {
        Update_UnitList.SetHeroList_Reset();
    }

    public void SetHeroList_isNew(int index, bool New)
    {
        Update_UnitList.SetHeroList_isNew(index, New);
    }

    public void SetHeroList_isUse(int index, bool isUse)
    {
        // Marks a hero card as placed in the defence; RefreshDefendUnits starts every card as not
        // in use.
        Update_UnitList.SetHeroList_isUse(index, isUse);
    }
    #endregion

    #endregion

    #region  UI_Defense_Manager_Update_Population
    /// <summary>
    /// 设置 士兵数量 || 防御数量 || 陷阱数量
    /// present:当前数量；
    /// max：最大数量；
    /// </summary>
    /// <param name="present"></param>
    /// <param name="max"></param>
    public void SetPopulation_Unit(int present,int max)
    {
        // present and max are shown as given; ChangeUnitPop feeds this from a PopulationLimitPar.
        Update_Population.SetPopulation_Unit(present, max);
    }


    public void SetPopulation_Unit_PlayFullAnime()
    {
        Update_Population.SetPopulation_Unit_PlayFullAnime();
    }


    public void SetPopulation_Unit_Display(bool isDisplay)
    {
        Update_Population.SetPopulation_Unit_Display(isDisplay);
    }

    /// <summary>
    /// 设置 将领数量 
    /// present:当前数量；
    /// max：最大数量；
    /// </summary>
    /// <param name="present"></param>
    /// <param name="max"></param>
    public void SetPopulation_Hero(int present, int max)
    {
        // Hero counterpart of SetPopulation_Unit, fed by ChangeHeroPop.
        Update_Population.SetPopulation_Hero(present, max);
    }


    //显示效果，播放备注
    public void SetPopulation_Hero_PlayFullAnime()
    {
        Update_Population.SetPopulation_Hero_PlayFullAnime();
    }


    public void SetPopulation_Hero_Display(bool isDisplay)
    {
        Update_Population.SetPopulation_Hero_Display(isDisplay);
    }
    #endregion

    #region UI_Defense_Manager_Update_Button

    /// <summary>
    /// 设置 摄像机按钮
    /// </summary>
    /// <param name="fun_target"></param>
    /// <param name="fun_name"></param>
    /// <param name="fun_par"></param>
    public void SetButton_Camera(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Button.SetButton_Camera(fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// 设置 保存按钮
    /// </summary>
    /// <param name="fun_target"></param>
    /// <param name="fun_name"></param>
    /// <param name="fun_par"></param>
    public void SetButton_Save(GameObject fun_target, string fun_name, int fun_par)
    {
        // SetSaveButtonIsEnable rewires this callback together with the enabled state, so the
        // button's target and method name change along with it.
        Update_Button.SetButton_Save(fun_target, fun_name, fun_par);
    }

    public void SetButton_Save_isEnabled(bool isEnabled)
    {
        Update_Button.SetButton_Save_isEnabled(isEnabled);
    }

    /// <summary>
    /// 设置 取消按钮
    /// </summary>
    /// <param name="fun_target"></param>
    /// <param name="fun_name"></param>
    /// <param name="fun_par"></param>
    public void SetButton_Exit(GameObject fun_target, string fun_name, int fun_par)
    {
        // SetupDefenceCommonUI wires this to Try2GoMain on the listener; SetExitButtonIsEnable
        // switches between that name and an empty one.
        Update_Button.SetButton_Exit(fun_target, fun_name, fun_par);
    }

    public void SetButton_Exit_isEnabled(bool isEnabled)
    {
        Update_Button.SetButton_Exit_isEnabled(isEnabled);
    }


    /// <summary>
    /// 设置 清空按钮
    /// </summary>
    /// <param name="fun_target"></param>
    /// <param name="fun_name"></param>
    /// <param name="fun_par"></param>
    public void SetButton_Clear(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Button.SetButton_Clear(fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// 设置为观察模式
    /// </summary>
    public void SetToCheckMode()
    {
        // Switches the buttons into the read-only layout used by SetupDefenceUiForSpy.
        Update_Button.SetToCheckMode();
    }

    /// <summary>
    /// 切换按键状态 内 (状态关连~{SwitchButtonState_Outside})
    /// </summary>
    public void SwitchButtonState_Inside()
    {
        // Paired with SwitchButtonState_Outside; the helper keeps the shared state and this
        // wrapper only forwards.
        Update_Button.SwitchButtonState_Inside();
    }
    /// <summary>
    /// 切换按键状态 外 (状态关连~{SwitchButtonState_Inside) 
    /// </summary>
    public void SwitchButtonState_Outside()
    {
        Update_Button.SwitchButtonState_Outside();
    }

    /// <summary>
    /// 随机摆阵按键
    /// </summary>
    /// <param name="fun_target"></param>
    /// <param name="fun_name"></param>
    /// <param name="fun_par"></param>
    public void SetButton_RandomSeting(GameObject fun_target, string fun_name, int fun_par)
    {
        // The deploy setup wires this to TryCreateDefenceRandomly on the listener.
        Update_Button.SetButton_RandomSeting(fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// 随机摆阵按键 显示隐藏
    /// </summary>
    /// <param name="isDisplay"></param>
    public void SetButton_RandomSeting_Display(bool isDisplay)
    {
        Update_Button.SetButton_RandomSeting_Display(isDisplay);
    }

    public GameObject GetButtonRandom_Position()
    {
        // Returns the helper's object for the random layout button, for callers that need where it
        // sits.
        return Update_Button.GetButtonRandom_Position();
    }

    public GameObject GetButtonSave_Obj()
    {
        return Update_Button.GetButtonSave_Obj();
    }
    public GameObject GetButton_Defence_OutsideButton_Obj()
    {
        return Update_Button.GetButton_Defence_OutsideButton_Obj();
    }
    public Camera GetCam()
    {
        return Update_Button.GetCam();
    }
    /// <summary>
    /// 切换 将领卡牌按钮
    /// </summary>
    /// <param name="fun_target"></param>
    /// <param name="fun_name"></param>
    /// <param name="fun_par"></param>
    public void SetButton_Switch_Hero(GameObject fun_target, string fun_name, int fun_par)
    {
        // RefreshDefendUnits wires all four tab buttons back to this object's SwitchUnitType,
        // passing the tab's enum value as the int argument.
        Update_Button.SetButton_Switch_Hero(fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// 切换 将领卡牌按钮 显示隐藏
    /// </summary>
    /// <param name="isDisplay"></param>
    public void SetButton_Switch_Hero_Display(bool isDisplay)
    {
        // Shown only when at least one hero card was filled; the spy layout hides it.
        Update_Button.SetButton_Switch_Hero_Display(isDisplay);
    }
    public GameObject GetButtonHero_Obj()
    {
        return Update_Button.GetButtonHero_Obj();
    }
    public Camera GetMainCam()
    {
        return Update_Button.GetMainCam();
    }

    public void SetButton_Switch_Hero_New(bool isNew)
    {
        Update_Button.SetButton_Switch_Hero_New(isNew);
    }

    /// <summary>
    /// 切换 士兵卡牌按钮 
    /// </summary>
    /// <param name="fun_target"></param>
    /// <param name="fun_name"></param>
    /// <param name="fun_par"></param>
    public void SetButton_Switch_Soldier(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Button.SetButton_Switch_Soldier(fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// 切换 士兵卡牌按钮 显示隐藏
    /// </summary>
    /// <param name="isDisplay"></param>
    public void SetButton_Switch_Soldier_Display(bool isDisplay)
    {
        Update_Button.SetButton_Switch_Soldier_Display(isDisplay);
    }

    public void SetButton_Switch_Soldier_New(bool isNew)
    {
        Update_Button.SetButton_Switch_Soldier_New(isNew);
    }

    /// <summary>
    /// 切换 防御塔卡牌按钮 
    /// </summary>
    /// <param name="fun_target"></param>
    /// <param name="fun_name"></param>
    /// <param name="fun_par"></param>
    public void SetButton_Switch_Denfence(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Button.SetButton_Switch_Denfence(fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// 切换 防御塔卡牌按钮 显示隐藏
    /// </summary>
    /// <param name="isDisplay"></param>
    public void SetButton_Switch_Denfence_Display(bool isDisplay)
    {
        // In arena mode RefreshDefendUnits keeps this hidden no matter how many towers exist.
        Update_Button.SetButton_Switch_Denfence_Display(isDisplay);
    }

    public void SetButton_Switch_Denfence_New(bool isNew)
    {
        Update_Button.SetButton_Switch_Denfence_New(isNew);
    }

    /// <summary>
    /// 切换 陷阱卡牌按钮 
    /// </summary>
    /// <param name="fun_target"></param>
    /// <param name="fun_name"></param>
    /// <param name="fun_par"></param>
    public void SetButton_Switch_Trap(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Button.SetButton_Switch_Trap(fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// 切换 陷阱卡牌按钮 显示隐藏
    /// </summary>
    /// <param name="isDisplay"></param>
    public void SetButton_Switch_Trap_Display(bool isDisplay)
    {
        Update_Button.SetButton_Switch_Trap_Display(isDisplay);
    }

    public void SetButton_Switch_Trap_New(bool isNew)
    {
        Update_Button.SetButton_Switch_Trap_New(isNew);
    }

    /// <summary>
    /// 切换 内城外城按键
    /// </summary>
    /// <param name="fun_target"></param>
    /// <param name="fun_name"></param>
    /// <param name="fun_par"></param>
    public void SetButton_Inside(GameObject fun_target, string fun_name, int fun_par)
    {
        // Both setup paths hide the inside and outside buttons, and neither wires their callbacks
        // in this class.
        Update_Button.SetButton_Inside(fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// 切换 内城外城按键 显示隐藏
    /// 重新显示时，会重新播一次动画
    /// 默认为false
    /// </summary>
    /// <param name="isDisplay"></param>
    public void SetButton_Inside_Display(bool isDisplay)
    {
        Update_Button.SetButton_Inside_Display(isDisplay);
    }


    /// <summary>
    /// 切换 内城外城按键
    /// </summary>
    /// <param name="fun_target"></param>
    /// <param name="fun_name"></param>
    /// <param name="fun_par"></param>
    public void SetButton_Outside(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Button.SetButton_Outside(fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// 切换 内城外城按键 显示隐藏
    /// 重新显示时，会重新播一次动画
    /// 默认为false
    /// </summary>
    /// <param name="isDisplay"></param>
    public void SetButton_Outside_Display(bool isDisplay)
    {
        Update_Button.SetButton_Outside_Display(isDisplay);
    }


    #region ButtonInfo

    /// <summary>
    /// ButtonInfo 显示
    /// </summary>
    public void ButtonInfo_Active(bool active)
    {
        // Shows or hides the selected-unit info panel driven by SetSelectedUnitInfo.
        Update_Button.ButtonInfo_Active(active);
    }
    public void SetButtonInfo_UnitName(int UnitId, int Level)
    {
        // Labels the info panel from the unit id and level.
        Update_Button.SetButtonInfo_UnitName(UnitId, Level);
    }

    public void SetButtonInfo_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        // SetSelectedUnitInfo points this at ShowUnitInfo on this object, passing the unit id.
        Update_Button.SetButtonInfo_Button(fun_target, fun_name, fun_par);
    }
    #endregion
    #endregion

    #region UI_Defense_Manager_Update_UnitList

    /// <summary>
    /// 切换 卡牌列表
    /// </summary>
    /// <param name="Type"></param>
    public void SetPage_SwitchTo(UI_Type_DefensePage Type)
    {
        // Shows exactly one of the four card lists and hides the other three; any other value,
        // such as None, changes nothing.
        switch(Type)
        {
            case UI_Type_DefensePage.HeroList:
                Update_UnitList.SetHeroListDisplay();
                Update_UnitList.SetTrapListDisappear();
                Update_UnitList.SetDenfenceListDisappear();
                Update_UnitList.SetSoldierListDisappear();
                break;
            case UI_Type_DefensePage.SoldierList:
                Update_UnitList.SetSoldierListDisplay();
                Update_UnitList.SetHeroListDisappear();
                Update_UnitList.SetTrapListDisappear();
                Update_UnitList.SetDenfenceListDisappear();
                break;
            case UI_Type_DefensePage.DenfenceList:
                Update_UnitList.SetSoldierListDisappear();
                Update_UnitList.SetHeroListDisappear();
                Update_UnitList.SetTrapListDisappear();
                Update_UnitList.SetDenfenceListDisplay();
                break;
            case UI_Type_DefensePage.TrapList:
                Update_UnitList.SetSoldierListDisappear();
                Update_UnitList.SetHeroListDisappear();
                Update_UnitList.SetTrapListDisplay();
                Update_UnitList.SetDenfenceListDisappear();
                break;
        }
    }
    #endregion

    #region UI_Defense_Manager_Update_UnitList


    public void Clear_SoldierList_NewMark()
    {
        // Clears the new-item marks on all soldier cards at once, unlike SetSoldierList_isNew,
        // which sets one slot.
        Update_UnitList.Clear_SoldierList_NewMark();
    }

    public void Clear_DenfenceList_NewMark()
    {
        Update_UnitList.Clear_DenfenceList_NewMark();
    }

    public void Clear_TrapList_NewMark()
    {
        Update_UnitList.Clear_TrapList_NewMark();
    }

    public void Clear_HeroList_NewMark()
    {
        Update_UnitList.Clear_HeroList_NewMark();
    }

    /// <summary>
    /// 外面部队的 数值，部队指定播报和锁定
    /// </summary>
    /// <param name="index"></param>
    public GameObject GetDefenseSceneHeroIcon_Obj(int index)
    {
        // Returns the hero icon object at index from the unit list helper; UI_Defense_Manager
        // exposes this as a static lookup.
        return Update_UnitList.GetDefenseSceneHeroIcon_Obj(index);
    }

    public Camera GetUnitListCam()
    {
        return Update_UnitList.GetUnitListCam();
    }

    public void Set_To_ViewsMode()
    {
        // Hides save, clear, the population counters and the card panel, and leaves exit and the
        // other buttons as they are.
        this.Update_Button.SetButton_Save_Display(false);
        this.Update_Button.SetButton_Clear_Display(false);
        this.Update_Population.SetPopulation_isDisplay(false);
        this.Update_UnitList.SetUnitSlot_Display(false);
    }
    #endregion

    public void Display()
    {
        // Activates only when inactive, so repeated calls change nothing.
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
    }

    public void Disappear()
    {
        // Destroys the object instead of deactivating it, so unlike Close, this instance cannot be
        // shown again.
        Destroy(gameObject);
    }


    public void Open()
    {
        // Same as Display; ShowImp calls this one.
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
    }
    public void Close()
    {
        // Deactivates without destroying; HideImp uses this so the screen can be shown again.
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
    }
    #endregion

    #region 信息发送
    public override object Parameter
    {
        set 
        {
            // Copies the four fields into the screen. The value is expected to be a
            // UI_Defense_Param, and ShowImp and the setup paths read what is stored here.
            UI_Defense_Param par = value as UI_Defense_Param;
            viewType = par.viewType;
            mMsgListner = par.msgListener;
            InstanceToolMgr = par.instanceToolMgr;
            mDefenseType = par.defenseType;
        }
    }

    private void SendMsgToDefence(string funtion, object param = null)
    {
        if (mMsgListner != null)
        {
            // DontRequireReceiver means a listener without a method of that name is skipped
            // instead of logging an error.
            mMsgListner.SendMessage(funtion, param, SendMessageOptions.DontRequireReceiver);
        }
    }
    #endregion

    #region UI_Base_Data override
    public override void Initialize()
    {
    }


    protected override void ShowImp()
    {
        // Opens the object before the layout is built, then picks the layout from viewType.
        this.Open();

        if (viewType == SceneViewerType.Owner)
        {
            // RefreshDefendUnits iterates this list, so it must be fetched before
            // SetupDefenceUiForDeploy.
            mAvailableUnits = GameManager.UserInfoMgr.GetAllAvailableDefendUnits();
            SetupDefenceUiForDeploy();
            // The defence tutorial starts only for the owner in PvP mode while tutorial
            // achievement 515 is unfinished.
            if (mDefenseType == DEFENSE_TYPE.DT_PVP && !AchievementController.GetInstance().IsTutorialAchievementFinished(515))
                new DefenseGuide().Start();
        }
        else
        {
            // Other viewers get no unit list; the spy layout never fills cards.
            mAvailableUnits = null;
            SetupDefenceUiForSpy();
        }
        // Runs after either layout, so tower and trap count labels start hidden in both.
        this.SetTrapLableCount_Enable(false);
        this.SetDefenceLabelCount_Enable(false);

        // Clears touch tips when the quest guider has queued actions; the deploy path makes the
        // same check.
        if (FenreBex.QuestGuider.getInstance().GetAcionQueue() > 0)
            UITouchTipsManager.getInstance ().Clear_All_Tips ();

        // Matched by a false send of the same event in HideImp.
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ARENAMATCH_DEFENCE_BUTTON, true);
    }

	private void SetupDefenceUiForDeploy()
	{
		// The common reset comes first, so the lists are empty and mLastPage is None before
		// RefreshDefendUnits fills cards and picks the soldier tab.
		this.SetupDefenceCommonUI();
		this.RefreshDefendUnits();

		// Save starts disabled; SetSaveButtonIsEnable turns it on and rewires it when the army
		// changes.
		this.SetButton_Save(mMsgListner, "GameDefenceSave", 0);
		this.SetButton_Save_isEnabled(false);
		this.SetButton_Clear(mMsgListner, "TryClearCurrentDefence", 0);
		this.SetButton_RandomSeting(mMsgListner, "TryCreateDefenceRandomly", 0);
		
		this.SetButton_Inside_Display(false);
		this.SetButton_Outside_Display(false);

		if (FenreBex.QuestGuider.getInstance().GetAcionQueue() > 0)
			UITouchTipsManager.getInstance().Clear_All_Tips();
		// Announces that the deploy army chooser is shown.
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEDEFENDARMY, true);
	}

    private void SetupDefenceUiForSpy()
    {
        this.SetupDefenceCommonUI();

        // Read-only layout: check mode with no card panel and no tab buttons, so nothing can be
        // deployed.
        this.SetToCheckMode();
        this.SetUnitSlot_Display(false);
        this.SetButton_Switch_Denfence_Display(false);
        this.SetButton_Switch_Soldier_Display(false);
        this.SetButton_Switch_Hero_Display(false);
        this.SetButton_Switch_Trap_Display(false);

        this.SetButton_Inside_Display(false);
        this.SetButton_Outside_Display(false);
    }


    private void SetupDefenceCommonUI()
    {
        // Clears all four lists and forgets the last tab, so both layouts start from the same
        // empty state.
        this.SetDenfenceList_Reset();
        this.SetSoldierList_Reset();
        this.SetHeroList_Reset();
        this.SetTrapList_Reset();

        mLastPage = UI_Type_DefensePage.None;

        this.SetButton_Exit(mMsgListner, "Try2GoMain", 0);
        // The unit info panel stays hidden until SetSelectedUnitInfo receives a nonzero id.
        this.ButtonInfo_Active(false);
    }

    private void RefreshDefendUnits()
    {
        UserInfoManager userIfoMgr = GameManager.UserInfoMgr;

        // Tab buttons call back into this object's SwitchUnitType with the page value; for
        // example, clicking the trap tab calls SwitchUnitType(TrapList).
        this.SetButton_Switch_Hero(this.gameObject, "SwitchUnitType", (int)UI_Type_DefensePage.HeroList);
        this.SetButton_Switch_Trap(this.gameObject, "SwitchUnitType", (int)UI_Type_DefensePage.TrapList);
        this.SetButton_Switch_Soldier(this.gameObject, "SwitchUnitType", (int)UI_Type_DefensePage.SoldierList);
        this.SetButton_Switch_Denfence(this.gameObject, "SwitchUnitType", (int)UI_Type_DefensePage.DenfenceList);

        // Each list has its own counter, so a unit's slot is its position among units of the same
        // category, not among all units.
        int soldierIndex = 0;
        int defenceIndex = 0;
        int trapIndex = 0;

        UnitBaseInfo_Reader baseReader = UnitBaseInfo_Reader.getInstance();
        UnitExclusiveInfo_Reader exReader = UnitExclusiveInfo_Reader.getInstance();

        // Example: [tower 12, soldier 40, tower 17] fills tower slots 0 and 1 and soldier slot 0,
        // leaving defenceIndex 2, soldierIndex 1 and trapIndex 0.
        foreach (ushort serverIndex in mAvailableUnits)
        {
            #region workaround for empty unit
            // Index 5005 is skipped before any lookup, so it takes no slot and no map entry.
            if (serverIndex == 5005) continue;
            #endregion

            UnitBaseInfo baseInfo = baseReader.getInfo(serverIndex);
            UnitExclusiveInfo exInfo = exReader.getInfo(serverIndex);

            // GetDefType sorts the unit type into Tower, Trap or another category; anything that
            // is not Tower or Trap goes to the soldier list.
            UnitsType_Enum unitType = (UnitsType_Enum)baseInfo.unitType.GetValue();
            int unitLevel = 0;

            unitLevel = userIfoMgr.GetMyUnitLevel(serverIndex);

            UnitBaseInfo_Reader.DefUnitType catEnum = UnitBaseInfo_Reader.GetDefType(unitType);

            if (catEnum == UnitBaseInfo_Reader.DefUnitType.Tower)
            {
                this.SetDenfenceList_Data(defenceIndex, serverIndex, unitLevel, mMsgListner, "ChangeToUnit", serverIndex);
                // The index map records which server index sits in each UI slot so later count
                // updates can find the slot. The tower and trap maps grow when more units arrive
                // than they currently hold.
                if (defenceIndex >= defenceIndexMap.Length)
                    System.Array.Resize(ref defenceIndexMap, defenceIndex + 1);
                defenceIndexMap[defenceIndex] = serverIndex;
                defenceIndex++;
            }
            else if (catEnum == UnitBaseInfo_Reader.DefUnitType.Trap)
            {
                this.SetTrapList_Data(trapIndex, serverIndex, unitLevel, mMsgListner, "ChangeToUnit", serverIndex);
                if (trapIndex >= trapIndexMap.Length)
                    System.Array.Resize(ref trapIndexMap, trapIndex + 1);
                trapIndexMap[trapIndex] = serverIndex;
                trapIndex++;
            }
            else
            {
                this.SetSoldierList_Data(soldierIndex, serverIndex, unitLevel, mMsgListner, "ChangeToUnit", serverIndex);
                soldierIndexMap[soldierIndex] = serverIndex;
                soldierIndex++;
            }

        }

        // A tab button appears only when its list received at least one card.
        SetButton_Switch_Soldier_Display(soldierIndex != 0);

        // Arena mode hides the tower and trap tabs even when such units exist; any other defence
        // type leaves them as they were.
        if (mDefenseType == DEFENSE_TYPE.DT_PVP)
        {
            SetButton_Switch_Denfence_Display(defenceIndex != 0);
            SetButton_Switch_Trap_Display(trapIndex != 0);
        }
        else if (mDefenseType == DEFENSE_TYPE.DT_ARENA)
        {
            SetButton_Switch_Denfence_Display(false);
            SetButton_Switch_Trap_Display(false);
        }

        // Opens the soldier tab; because mLastPage was reset to None, the page is always redrawn
        // here.
        SwitchUnitType(UI_Type_DefensePage.SoldierList);

        int heroSlotIndex = 0;
        int heroCount = userIfoMgr.getHeroCount();

        // Walks every hero position; a position whose lookup fails is skipped and uses no slot, so
        // the filled slots stay contiguous.
        for (int i = 0; i < heroCount; ++i)
        {
            HeroAllInfo heroInfo;
            if (userIfoMgr.getHeroAllInfoByPos(i, out heroInfo))
            {
                Hero heroMainInfo = heroInfo.serverHeroInfo;

                int unitIndex = heroMainInfo.unitIndex.GetValue();
                int heroLv = heroMainInfo.unitLevel.GetValue();
                byte heroStarLv = heroMainInfo.starLevel.GetValue();
                // Quality is the evolve stage minus one; for example, stage 3 becomes quality
                // value 2.
                byte heroQuality = (byte)(heroInfo.exInfo.evolveStage.GetValue() - 1);

                this.SetHeroList_Data(heroSlotIndex, unitIndex, heroLv, (ItemQualityEnum)heroQuality, heroStarLv, mMsgListner, "ChangeToHero", unitIndex);
                // Every card starts as not in use; ChangeHeroIsInUse later marks placed heroes.
                this.SetHeroList_isUse(heroSlotIndex, false);

                ++heroSlotIndex;
            }
        }

        // The hero tab appears only when at least one hero card was filled.
        SetButton_Switch_Hero_Display(heroSlotIndex != 0);
    }

    /// <summary>
    /// 卡牌列表类型切换
    /// </summary>
    /// <param name="showPage"></param>
    private void SwitchUnitType(UI_Type_DefensePage showPage)
    {
        // Skips the redraw when the tab is unchanged, but the hero event below still fires on
        // every hero tab selection.
        if (mLastPage != showPage)
        {
            SetPage_SwitchTo(showPage);
            mLastPage = showPage;
        }

        if (showPage == UI_Type_DefensePage.HeroList)
            JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_DEFENSE_HERO_BUTTON, true);
    }

    /// <summary>
    /// 改变士兵lm配置 
    /// </summary>
    /// <param name="par"></param>
    private void ChangeUnitPop(PopulationLimitPar par)
    {
        // The single struct argument carries both numbers in one message parameter; the values
        // pass through unchanged.
        this.SetPopulation_Unit(par.currNum, par.maxNum);
    }

    /// <summary>
    /// 改变豪杰配置
    /// </summary>
    /// <param name="par"></param>
    private void ChangeHeroPop(PopulationLimitPar par)
    {
        // Hero counterpart of ChangeUnitPop.
        this.SetPopulation_Hero(par.currNum, par.maxNum);
    }

    /// <summary>
    /// 改变防御塔|陷阱的剩余量
    /// </summary>
    /// <param name="par"></param>
    private void ChangeDefUnitLeftCount(ChangeDefUnitCountPar par)
    {
        // The spy layout loads no unit lists (ShowImp), so there is no count to show.
        if (viewType != SceneViewerType.Owner)
            return;
        UnitBaseInfo_Reader baseReader = UnitBaseInfo_Reader.getInstance();

        // The unit type picks which map to search, and the found slot index goes to the matching
        // count setter.
        UnitBaseInfo_Reader.DefUnitType type = UnitBaseInfo_Reader.GetDefType(par.unitType);
        int uiListIndex = GetUIListIndexByUnitIndex(par.unitIndex, type);

        switch(type)
        {
            case UnitBaseInfo_Reader.DefUnitType.Tower:
                this.SetDefenceCount(uiListIndex, par.leftCount);
                break;
            case UnitBaseInfo_Reader.DefUnitType.Trap:
                this.SetTrapCount(uiListIndex, par.leftCount);
                break;
            case UnitBaseInfo_Reader.DefUnitType.Unit:
                this.SetSoldierCount(uiListIndex, par.leftCount);
                break;
        }
    }


    /// <summary>
    /// Searches the chosen map from slot 0 and returns the first slot holding unitIndex, or -1 when
    /// none does; for example, looking up 17 in {12, 17, 0, ...} returns 1.
    /// </summary>
    private int GetUIListIndexByUnitIndex(ushort unitIndex, UnitBaseInfo_Reader.DefUnitType defUnitType)
    {
        ushort[] indexArr = null;

        switch (defUnitType)
        {
            case UnitBaseInfo_Reader.DefUnitType.Tower:
                indexArr = defenceIndexMap;
                break;
            case UnitBaseInfo_Reader.DefUnitType.Trap:
                indexArr = trapIndexMap;
                break;
            case UnitBaseInfo_Reader.DefUnitType.Unit:
                indexArr = soldierIndexMap;
                break;
        }

        for (int i = 0; i != indexArr.Length; ++i)
        {
            if (indexArr[i] == unitIndex)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// 根据部队配置，设置保存按钮是否可用
    /// </summary>
    /// <param name="isArmyChanged"></param>
    public void SetSaveButtonIsEnable(bool isArmyChanged)
    {
        // When enabled, the button is wired to GameDefenceSave on the listener; when disabled, it
        // is pointed at this object with an empty method name, so a click reaches no save handler.
        if (isArmyChanged)
        {
            SetButton_Save_isEnabled(true);
            SetButton_Save(mMsgListner, "GameDefenceSave", 0);
        }
        else
        {
            SetButton_Save_isEnabled(false);
            SetButton_Save(this.gameObject, string.Empty, 0);
        }
    }


    /// <summary>
    /// 设置退出按钮
    /// </summary>
    /// <param name="enabled"></param>
    public void SetExitButtonIsEnable(bool enabled)
    {
        // When disabled, the button keeps the listener as its target but gets an empty method
        // name.
        if (enabled)
        {
            SetButton_Exit_isEnabled(true);
            SetButton_Exit(mMsgListner, "Try2GoMain", 0);
        }
        else
        {
            SetButton_Exit_isEnabled(false);
            SetButton_Exit(mMsgListner, string.Empty, 0);
        }

    }

    public void SetSelectedUnitInfo(SelectUnitParam par)
    {
        ushort id = par.id;
        byte level = par.level;
        // An id of 0 hides the info panel; any other id shows its name and level and wires the
        // info button to ShowUnitInfo(id).
        if (id > 0)
        {
            ButtonInfo_Active(true);
            this.SetButtonInfo_UnitName(id, level);
            this.SetButtonInfo_Button(this.gameObject, "ShowUnitInfo", id);
        }
        else
            ButtonInfo_Active(false);
    }

    private void ChangeHeroIsInUse(ChangeHeroInUseParam par)
    {
        #region 改变列表中位置关系

        bool isInDefence = par.isInUse;
        ushort heroIndex = par.heroIndex;

        HeroAllInfo info;
        // Looks the hero up by unit index; info.pos then serves as the card slot, matching the
        // position order in which RefreshDefendUnits fills cards.
        bool hasInfoBoolForLevel = GameManager.UserInfoMgr.getHeroAllInfoByUnitIndex(heroIndex, out info, false);
        ItemQualityEnum quality = (ItemQualityEnum)(info.exInfo.evolveStage.GetValue() - 1);

        byte starLv = info.serverHeroInfo.starLevel.GetValue();

        // A placed hero's card gets an empty method name, so clicking it calls nothing; a freed
        // hero's card calls ChangeToHero on the listener again.
        this.SetHeroList_Data(info.pos, heroIndex, info.serverHeroInfo.unitLevel.GetValue(), quality, starLv, mMsgListner, isInDefence?string.Empty:"ChangeToHero" ,heroIndex);
        this.SetHeroList_isUse(info.pos, isInDefence);

        // Matched by a false send in HideImp.
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_DEFENSE_HERO_LIST_BUTTON, true);

        #endregion
    }

    private void ShowUnitInfo(int id)
    {
        #region 显示单位详情信息

        UnitBaseInfo_Reader unitInfoReader = UnitBaseInfo_Reader.getInstance();
        UnitBaseInfo unitDepositInfo = unitInfoReader.getInfo(id);

        // Unknown ids return with nothing opened.
        if (unitDepositInfo == null)
        {
            return;
        }

        // 将领类型需要特殊处理出来
        if (unitDepositInfo.unitType.GetValue() == (int)UnitsType_Enum.UnitsType_Hero)
        {
            // 自己部队中的将领,特殊读取
            if (viewType == SceneViewerType.Owner)
            {
                // The owner's hero is looked up in the player's own hero data.
                HeroDetailInfoOpen((ushort)id, true);
            }
            // 玩家出征部队里的将领,更特殊一些
            else if (viewType == SceneViewerType.Viewer)
            {
                // Another player's heroes come from the defence hero list; every entry whose unit
                // index matches opens a detail view.
                foreach (HeroAllInfo heroInfo in GameManager.UserInfoMgr.DefenceHeroListWithAdditionInfo)
                {
                    if(heroInfo.serverHeroInfo.unitIndex.GetValue() == id)
                    {
                        HeroDetailInfoOpen(heroInfo,false);
                    }
                }
            }
            // Hero types stop here, so a viewType that is neither Owner nor Viewer opens nothing
            // for a hero.
            return;
        }

        // 非将领类型的直接显示单位信息
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_UnitInfo, id);
        #endregion
    }

    private void HeroDetailInfoOpen(ushort heroTypeID,  bool isOwned)
    {
        HeroAllInfo info;
        // Resolves the hero by unit index, then hands the result to the overload below.
        bool hasInfoBoolForLevel = GameManager.UserInfoMgr.getHeroAllInfoByUnitIndex(heroTypeID, out info, false);
        HeroDetailInfoOpen(info, isOwned);
    }

    private void HeroDetailInfoOpen(HeroAllInfo allInfo, bool isOwned)
    {
        // Wraps the hero data and ownership flag for the hero info screen pushed through
        // HomelandUIMnger.
        UI_Heroinfo_Data.HeroInfoParam par = new UI_Heroinfo_Data.HeroInfoParam();
        par.allInfo = allInfo;
        par.isOwnerHero = isOwned;
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_HeroInfo, par);
    }
    #endregion

    protected override void HideImp()
    {
        // Deactivates instead of destroying, then turns off the three UI events that ShowImp,
        // SwitchUnitType and ChangeHeroIsInUse turn on.
        Close();
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ARENAMATCH_DEFENCE_BUTTON, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_DEFENSE_HERO_BUTTON, false);

        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_DEFENSE_HERO_LIST_BUTTON, false);
    }
}
