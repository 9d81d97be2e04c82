/*
 * Exposes the hero screen's UI as static calls keyed by a GameObject. Each forwarding method
 * compares that GameObject with null, fetches its UI_Hero_Data component with GetComponent, and
 * passes the remaining arguments on unchanged, returning whatever the component returns. When the
 * target is null, or is a destroyed Unity object (which compares equal to null through Unity's
 * overloaded operator), getters return null or Vector3.zero and setters do nothing. The class
 * holds no state of its own. What each call shows, and any order the screen needs, is therefore
 * decided inside UI_Hero_Data on the same GameObject.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using inch.dramevo;

/// <summary>
/// Every member is static and no field exists, so calling one method never changes what another
/// returns. The only shared thing between calls is the UI_Hero_Data component on the GameObject the
/// caller passes in. The component is looked up again on every call rather than cached. A caller
/// driving the screen every frame therefore pays one GetComponent per call. Swapping the target
/// GameObject between calls is enough to redirect the whole API to another hero UI instance.
/// </summary>
public class UI_Hero_Manager
{
    #region SetControlButton
    /// <summary>
    /// 設定各種控制按鈕
    /// </summary>
    public static GameObject GetAdvanceButton_Obj(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetAdvanceButton_Obj(); } return null; }
    /// <summary>
    /// The parameter name TargetObjcet is used as it stands and only affects named-argument calls.
    /// As with the other camera getters, a null target gives a null Camera. Callers must null-check
    /// the result before reading properties such as depth or doing screen-to-world conversions.
    /// Only the GameObject is compared with null; it is expected to carry a UI_Hero_Data component,
    /// since the call goes straight to that component.
    /// </summary>
    public static Camera GetMainCamera(GameObject TargetObjcet) { if (TargetObjcet != null) { return TargetObjcet.GetComponent<UI_Hero_Data>().GetMainCamera(); } return null; }
    /// <summary>
    /// Returns the camera that UI_Hero_Data reports for the leader view, unchanged. This layer adds
    /// no fallback to the main camera. A null target yields null, never GetMainCamera's value.
    /// </summary>
    public static Camera GetLeaderCam(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetLeaderCam(); } return null; }
    /// <summary>
    /// Same pattern as the other camera getters. The Camera comes from UI_Hero_Data, or is null
    /// when TargetObject is null. Any culling or depth change a caller makes on the returned Camera
    /// acts on the object the component holds, because Camera is a reference type.
    /// </summary>
    public static Camera GetHeroInfoCam(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetHeroInfoCam(); } return null; }
    //武將頁面-技能娘升級按鈕
    public static GameObject GetSkillLvUpButton_Obj(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetSkillLvUpButton_Obj(); } return null; }
    /// <summary>
    /// The index picks which exclusive-equipment skill upgrade button to return. This wrapper
    /// passes it through without a range check, so valid values and out-of-range behaviour are
    /// whatever UI_Hero_Data's own GetHeroExclusiveEquipSkillUpgradeBtn_Obj accepts. A null target
    /// returns null before the index is looked at.
    /// </summary>
    public static GameObject GetHeroExclusiveEquipSkillUpgradeBtn_Obj(GameObject TargetObject, int index) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetHeroExclusiveEquipSkillUpgradeBtn_Obj(index); } return null; }
    /// <summary>
    /// Takes no index, unlike the upgrade-button getter just above. It returns a single object from
    /// the component, or null for a null target.
    /// </summary>
    public static GameObject GetExclusiveSkill_Obj(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetExclusiveSkill_Obj(); } return null; }
    //武將頁面-武功App升級按鈕
    public static GameObject GetUpgradeSkillButton(GameObject TargetObject, int index) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetUpgradeSkillButton(index); } return null; }
    /// <summary>
    /// The draggable flag is passed straight to the component. Nothing here remembers the previous
    /// value, so restoring dragging after a temporary lock is up to the caller. For example, a
    /// caller passes false while a popup is open and true after it closes. With a null target the
    /// call is silently skipped, so no error shows that the list was never locked.
    /// </summary>
    public static void SetHeroListCameraDragable(GameObject TargetObject, bool draggable) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroListCameraDragable(draggable); } }
    /// <summary>
    /// Returns one hero head object by position in the list. The index is not validated here. A
    /// null target gives null, the same result a caller would see for a missing entry if
    /// UI_Hero_Data returns null, so a null result alone does not tell the two cases apart.
    /// </summary>
    public static GameObject GetHeroHead_Obj(GameObject TargetObject, int index) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetHeroHead_Obj(index); } return null; }
    /// <summary>
    /// Getter with no arguments besides the target; null target gives null, otherwise the
    /// component's close-button object.
    /// </summary>
    public static GameObject GetButtonClose_Obj(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetButtonClose_Obj(); } return null; }
    /// <summary>
    /// Unlike its neighbours this returns a UISprite component rather than a GameObject. Callers
    /// can set properties on it directly, for example a fill amount, without a further
    /// GetComponent. A null target returns null, so such writes need a null check first.
    /// </summary>
    public static UISprite GetHeroExp_Spr(GameObject TargetObject, int index) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetHeroExp_Spr(index); } return null; }
    /// <summary>
    /// Returns the component's replace-button object, or null when TargetObject is null.
    /// </summary>
    public static GameObject GetReplaceButton_Obj(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetReplaceButton_Obj(); } return null; }
    /// <summary>
    /// Returns the close button of the equipment UI as reported by UI_Hero_Data. A null target
    /// returns null.
    /// </summary>
    public static GameObject GetEquipUICloseBtn_Obj(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetEquipUICloseBtn_Obj(); } return null; }
    /// <summary>
    /// The index chooses which add-stone button is returned. It reaches the component untouched,
    /// with no bounds check at this level.
    /// </summary>
    public static GameObject GetHeroStoneAddBtn_Obj(GameObject TargetObject, int index) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetHeroStoneAddBtn_Obj(index); } return null; }
    /// <summary>
    /// Both the index and isShow go to the component in that order. Calling it twice with the same
    /// arguments does no more than the component's own method does twice. This wrapper adds no
    /// toggling or counting.
    /// </summary>
    public static void SetHeroNewStatus(GameObject TargetObject, int index, bool isShow) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroNewStatus(index, isShow); } }
    //選擇攝影機深度
    public static void SetCameraDepth(GameObject TargetObject, int Depth) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetCameraDepth(Depth); } }
    /// 設定標題
    public static void SetTitle(GameObject TargetObject, string Text) { }
    #endregion

    #region HeoList

    public static void SetHeroList_CardInfo_Disabled(GameObject TargetObject, int Index, int hero_id, string hero_name, int NeedBuildingLevel) { }
    public static void SetHeroEquip_EquipList_Clear(GameObject TargetObject) { }

    #region 武將卡片

    /// <summary>
    /// Returns a hero card object by index from UI_Hero_Data. The HeroList comments elsewhere
    /// describe card indices as 0 to 4, but this wrapper enforces no range.
    /// </summary>
    public static GameObject GetHeroCard_Obj(GameObject TargetObject, int index) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetHeroCard_Obj(index); } return null; }
    /// <summary>
    /// Gives the camera that renders the hero cards. Combined with GetHeroCard_Obj, this lets a
    /// caller convert a card's position to screen space. When TargetObject is null the result is
    /// null and no conversion is possible.
    /// </summary>
    public static Camera GetHeroCard_Cam(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetHeroCard_Cam(); } return null; }
    /// <summary>
    /// The index is forwarded unchanged to pick an evolution button. A null target returns null
    /// without consulting the component.
    /// </summary>
    public static GameObject GetEvolutionButton_Obj(GameObject TargetObject, int index) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetEvolutionButton_Obj(index); } return null; }

    public static void SetBase_Button_Back(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par, bool isDisplay) { }
    public static void SetBase_Button_Close(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par, bool isDisplay) { }

    /// <summary>
    /// 資源數量設定
    /// </summary>
    /// 資源的類型
    /// 資源的數量
    public static void SetHeroList_Res(GameObject TargetObject, UI_Type_Resources Type, int Count) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroList_Res(Type, Count); } }
    /// <summary>
    /// 這裡是要招募者使用，顯示"招募"的文字
    /// </summary>
    /// 該卡片的Index (0~4)
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroList_CardCreate(GameObject TargetObject, int Index, GameObject fun_target, String fun_name, int fun_par) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroList_CardCreate(Index, fun_target, fun_name, fun_par); } }
    /// <summary>
    /// 這裡是要升級者使用，顯示訊息除了圖外有名稱等訊息
    /// </summary>
    /// 該卡片的Index (0~4)
    /// 武將的id
    /// 武將的名稱
    /// 武將的等級
    /// 武將是否已是最大等級
    /// 武將目前的生命
    /// 武將目前的攻擊
    /// 武將的統率點數
    /// 武將經驗條的百分比 ( 0~1 )
    public static void SetHeroList_CardInfo(GameObject TargetObject, int Index, int hero_id, string hero_name, int hero_level, bool hero_level_isMax, int hero_hp, int hero_attack, int hero_leadership, float hero_exp_per, int HeroEvolve) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroList_CardInfo(Index, hero_id, hero_name, hero_level, hero_level_isMax, hero_hp, hero_attack, hero_leadership, hero_exp_per, HeroEvolve); } }
    /// <summary>
    /// 資訊的Stamina體力
    /// </summary>
    /// 該卡片的Index (0~4)
    /// 武將目前的體力
    /// 武將的最大體力
    public static void SetHeroList_Stamina(GameObject TargetObject, int Index, int Stamina, int MaxStamina) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroList_Stamina(Index, Stamina, MaxStamina); } }
    /// <summary>
    /// 設定加體力按鈕
    /// </summary>
    /// 該卡片的Index (0~4)
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroList_StaminaRegenButton(GameObject TargetObject, int Index, GameObject fun_target, String fun_name, int fun_par) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroList_StaminaRegenButton(Index, fun_target, fun_name, fun_par); } }
    /// <summary>
    /// 設定卡片狀態的ICON
    /// </summary>
    /// 該卡片的Index (0~4)
    /// 應該顯示的Icon
    public static void SetHeroList_CardState(GameObject TargetObject, int Index, UI_Type_HeroListIconState Type) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroList_CardState(Index, Type); } }
    /// <summary>
    /// 設定卡片狀態的ICON
    /// </summary>
    /// 該卡片的Index (0~4)
    /// 應該顯示的Icon
    public static void SetHeroList_CardState(GameObject TargetObject, int Index, UI_Type_HeroListIconState Type, UI_Type_ButtonState StateType) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroList_CardState(Index, Type, StateType); } }
    /// <summary>
    /// 設定卡片內的按鈕（不是底部的大按鈕）
    /// </summary>
    /// 該卡片的Index (0~4)
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroList_CardInfoButton(GameObject TargetObject, int Index, GameObject fun_target, String fun_name, int fun_par) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroList_CardInfoButton(Index, fun_target, fun_name, fun_par); } }
    /// <summary>
    /// 設定卡片底部的按鈕
    /// </summary>
    /// 該卡片的Index (0~4)
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    /// 是招募還是升級的錢幣
    /// 費用
    /// 足夠與否
    public static void SetHeroList_CardBottomButton(GameObject TargetObject, int Index, GameObject fun_target, String fun_name, int fun_par, UI_Type_Resources cost_type, int cost, bool isEnough) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroList_CardBottomButton(Index, fun_target, fun_name, fun_par, cost_type, cost, isEnough); } }
    /// <summary>
    /// Overload of the bottom-button setter whose callback argument is object instead of int. C#
    /// overload resolution picks the int version for an int argument, since that is an exact match
    /// with no boxing. For example, passing 5 goes to the int version, while a string, enum-free
    /// struct or class instance comes here. Inside this method fun_par is typed object, so the
    /// forwarded call binds to a UI_Hero_Data overload that accepts object. A value type passed
    /// here is boxed once at the call site.
    /// </summary>
    public static void SetHeroList_CardBottomButton(GameObject TargetObject, int Index, GameObject fun_target, String fun_name, object fun_par, UI_Type_Resources cost_type, int cost, bool isEnough) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroList_CardBottomButton(Index, fun_target, fun_name, fun_par, cost_type, cost, isEnough); } }
    /// <summary>
    /// Only toggles the enabled state of one card's bottom button. The callback, cost and isEnough
    /// set by SetHeroList_CardBottomButton are not passed here. Whatever the component does with
    /// them is unaffected by this wrapper.
    /// </summary>
    public static void SetHeroList_CardBottomButtonState(GameObject TargetObject, int Index, bool isEnabled) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroList_CardBottomButtonState(Index, isEnabled); } }
    /// <summary>
    /// 設定卡片底部的按鈕
    /// </summary>
    /// 該卡片的Index (0~4)
    /// 武將需要的建築等級
    public static void SetHeroList_CardDisabledCondition(GameObject TargetObject, int Index, int need_level) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroList_CardDisabledCondition(Index, need_level); } }

    // 卡片時間
    public static void SetHeroList_CardTime(GameObject TargetObject, int Index, String time) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroList_CardTime(Index, time); } }

    /// 設定卡片上的New符號是否顯示
    /// 該卡片的Index (0~4)
    /// 是否顯示
    public static void SetHeroList_IsNewHero(GameObject TargetObject, int Index, bool active) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroList_IsNewHero(Index, active); } }
    /// 設定卡片上Touch提示是否顯示
    /// 該卡片的Index (0~4)
    /// 是否顯示
    public static void SetHeroList_TouchTips(GameObject TargetObject, int Index, bool isDisplay) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroList_TouchTips(Index, isDisplay); } }

    /// <summary>
    /// 回傳卡片位置
    /// </summary>
    public static Vector3 GetHeroList_CardPos(GameObject TargetObject, int Index) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetHeroList_CardPos(Index); } return Vector3.zero; }

    /// <summary>
    /// 銷毀武將招募所有卡片
    /// </summary>
    public static void SetHeroList_Destroy(GameObject TargetObject) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroList_Destroy(); } }

    #endregion

    #region 當R紅色牌後切換原卡到武將兌換清單的處裡

    /// 召募結果卡片處裡，從原始卡片轉換為雙排
    public static void Change_To_ExchangeList(GameObject TargetObject) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().Change_To_ExchangeList(); } }
    //從雙排轉換為原始卡片
    public static void Change_To_MainList(GameObject TargetObject) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().Change_To_MainList(); } }

    /// 設定轉換兌換清單按鈕
    public static void Set_Button_Change_To_Exchange(GameObject TargetObject,GameObject fun_target, String fun_name, int fun_par) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().Set_Button_Change_To_Exchange( fun_target, fun_name, fun_par); } }
    /// <summary>
    /// Counterpart to Set_Button_Change_To_Exchange. One wires the button that moves from the main
    /// card list to the exchange list; this one wires the button that moves back. The target,
    /// method name and integer argument are handed over unchanged. How and when the named method is
    /// invoked is decided inside UI_Hero_Data.
    /// </summary>
    public static void Set_Button_Exchange_To_Main(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().Set_Button_Exchange_To_Main(fun_target, fun_name, fun_par); } }

    /// 設定兌換清單內容
    /// <summary>
    /// Create
    /// </summary>
    /// UI物件
    /// 物件ID
    /// ICONID
    /// 武將名稱文字ID
    /// 武將描述文字ID
    /// 是否有換過
    public static void SetExchangeList_CardCreate(GameObject TargetObject, int Index, int HeroIconId, int Hero_nameID, int Hero_descID, bool Have_change) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetExchangeList_CardCreate(Index, HeroIconId, Hero_nameID, Hero_descID, Have_change); } }
    /// <summary>
    /// 按鈕重新Flash
    /// </summary>
    /// ID
    /// 點數
    /// 是否足夠
    /// 方法對象
    /// 方法名稱
    /// 參數
    public static void SetExchangeList_Button(GameObject TargetObject, int Index, int Cost, bool Enough, GameObject fun_target, String fun_name, int fun_par) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetExchangeList_Button(Index, Cost, Enough, fun_target, fun_name, fun_par); } }
    /// 設定兌換清單內容
    /// <summary>
    /// 兌換清單換更新點數
    /// </summary>
    /// 物件
    public static void SetExchangeList_InfoButton(GameObject TargetObject, int Index, GameObject fun_target, String fun_name, int fun_par) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetExchangeList_InfoButton(Index, fun_target, fun_name, fun_par); } }

    /// <summary>
    /// 設定兌換清單物件
    /// <summary>
    /// 隱藏所有清單
    /// </summary>
    public static void Hide_all_ExchangeButton(GameObject TargetObject) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().Hide_all_ExchangeButton(); } }
    #endregion

    #endregion

    #region HeroInfo

    /// <summary>
    /// 設定強化按鈕
    /// <summary>
    /// 強化
    /// </summary>
    /// 物件
    public static void SetHeroInfo_Button_Enhance(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) 
    { 
    }
    /// <summary>
    /// 設定技能按鈕
    /// <summary>
    /// 技能
    /// </summary>
    /// 物件
    public static void SetHeroInfo_Button_Skill(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) 
    { 
    }
    /// <summary>
    /// 設定統御按鈕
    /// <summary>
    /// 統御
    /// </summary>
    /// 物件
    public static void SetHeroInfo_Button_Leader(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroInfo_Button_Leader(fun_target, fun_name, fun_par); } }
    /// <summary>
    /// 設定裝備按鈕
    /// <summary>
    /// 裝備
    /// </summary>
    /// 物件
    public static void SetHeroInfo_Button_Equip(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroInfo_Button_Equip(fun_target, fun_name, fun_par); } }

    #region 取得個個物件
    /// <summary>
    /// 取得武將圖的位移
    /// </summary>
    public static Vector3 GetHeroFace_Position(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetHeroFace_Position(); } return Vector3.zero; }
    /// <summary>
    /// 取得武將卡片位置
    /// </summary>
    public static Vector3 GetHeroCard_Position(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetHeroCard_Position(); } return Vector3.zero; }
    /// <summary>
    /// 取得強化按鈕位移
    /// </summary>
    public static Vector3 GetButton_Enhance_Position(GameObject TargetObject) { return Vector3.zero; }
    public static GameObject GetButton_Enhance_Obj(GameObject TargetObject) { return null; }
    /// <summary>
    /// 取得ENABLEDMASK位移
    /// </summary>
    public static Vector3 GetButton_Enabled_button(GameObject TargetObject) { return Vector3.zero; }
    public static GameObject GetHeroEnahnceButton_Obj(GameObject TargetObject) { return null; }
    /// <summary>
    /// Returns the skill button object from UI_Hero_Data, or null when TargetObject is null. It
    /// pairs with GetButton_Skill_Position: use this when the object itself is needed, the other
    /// when only a Vector3 is.
    /// </summary>
    public static GameObject GetHeroSkillButton_Obj(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetHeroSkillButton_Obj(); } return null; }
    /// <summary>
    /// Gives the leader button as a GameObject. GetButton_Leader_Position gives only its Vector3. A
    /// null target returns null here but Vector3.zero there.
    /// </summary>
    public static GameObject GetHeroLeaderButton_Obj(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetHeroLeaderButton_Obj(); } return null; }
    public static Camera GetHeroEnahnce_Cam(GameObject TargetObject) { return null; }
    /// <summary>
    /// 取得技能按鈕位移
    /// </summary>
    public static Vector3 GetButton_Skill_Position(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetButton_Skill_Position(); } return Vector3.zero; }
    /// <summary>
    /// 取得裝備按鈕位移
    /// </summary>
    public static GameObject GetHeroEquipButton_Obj(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetHeroEquipButton_Obj(); } return null; }
    /// <summary>
    /// 取得統御按鈕位移
    /// </summary>
    public static Vector3 GetButton_Leader_Position(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetButton_Leader_Position(); } return Vector3.zero; }
    /// <summary>
    /// 取得統御按鈕位移
    /// </summary>
    public static Vector3 GetButton_Leader_ResetButton(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetButton_Leader_ResetButton(); } return Vector3.zero; }
    /// <summary>
    /// Object form of GetButton_Leader_ResetButton. That method returns Vector3.zero for a null
    /// target, which cannot be told apart from a button really at the origin. This one returns
    /// null, so callers that need to detect a missing target should prefer it.
    /// </summary>
    public static GameObject GetResetButton_Obj(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetResetButton_Obj(); } return null; }
    /// <summary>
    /// 取得統御價格按鈕位移
    /// </summary>
    public static Vector3 GetButton_Leader_Reset_Normal_Button(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetButton_Leader_Reset_Normal_Button(); } return Vector3.zero; }
    /// <summary>
    /// Returns the normal reset button as a GameObject. GetButton_Leader_Reset_Normal_Button
    /// returns its Vector3 from the same component. Both return their default (null or
    /// Vector3.zero) when TargetObject is null.
    /// </summary>
    public static GameObject GetNormalResetButton_Obj(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetNormalResetButton_Obj(); } return null; }
    /// <summary>
    /// 取得統御按鈕位移
    /// </summary>
    public static Vector3 GetButton_Leader_Pop_Save_Button_Reset(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetButton_Leader_Pop_Save_Button_Reset(); } return Vector3.zero; }
    /// <summary>
    /// GameObject form of GetButton_Leader_Pop_Save_Button_Reset. As with the other _Obj getters,
    /// null comes back when TargetObject is null, and no component lookup happens in that case.
    /// </summary>
    public static GameObject GetSaveButton_Obj(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetSaveButton_Obj(); } return null; }
    /// <summary>
    /// 取得裝備按鈕位移
    /// </summary>
    public static Vector3 GetButton_Equip_Position(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetButton_Equip_Position(); } return Vector3.zero; }
    #endregion

    /// <summary>
    /// 設定卡片相關資訊
    /// </summary>
    /// 武將的ID
    /// 武將的名稱
    /// 武將的等級
    /// 武將是否等級最大了
    /// 武將的生命
    /// 武將的攻擊 
    /// 武將的統御點數
    /// 武將目前的經驗( 0~1 )
    public static void SetHeroInfo_CardInfo(GameObject TargetObject, int hero_id, String hero_name, int hero_level, bool hero_level_isMax, int hero_hp, int hero_attack, int hero_leadership, float hero_exp_per, int HeroEvolve) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroInfo_CardInfo(hero_id, hero_name, hero_level, hero_level_isMax, hero_hp, hero_attack, hero_leadership, hero_exp_per, HeroEvolve); } }
    /// <summary>
    /// 訊息關於體力部分
    /// </summary>
    /// 體力
    /// 最大體力
    public static void SetHeroInfo_Stamina(GameObject TargetObject, int Stamina, int MaxStamina) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroInfo_Stamina(Stamina, MaxStamina); } }
    /// <summary>
    /// 設定武將回體力按鈕
    /// </summary>
    public static void SetHeroInfo_StaminaRegenButton(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroInfo_StaminaRegenButton(fun_target, fun_name, fun_par); } }
    /// <summary>
    /// 設定卡片相關資訊
    /// </summary>
    /// 武將的生命
    /// 武將的攻擊 
    /// 武將的統御點數
    public static void SetHeroInfo_CardInfo(GameObject TargetObject, int hero_hp, int hero_attack, int hero_leadership) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroInfo_CardInfo(hero_hp, hero_attack, hero_leadership); } }
    /// <summary>
    /// 設定卡片狀態的ICON
    /// </summary>
    /// 應該顯示的Icon
    public static void SetHeroInfo_CardState(GameObject TargetObject,  UI_Type_HeroListIconState Type) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroInfo_CardState(Type); } }
    /// <summary>
    /// 設定卡片底部的按鈕
    /// </summary>
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    /// 是招募還是升級的錢幣
    /// 費用
    /// 足夠與否
    public static void SetHeroInfo_CardBottomButton(GameObject TargetObject,  GameObject fun_target, String fun_name, object fun_par, UI_Type_Resources cost_type, int cost, bool isEnough) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroInfo_CardBottomButton(fun_target, fun_name, fun_par, cost_type, cost, isEnough); } }
    /// <summary>
    /// 設定卡片底部的按鈕
    /// </summary>
    public static void SetHeroInfo_CardBottomButtonState(GameObject TargetObject,  bool isEnabled) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroInfo_CardBottomButtonState(isEnabled); } }
    /// <summary>
    /// 設定卡片內的按鈕（不是底部的大按鈕）
    /// </summary>
    public static void SetHeroInfo_CardInfoButton(GameObject TargetObject,  GameObject fun_target, String fun_name, int fun_par) 
    { 
    }
    public static void SetHero_ShareButton(GameObject targetObject, GameObject funcTarget, String funcName, object funcPara) 
    { 
    }
    /// <summary>
    /// The time arrives as an already formatted String and is forwarded as is. Any conversion from
    /// seconds or a timestamp has to happen before the call. The list-card version
    /// SetHeroList_CardTime takes an index as well, while this one addresses the single info card.
    /// </summary>
    public static void SetHeroInfo_CardTime(GameObject TargetObject, String time) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroInfo_CardTime(time); } }
    /// <summary>
    /// Returns one object from the component with no index. A null target returns null.
    /// </summary>
    public static GameObject GetIntvSkillObject(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetIntvSkillObject(); } return null; }
    /// <summary>
    /// The index selects which talent object to return and is passed straight through. A null
    /// target short-circuits to null.
    /// </summary>
    public static GameObject GetTalentObject(GameObject TargetObject, int index) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetTalentObject(index); } return null; }

    #region 強化
    /// <summary>
    /// 設定Enhance按鈕
    /// </summary>
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroEnhance_Button(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) 
    { 
    }
    public static void SetHeroEnahnce_ButtonTouchTips(GameObject TargetObject,  bool isDisplay) { }
    /// <summary>
    /// 設定是否顯示強化文字
    /// </summary>
    /// Gold, Exp, Feat
    /// 數量
    public static void SetHeroEnhance_EnhanceMoney(GameObject TargetObject, UI_Type_Resources Type, int Value, bool isEnough) { }
    public static Vector3 GetHeroEnahnceButton_Position(GameObject TargetObject) { return Vector3.zero; }



    /// <summary>
    /// 設定目前攝影機正視到的等級
    /// </summary>
    /// 等級
    /// 是否等級滿了
    public static void SetHeroEnhance_PresentLevel(GameObject TargetObject, int Value, bool isMax) { }
    /// <summary>
    /// 設定目前還能升級幾等
    /// </summary>
    /// 若超過999等只會顯示 (999+)
    public static void SetHeroEnhance_SurplusLevel(GameObject TargetObject, int Value) { }

    //傳入現在是否可以進化下一級
    public static void SetHeroEnhance_isMaxEvolutionLevel(GameObject TargetObject, bool isMaxEvolutionLevel) { }

    #region 生命更新
    /// <summary>
    /// 生命更新
    /// </summary>
    /// 強化前的生命
    /// 強化後的生命
    /// 最大生命
    public static void SetHeroEnhance_EnhanceLife(GameObject TargetObject, int Present_value, int AfterEnhance_value, int max_value) { }
    /// 下一級
    /// <summary>
    /// 生命更新
    /// </summary>
    /// 強化前的生命
    /// 強化後的生命
    /// 下一級的生命
    /// 最大生命
    public static void SetHeroEnhance_EnhanceLifeUpdate(GameObject TargetObject, int BeforeEnhance_value, int AfterEnhance_value, int NextEnhance_value, int Max_value) { }
    #endregion

    #region 攻擊
    /// <summary>
    /// 攻擊更新
    /// </summary>
    /// 強化前的攻擊
    /// 強化後的攻擊
    /// 最大攻擊
    public static void SetHeroEnhance_EnhanceAttack(GameObject TargetObject, int Present_value, int AfterEnhance_value, int max_value) { }
    /// 下一級
    /// <summary>
    /// 攻擊更新
    /// </summary>
    /// 強化前的攻擊
    /// 強化後的攻擊
    /// 下一級的攻擊
    /// 最大攻擊
    public static void SetHeroEnhance_EnhanceAttackUpdate(GameObject TargetObject, int BeforeEnhance_value, int AfterEnhance_value, int NextEnhance_value, int Max_value) { }
    #endregion
    #endregion

    /// <summary>
    /// 設定技能相關
    /// </summary>

    /// <summary>
    /// 設定武將技能頁面發願值
    /// </summary>
    /// 發願值
    public static void SetHeroSkill_Res(GameObject TargetObject, int Value) { }
    /// <summary>
    /// 設定武將技能頁面發願值按鈕
    /// </summary>
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroSkill_Res_Button(GameObject TargetObject, GameObject fun_target, String fun_name,object fun_par) { }
    /// <summary>
    /// 設定武將技能頁面技能樹主技能
    /// </summary>
    /// 技能ID
    /// 技能名稱
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroSkill_Tree_MainData(GameObject TargetObject, int skill_id, String skill_name, GameObject fun_target, String fun_name, int fun_par) { }
    /// <summary>
    /// 設定武將技能頁面技能樹的天資賦技能
    /// <summary>
    /// 設定天賦物件
    /// </summary>
    /// 該卡片的Index (0~19)
    /// 技能ID
    /// 技能名稱
    /// 技能等級
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroSkill_Tree_GiftData(GameObject TargetObject, int index, int skill_id, String skill_name, int skill_level, GameObject fun_target, String fun_name, int fun_par) { }
    public static void SetHeroSkill_Tree_Gift_Level(GameObject TargetObject, int index, int skill_level) { }
    /// <summary>
    /// 取得位置
    /// </summary>
    public static Vector3 Get_treegift_Position(GameObject TargetObject, int Index, bool Up) { return Vector3.zero; }
    public static GameObject Get_treegift_Obj(GameObject TargetObject, int index) { return null; }
    public static Camera GetMainCam(GameObject TargetObject) { return null; }

    #region 技能彈出視窗
    /// <summary>
    /// 設定提示彈出顯示
    /// </summary>
    public static void SetHeroSkill_PopuUp_Display(GameObject TargetObject) { }
    /// <summary>
    /// 設定提示彈出消失
    /// </summary>
    public static void SetHeroSkill_PopuUp_Disappear(GameObject TargetObject) { }
    /// <summary>
    /// 設定武將技能頁面技能提示框內標題
    /// </summary>
    /// 標題
    public static void SetHeroSkill_PopuUp_SkillInfo_Title(GameObject TargetObject, String str_title) { }
    /// <summary>
    /// 設定武將技能頁面技能提示框內關閉按鈕
    /// </summary>
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroSkill_PopuUp_SkillInfo_CloseButton(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) { }
    /// <summary>
    /// 設定武將技能頁面技能提示框內技能升級按鈕
    /// </summary>
    /// 技能ID
    /// 技能等級
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroSkill_PopuUp_SkillInfo_UpgradeButton(GameObject TargetObject, GameObject fun_target, String fun_name,object fun_par) { }
    public static void SetHeroSkill_PopuUp_SkillInfo_UpgradeButton_Display(GameObject TargetObject, bool isDisplay) { }
    public static void SetHeroSkill_PopuUp_SkillInfo_UpgradeButton_Cost(GameObject TargetObject, int cost, bool isEnough) { }

    
    /// 對於被動技能的設定
    /// <summary>
    /// 設定技能提示資料
    /// </summary>
    /// 技能的ID
    /// 技能的等級
    /// Info
    /// 是否為MainSkill
    public static void SetHeroSkill_PopuUp_SkillInfo_SkillData(GameObject TargetObject, int skill_id, int skill_level, String skill_info, bool isMainSkill) { }
    /// <summary>
    /// 設定是否為最大等級，若是出現，則靠左出現
    /// </summary>
    /// 是否等級最大
    public static void SetHeroSkill_PopuUp_SkillInfo_isMaxLevel(GameObject TargetObject, bool isMax) { }
    #endregion
    #endregion

    #region 武將統御相關
    /// <summary>
    /// 設定武將統御頁面洗點按鈕
    /// </summary>
    public static void SetHeroLeader_Button_Wash(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroLeader_Button_Wash(fun_target, fun_name, fun_par); } }
    /// <summary>
    /// Controls only whether the wash button is shown. The button's callback is set separately
    /// through SetHeroLeader_Button_Wash. Hiding and showing again does not clear that callback at
    /// this level, since this wrapper never touches it.
    /// </summary>
    public static void SetHeroLeader_Button_Wash_isDisplay(GameObject TargetObject, bool isDisplay) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroLeader_Button_Wash_isDisplay(isDisplay); } }
    /// <summary>
    /// <summary>
    /// 設定技能展示的長度
    /// <summary>
    /// 重置
    /// </summary>
    /// 清單長度
    public static void SetHeroLeader_SkillListLength(GameObject TargetObject, int Length) { }
    /// <summary>
    /// 初始
    /// </summary>
    /// 哪一個技能項目 ( Index = 0-8 )
    /// 結構化資料
    public static void SetHeroLeader_SkillList(GameObject TargetObject, int Index, UI_Struct_LeaderShip LeaderStruct) { }
    /// <summary>
    /// 設定技能項目按鈕
    /// </summary>
    /// 哪一個技能項目 ( Index = 0-8 )
    /// 是否上鎖
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroLeader_SkillList_Button(GameObject TargetObject, int Index, bool Lock, GameObject fun_target, String fun_name, int fun_par) { }
    public static void SetHeroLeader_SkillList_LockCost(GameObject TargetObject, int Index, int Cost) { }

    /// <summary>
    /// 重置
    /// </summary>
    public static void SetHeroLeader_SkillList_Reset(GameObject TargetObject) { }

    #region 統御彈出視窗

    // <summary>
    /// 設定儲存重置技能提示框
    /// </summary>
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    ///     /// <summary>
    /// 設定提示彈出顯示
    /// </summary>
    public static void SetHeroLeader_PopuUp_Display(GameObject TargetObject) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroLeader_PopuUp_Display(); } }
    /// <summary>
    /// 設定提示彈出消失
    /// </summary>
    public static void SetHeroLeader_PopuUp_Disappear(GameObject TargetObject) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroLeader_PopuUp_Disappear(); } }
    /// <summary>
    /// The enum value goes unchanged to the component. Which popup layout each
    /// UI_Type_HeroInterface_SkillInfoType value selects is decided by UI_Hero_Data, and this class
    /// does not check that the popup is displayed first.
    /// </summary>
    public static void SetHeroLeader_PopuUp_Type(GameObject TargetObject, UI_Type_HeroInterface_SkillInfoType Type) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroLeader_PopuUp_Type(Type); } }
    #region 重置彈出視窗
    /// <summary>
    /// 重置
    /// <summary>
    /// 關閉按鈕
    /// </summary>
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroLeader_PopuUp_ResetSkill_Button_Close(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) { }
    /// <summary>
    /// 關閉按鈕
    /// </summary>
    /// 所需要的戰錘
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroLeader_PopuUp_ResetSkill_Button_Normal(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) { }
    /// <summary>
    /// 關閉按鈕
    /// </summary>
    /// 所需要的漢玉
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroLeader_PopuUp_ResetSkill_Button_High(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) { }
    #endregion

    #region 儲存彈出視窗
    /// <summary>
    /// 儲存
    /// <summary>
    /// 關閉按鈕
    /// </summary>
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroLeader_PopuUp_SaveSkill_Button_Close(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) { }
    /// <summary>
    /// 取消按鈕
    /// </summary>
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroLeader_PopuUp_Save_Button_Cancel(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroLeader_PopuUp_Save_Button_Cancel(fun_target, fun_name, fun_par); } }
    /// <summary>
    /// 技能清單是否上鎖
    /// </summary>
    /// 哪一個技能項目 ( Index = 0-8 )
    /// 是否上鎖
    public static void SetHeroLeader_PopuUp_LockSkill(GameObject TargetObject, int Index, bool Lcok) { }
    /// <summary>
    /// Cost and enough are independent inputs. This layer never derives enough from Cost or from
    /// any held resource count. A caller must compute it, for example passing 30 and false when the
    /// player holds 20. The two values reach the component in the order given.
    /// </summary>
    public static void SetHeroLeader_PopuUp_LockCost(GameObject TargetObject, int Cost, bool enough) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroLeader_PopuUp_LockCost(Cost, enough); } }

    /// <summary>
    /// 設定LUCK數量
    /// </summary>
    /// 數量
    public static void SetHeroLeader_PopuUp_SetLuck(GameObject TargetObject, int count) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroLeader_PopuUp_SetLuck(count); } }

    /// <summary>
    /// 設定Gold數量
    /// </summary>
    /// 數量
    public static void SetHeroLeader_PopuUp_SetGold(GameObject TargetObject, int count) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroLeader_PopuUp_SetGold(count); } }

    /// <summary>
    /// 設定Stone數量
    /// </summary>
    /// 數量
    public static void SetHeroLeader_PopuUp_SetStone(GameObject TargetObject, int count) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroLeader_PopuUp_SetStone(count); } }

    /// <summary>
    /// 設定Gem數量
    /// </summary>
    /// 數量
    public static void SetHeroLeader_PopuUp_SetGem(GameObject TargetObject, int count) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroLeader_PopuUp_SetGem(count); } }

    /// <summary>
    /// 設定add gem按鈕
    /// </summary>
    public static void SetHeroLeader_PopuUp_Set_Button_AddGem(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroLeader_PopuUp_Set_Button_AddGem(fun_target, fun_name, fun_par); } }
    /// <summary>
    /// 設定儲存按鈕
    /// <summary>
    /// 儲存按鈕
    /// </summary>
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroLeader_PopuUp_Save_Button_Save(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroLeader_PopuUp_Save_Button_Save(fun_target, fun_name, fun_par); } }

    /// <summary>
    /// 初始清單
    /// </summary>
    public static void SetHeroLeader_PopuUp_SkillListBefore_Reset(GameObject TargetObject) { }
    public static void SetHeroLeader_PopuUp_SkillListAfter_Reset(GameObject TargetObject) { }
    /// <summary>
    /// 設定清單
    /// </summary>
    /// 哪一個技能項目 ( Index = 0-8 )
    /// 結構化資料
    /// 解鎖按鈕功能呼叫對象
    /// 解鎖按鈕功能呼叫方法名稱
    /// 參數
    public static void SetHeroLeader_PopuUp_SkillListBefore(GameObject TargetObject, int Index, UI_Struct_LeaderShip LeaderStruct, GameObject fun_target, String fun_name, int fun_par) { }
    /// <summary>
    /// 設定清單
    /// </summary>
    /// 哪一個技能項目 ( Index = 0-8 )
    /// 結構化資料
    /// 是否提升
    public static void SetHeroLeader_PopuUp_SkillListAfter(GameObject TargetObject, int Index, UI_Struct_LeaderShip LeaderStruct, bool IsUp) { }
    /// <summary>
    /// 設定儲存重置技能按鈕
    /// </summary>

    public static void SetHeroLeader_PopuUp_Save_Button_Reset(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par, bool Normal, int res_value, bool isEnough) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroLeader_PopuUp_Save_Button_Reset(fun_target, fun_name, fun_par, Normal, res_value, isEnough); } }
    /// <summary>
    /// Carries two cost/affordability pairs in a fixed order: the special reset value and flag
    /// first, then the normal reset value and flag. For example, passing 50, false, 1000, true
    /// forwards exactly those four values to the component in the same positions. Swapping them at
    /// the call site swaps them on screen, because the parameters are all int or bool and the
    /// compiler cannot catch the mix-up.
    /// </summary>
    public static void SetHeroLeader_PopuUp_Save_Button_SpReset(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par, int SPres_value,bool SPres_isEnough,int Noramlres_value, bool NoramlRes_isEnough) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetHeroLeader_PopuUp_Save_Button_SpReset(fun_target, fun_name, fun_par,SPres_value, SPres_isEnough, Noramlres_value, NoramlRes_isEnough); } }
    #endregion
    #endregion
    #endregion

    #region 武將裝備相關

    /// <summary>
    /// 設定屬性
    /// </summary>
    public static void Set_Addribute_MainList(GameObject TargetObject, List<UI_Struct_EquipAttributeList> Attribute_structlist) { }
    /// <summary>
    /// 設定裝備按鈕
    /// </summary>

    public static void SetHeroEquip_EquipList_Button_Change(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) { }
    /// <summary>
    /// 設定屬性
    /// </summary>
    public static void Set_Addribute_BeforeList(GameObject TargetObject, List<UI_Struct_EquipAttributeList> Attribute_structlist) { }
    /// <summary>
    /// 設定屬性
    /// </summary>
    public static void Set_Addribute_AfterList(GameObject TargetObject, List<UI_Struct_EquipAttributeList> Attribute_structlist) { }

    /// <summary>
    /// 設定專屬裝備
    /// </summary>
    /// 結構化裝備的資料
    public static void SetHeroEquip_ExclusiveEquipState(GameObject TargetObject, UI_Struct_Equip Struct, GameObject fun_target, String fun_name, int fun_par) { }



    /// <summary>
    /// 設定裝備槽
    /// </summary>
    /// 裝備的Index = 0, 1, 2, 3
    /// 裝備類型
    public static void SetHeroEquip_EquipSlot_Type(GameObject TargetObject, int Index, EquipTypeEnum Type) { }
    /// <summary>
    /// 設定裝備槽狀態
    /// </summary>
    /// 裝備的Index = 0, 1, 2, 3
    /// 裝備狀態
    public static void SetHeroEquip_EquipSlot_State(GameObject TargetObject, int Index, UI_Type_EquipmentState State) { }
    /// <summary>
    /// 設定裝備清單的數量
    /// </summary>
    /// 裝備的數量
    public static void SetHeroEquip_EquipList_Length(GameObject TargetObject, int Length) { }
    /// <summary>
    /// 設定清單
    /// </summary>
    /// 哪一個技能項目 ( Index = 0-堆滿 )
    /// 結構化資料
    /// 是否使用中
    /// 是否能裝備
    public static void SetHeroEquip_EquipList_Data(GameObject TargetObject, int Index, UI_Struct_Equip Struct, bool isUsed, bool CanEquip, GameObject fun_target, String fun_name, int fun_par) { }
    /// <summary>
    /// 設定裝備槽按鈕
    /// </summary>
    /// 哪一個裝備 ( Index = 0-3 )
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroEquip_EquipSlot_Button(GameObject TargetObject, int Index, GameObject fun_target, String fun_name, int fun_par) { }
    /// <summary>
    /// 設定裝備槽裝備資訊
    /// <summary>
    /// 設定裝備等級與星星
    /// </summary>
    /// 哪一個裝備 ( Index = 0-3 )
    /// 結構化裝備的資料
    public static void SetHeroEquip_EquipSlot_EquipInfo(GameObject TargetObject, int Index, UI_Struct_Equip Struct) { }

    #region 裝備彈出視窗
    /// <summary>
    /// 是否裝備
    /// <summary>
    /// 設定提示彈出顯示
    /// </summary>
    public static void SetHeroEquip_PopuUp_isEquip_Display(GameObject TargetObject) { }
    /// <summary>
    /// 設定提示彈出消失
    /// </summary>
    public static void SetHeroEquip_PopuUp_isEquip_Disappear(GameObject TargetObject) { }
    /// <summary>
    /// 設定提示資料
    /// </summary>
    /// 武將名稱
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroEquip_PopuUp_isEquip_Data(GameObject TargetObject, String str_heroname, GameObject fun_target_YES, String fun_name_YES, int fun_par_YES, GameObject fun_target_Cancel, String fun_name_Cancel, int fun_par_Cancel) { }
    #endregion

    #region 裝備清單
    /// <summary>
    /// 設定功能清單-查看按鈕
    /// </summary>
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroEquip_FunBar_Button_Info(GameObject TargetObject, GameObject fun_target, String fun_name, object fun_par) { }
    /// <summary>
    /// 設定功能清單-卸下按鈕
    /// </summary>
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroEquip_FunBar_Button_UnLoad(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) { }
    /// <summary>
    /// 設定功能清單-更換按鈕
    /// </summary>
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroEquip_FunBar_Button_Change(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) { }
    /// <summary>
    /// 設定功能清單-外使模式按鈕
    /// </summary>
    /// 功能呼叫對象
    /// 功能呼叫方法名稱
    /// 參數
    public static void SetHeroEquip_FunBar_Button_Outside(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) { }
    /// <summary>
    /// 設定功能清單-指向
    /// </summary>
    /// 該卡片的Index (0~3)
    public static void SetHeroEquip_FunBar_PointTo(GameObject TargetObject, int Index) { }
    /// <summary>
    /// 設定功能清單-顯示
    /// </summary>
    public static void SetHeroEquip_FunBar_Display(GameObject TargetObject) { }
    /// <summary>
    /// 設定功能清單-消失
    /// </summary>
    public static void SetHeroEquip_FunBar_Disappear(GameObject TargetObject) { }
    public static GameObject Get_EquipListList(GameObject TargetObject, int Index) { return null; }
    //取得List攝影機
    public static Camera GetEListCam(GameObject TargetObject) { return null; }
    /// <summary>
    /// Returns the camera the component gives for the equipment background list. A null target
    /// returns null. This getter reads UI_Hero_Data and is distinct from GetEquipListCam below.
    /// </summary>
    public static Camera GetEquipBackGroundList_Cam(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetEquipBackGroundList_Cam(); } return null; }
    /// <summary>
    /// Equipment-list counterpart of SetHeroListCameraDragable. The flag is forwarded unchanged,
    /// and the previous state is not stored here.
    /// </summary>
    public static void SetEquipListCameraDragable(GameObject TargetObject, bool draggable) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().SetEquipListCameraDragable(draggable); } }
    /// <summary>
    /// Index-based getter for background list entries. The index is not range-checked in this
    /// wrapper. Null is returned when TargetObject is null.
    /// </summary>
    public static GameObject GetEquipBackGroundList_Obj(GameObject TargetObject, int index) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetEquipBackGroundList_Obj(index); } return null; }
    /// <summary>
    /// Returns an equipment list entry by index from UI_Hero_Data. Pair it with GetEquipListCam
    /// when a caller needs to map the entry to screen coordinates.
    /// </summary>
    public static GameObject GetEquipList_Obj(GameObject TargetObject, int index) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetEquipList_Obj(index); } return null; }
    /// <summary>
    /// Fetches the equipment list camera from UI_Hero_Data, unlike GetEListCam just above. Callers
    /// that need a real camera for the list use this one; it yields null only when the target is
    /// null.
    /// </summary>
    public static Camera GetEquipListCam(GameObject TargetObject) { if (TargetObject != null) { return TargetObject.GetComponent<UI_Hero_Data>().GetEquipListCam(); } return null; }
    public static void SetHeroEquip_isUnLock(GameObject TargetObject,  bool isUnlock) { }
    /// <summary>
    /// 設定威能裝備清單功能清單-顯示
    /// </summary>
    public static void SetHeroEquip_EquipList_Display(GameObject TargetObject) { }
    /// <summary>
    /// 設定威能裝備清單功能清單-消失
    /// </summary>
    public static void SetHeroEquip_EquipList_Disappear(GameObject TargetObject) { }
    public static void SetHeroEquip_SetHeroEquip_ResetEquipList(GameObject TargetObject) { }
    public static void SetHeroEquip_SetChecked_EquipmentID(GameObject TargetObject,int index) { }
    /// <summary>
    /// 設定威能裝備清單功能清單-關閉是否點擊
    /// </summary>
    public static void SetHeroEquip_EquipList_Button_Close(GameObject TargetObject, GameObject fun_target, String fun_name, int fun_par) { }
    #endregion

    #endregion

    /// <summary>
    /// 設定頁面切換
    /// </summary>
    /// 詳閱ENUM
    public static void SetPage_SwitchTo(GameObject TargetObject, UI_Type_HeroInterfacePage Type) { }
    #region 按鈕切換效果
    /// <summary>
    /// Display, Disappear, Open and Close each forward a parameterless call and return nothing. No
    /// state in this class records which one ran last, so calling Display twice simply calls the
    /// component twice.
    /// </summary>
    public static void Display(GameObject TargetObject) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().Display(); } }
    /// <summary>
    /// Forwards to the component's Disappear. It is skipped entirely for a null or destroyed
    /// target, so a caller hiding an already destroyed UI gets no error.
    /// </summary>
    public static void Disappear(GameObject TargetObject) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().Disappear(); } }
    /// <summary>
    /// Forwards to UI_Hero_Data.Open with no arguments. Any ordering between Open and Display is
    /// governed by the component, not by this wrapper.
    /// </summary>
    public static void Open(GameObject TargetObject) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().Open(); } }
    /// <summary>
    /// Forwards to UI_Hero_Data.Close. Calling it on a destroyed target is harmless at this level,
    /// because Unity's null comparison stops the call before GetComponent runs.
    /// </summary>
    public static void Close(GameObject TargetObject) { if (TargetObject != null) { TargetObject.GetComponent<UI_Hero_Data>().Close(); } }
    #endregion
}
