/*
 * Runs the homeland screen's 2D and 3D UI from one static hub. UI controllers are cached one per
 * UI_ObjectType in an array and created on first request. A linked list of open UIs, whose first
 * node is the top, changes through Push and Pop. After each change IterateStackForVisiblity
 * decides which entries are shown. ChangeToUiState turns homeland states into pushes, shared
 * information-box dialogs or building ShowFunction calls, and button commands are packed with
 * PeekCmd. Per-frame UpdateResourceNums and UpdateAttackerUI tween counters kept in vector fields,
 * apply a pending building upgrade once and tick the shield each second; Reset(true) must run
 * before any 3D bar or bubble call.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;
using inch;
using UnityEngine;


/// <summary>
/// Every field is static, so state lasts as long as the class is loaded. Reset clears only the UI
/// stack and rebinds the camera; the controllers cached in smUIs are kept.
/// </summary>
public static class HomelandUIMnger
{
    /// <summary>
    /// Slot whose building menu ShowMenuItem last built. It is set only for slots that hold a
    /// building, and UpdateNowBuildingMenu rebuilds that slot's menu.
    /// </summary>
    static GameBuildingSlot nowBuildingSlot = null;
    /// <summary>
    /// Read once when the class is first used, so it keeps whatever GameManager.UserInfoMgr held at
    /// that moment. Other methods here read GameManager.UserInfoMgr directly.
    /// </summary>
    static UserInfoManager smUserInfo = GameManager.UserInfoMgr;
    /// <summary>
    /// One entry per UI type, indexed by the enum's int value; ResObject_Number sets the size, so
    /// every type below it has an entry. A null entry means that UI has not been created yet, and
    /// GetUI fills entries lazily.
    /// </summary>
    static UI_Base_Data[] smUIs = new UI_Base_Data[(int)UI_Manager.UI_ObjectType.ResObject_Number];
    static GameObject homelandObj = null;

    #region "Data Storage"
    /// <summary>
    /// Set together with smCamMove by Reset(true) from Camera.main.
    /// </summary>
    static Camera smCam;
    static CameraMove_SelfMap smCamMove;
    /// <summary>
    /// UI stack. First is the top and Last is the base (normally the homeland UI). Entries are the
    /// same controller objects that smUIs holds.
    /// </summary>
    static LinkedList<UI_Base_Data> smUIStack = new LinkedList<UI_Base_Data>();
    /// <summary>
    /// Per-type build limits keyed by the building type code as uint. CanIBuildIt and
    /// AddNewBuildingCard treat a missing key as no entry: CanIBuildIt then returns false, and
    /// maxCount stays 0.
    /// </summary>
    static Dictionary<uint, int> buildNumList = new Dictionary<uint, int>();

    /// <summary>
    /// Set together with UpgradePt by outside code. UpdateResourceNums handles the pair on the next
    /// frame where both are set, then clears both, so each upgrade is applied once.
    /// </summary>
    public static bool NeedUpdateNewBuildingState = false;
    public static IGameBuilding UpgradePt = null;
    static GameObject uiSpendDiaInfoBox;
    /// <summary>
    /// True only on frames where realtimeSinceStartup crossed a whole second; SetCostValue
    /// recomputes it every call.
    /// </summary>
    static bool flagSecPassed = false;
    static GameObject uiEvoUI;
    /// <summary>
    /// Tween for a displayed counter: x is the start value, y the target, z the elapsed seconds and
    /// w the duration. A tween runs while z &lt; w. A default (all-zero) vector does not run until
    /// SetNewResourceNums or SetScoreNum starts it.
    /// </summary>
    static Vector4 numDiamond;
    static Vector4 numGold;
    static Vector4 numStone;
    static Vector4 numCrystal;
    static Vector4 numScore;
    public static float attackViewTimeCountDown;
    static bool flagShowDefenceDeploy = false;
    static GameObject SoldierInfoObj;
    static GameObject uiAttackUI;
    /// <summary>
    /// Singleton fetched once during static initialization.
    /// </summary>
    static UI_Attack_Manager uiAttackMnger = UI_Attack_Manager.getInstance();
    static GameObject uiPlunderUI;
    static UI_Plunder_Manager uiPlunderMnger;
    /// <summary>
    /// Resource 1 plunder display. From and To are the attacker's own counter tween ends, Remain is
    /// what the target still shows, and LastRob is the amount that fades out after RobRes. In
    /// res1ChangeTime, x is elapsed time and y is the duration.
    /// </summary>
    static uint res1From;
    static uint res1To;
    static uint res1Remain;
    static uint res1LastRob;
    static Vector2 res1ChangeTime;
    /// <summary>
    /// Same roles as the res1 fields, for resource 2 (shown as Crystal).
    /// </summary>
    static uint res2From;
    static uint res2To;
    static uint res2Remain;
    static uint res2LastRob;
    static Vector2 res2ChangeTime;
    /// <summary>
    /// Latched true by UpdateAttackerUI. Because nothing in this class clears it, the return-button
    /// setup in that method runs only on the first frame its conditions all hold.
    /// </summary>
    static bool flagReturnOK;
    static GameObject mchallengeObj;
    static UI_Challenge_Manager uiChallengeMnger;
    static GameObject evoMenu;
    static UI_Build_Evolution_Castle_Manager uiEvoMenuMnger = UI_Build_Evolution_Castle_Manager.getInstance();
    static UI_3D_Data smUI3d;
    /// <summary>
    /// Shared source of ids for work bars, full icons, achievement bubbles, new bubbles and info
    /// cards. It only counts up, so ids are unique across all those kinds, and each Destroy call
    /// needs the id its Add returned.
    /// </summary>
    static int barIDCounter = 0;
    static bool flagShowGiftTip = false;
    /// <summary>
    /// Cache for GiftTipText; null until the first read.
    /// </summary>
    static string smGiftTip = null;
    public static bool isGuideBuyWorker = false;
    static GameObject achievementUI;
    public static TakeRwdErrorCode atkRwdCode = TakeRwdErrorCode.FAILED;
    public static bool FlagAtkReturn = false;
    public static int achievementId = 0;
    public static int nowSelectAchieveIndex = -1;
    public static Dictionary<int, int> IdEveryIndexDic = new Dictionary<int, int>();
    static GameObject achieveIconUI;
    public static ushort nowSelectAchId;
    static GameObject _InputPlayerNameUI = null;
    static UI_InputPlayerName_Manager _uiInputNameMgr = null;
    #endregion

    #region "UI reference"
    // Get UI interface object
    public static UI_Base_Data GetUIData(UI_Manager.UI_ObjectType type)
    {
        // Reads the cache without creating anything, so it returns null for a UI that GetUI has
        // not built yet. A value outside the array, such as ResObject_Number itself, throws
        // IndexOutOfRangeException.
        int index = (int)type;
        return smUIs[index];
    }
    
    #region "Object UI method - public"
    // Get UI Controller object
    // If not exist, then create first
    public static UI_Base_Data GetUI(UI_Manager.UI_ObjectType type)
    {
        // Lazy creation. If CreateUI returns null, or the object lacks a UI_Base_Data component,
        // the entry stays null and the next call tries to create it again.
        int index = (int)type;
        if (smUIs[index] == null)
        {
            GameObject uiObject = UI_Manager.getInstance().CreateUI(type);
            if (uiObject != null)
            {
                smUIs[index] = uiObject.GetComponent<UI_Base_Data>();
            }
        }
        
        return smUIs[index];
    }

        // Get UI gameobject
    public static GameObject GetGameObject(UI_Manager.UI_ObjectType type)
    {
        // Returns null when the UI could not be created, so callers that use the result as a
        // parent object must handle null.
        UI_Base_Data uiData = GetUI(type);
        if (uiData == null)
        {
            return null;
        }
        else
        {
            return uiData.gameObject;
        }
    }
    #endregion
    #endregion

    #region "Homeland UI stack method"
    public static GameObject HomelandObj
    {
        get
        {
            // Unity's overloaded == treats a destroyed object as null, so the homeland
            // controller's object is fetched again after the old one is destroyed.
            if (homelandObj == null)
            {
                homelandObj = GameHomeland.gCtl.gameObject;
            }
            return homelandObj;
        }
    }
    public static int GetSMUICount()
    {
        // Count of entries in the UI stack; 0 if the list is missing.
        return smUIStack == null ? 0 : smUIStack.Count;
    }

    /// <summary>
    /// Clearing only forgets the stacked UIs and calls no Hide, so they keep their current
    /// visibility. With reset3dUi true, it also rebinds the camera and builds the 3D UI that
    /// AddWorkBar and the other bubble methods require.
    /// </summary>
    public static void Reset(bool reset3dUi = true)
    {
        smUIStack.Clear();
        if (reset3dUi)
        {
            // Uses the legacy component shortcut; Camera.main must exist or this throws.
            smCam = Camera.main.camera;
            smCamMove = smCam.GetComponent<CameraMove_SelfMap>();

            Init3dUi(smCam.transform);
        }
    }

    /// <summary>
    /// Pushes a UI as the new top, applies the open option to the old top, then recomputes
    /// visibility for the whole stack. Returns null when the UI cannot be created; the stack is
    /// then left unchanged, though the chat may already have been popped.
    /// </summary>
    public static UI_Base_Data Push(UI_Manager.UI_ObjectType uiType, object parameter, UIOpenOption option = UIOpenOption.None)
    {
        // Each push first deselects the current slot, so a slot menu never stays active under a
        // newly opened window.
        if (GameHomeland.gCtl != null)
        {
            GameHomeland.gCtl.UnselectSlot();
        }

        // Chat is closed by every push except mail, the information box and the confirm window, so
        // those can open over a running chat (the chat's mail page asks before deleting a mail).
        if (uiType != UI_Manager.UI_ObjectType.ResObject_Mail && uiType != UI_Manager.UI_ObjectType.ResObject_InformationBox
            && uiType != UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd)
        {
            HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Chat);
        }

        // Push one ui object to stack and decide which UIs are visible to player
        UI_Base_Data uiData = GetUI(uiType);

        if (uiData == null)
        {
            // Nothing was pushed; callers that cast the result or read .gameObject will fail on
            // this null.
            return uiData;
        }
        
        // oldTop is null for an empty stack, which the HideParent and PopParent branches check
        // for.
        UI_Base_Data oldTop = smUIStack.Count > 0 ? smUIStack.First.Value : null;

        // Pushing the current top again returns at once. The option is ignored, and Parameter is
        // not replaced, so the new argument is lost.
        if (uiData == oldTop)
        {
            return uiData;
        }

        // ResetStack keeps only the bottom entry. For example, a stack of [Mall, Gift, HomeLand]
        // becomes [HomeLand], and after the push below it becomes [X, HomeLand].
        if (option == UIOpenOption.ResetStack)
        {
            while (smUIStack.Count > 1)
            {
                smUIStack.First.Value.Hide();
                smUIStack.RemoveFirst();
            }
        }
        else if (option == UIOpenOption.HideParent)
        {
            // It might be null if first push
            if (oldTop != null)
            {
                // The parent stays in the stack, and IterateStackForVisiblity hides it because of
                // this flag. It comes back when a later Pop makes it top again, since Pop clears
                // the new top's flag.
                oldTop.BeHidden = true;
            }
        }
        else if (option == UIOpenOption.PopParent)
        {
            // PopParent replaces the top: the old top is hidden and removed before the new UI goes
            // on.
            if (oldTop != null)
            {
                oldTop.Hide();
                smUIStack.RemoveFirst();
            }
        }

        // A UI that is already deeper in the stack is not moved; AddFirst adds a second node for
        // it. Pop(type) then removes only the first node it finds.
        smUIStack.AddFirst(uiData);
        // The pushed UI is the top, shown whatever flag it kept from an earlier time under a
        // HideParent push (popped with its child by Pop(n) or ShowHomelandBaseUI).
        uiData.BeHidden = false;
        
        // Parameter is set before IterateStackForVisiblity calls Show, so the UI's Show sees the
        // new value.
        uiData.Parameter = parameter;
        // Set flag for hiding or displaying
        IterateStackForVisiblity();

        return uiData;
    }

    public static UI_Base_Data Push(UI_Manager.UI_ObjectType uiType, UIOpenOption option = UIOpenOption.None)
    {
        // Parameterless form; passes a boxed 0 as the parameter.
        return Push(uiType, 0, option);
    }

    /// <summary>
    /// Closes one UI by type wherever it sits in the stack, not only at the top.
    /// </summary>
    public static void Pop(UI_Manager.UI_ObjectType uiType)
    {
        // Hide the ui immediatly
        int index = (int)uiType;
        // A UI type that was never created is ignored, and visibility is not recomputed.
        if (smUIs[index] == null)
        {
            return;
        }
        
        UI_Base_Data uiData = smUIs[index];
        uiData.Hide();
        // Hide runs even if the UI is not in the stack, in which case Remove does nothing.
        smUIStack.Remove(uiData);

        if (smUIStack.Count == 0)
        {
            return;
        }
        
        // Reset the top ui visibility
        smUIStack.First.Value.BeHidden = false;
        // Clearing the new top's flag re-shows a parent that a HideParent push had hidden.
        IterateStackForVisiblity();
    }
    /// <summary>
    /// Pops from the top. A count below 1 is raised to 1, and a count larger than the stack stops
    /// when the stack is empty; for example, Pop(3) on two entries pops both and returns without a
    /// visibility pass.
    /// </summary>
    public static void Pop(int popCount = 1)
    {
        if (popCount < 1)
        {
            popCount = 1;
        }
        while (smUIStack.Count > 0 && popCount > 0)
        {
            popCount--;
            UI_Base_Data uiData = smUIStack.First.Value;
            uiData.Hide();
            smUIStack.RemoveFirst();
        }
        
        if (smUIStack.Count == 0)
        {
            return;
        }
        
        // Reset the top ui visibility
        smUIStack.First.Value.BeHidden = false;
        IterateStackForVisiblity();
    }

    /// <summary>
    /// Hides and removes every entry, skipping Hide for null entries. No visibility pass is needed
    /// because nothing is left.
    /// </summary>
    public static void PopAll()
    {
        while (smUIStack.Count > 0)
        {
            UI_Base_Data uiData = smUIStack.First.Value;
            if (uiData != null)
            {
                smUIStack.First.Value.Hide();
            }
            smUIStack.RemoveFirst();
        }
    }

    /// <summary>
    /// Walks from the top down. Once a visible entry is full-screen, everything below it is hidden.
    /// For example, [Confirm(not full), Mall(full), HomeLand] shows Confirm and Mall and hides
    /// HomeLand. An entry hidden by BeHidden does not set fullScreen, so entries below it can still
    /// show.
    /// </summary>
    private static void IterateStackForVisiblity()
    {
        bool fullScreen = false;
        foreach (UI_Base_Data uicData in smUIStack)
        {
            if (fullScreen)
            {
                uicData.Hide();
            }
            else if (uicData.BeHidden)
            {
                uicData.Hide();
            }
            else
            {
                uicData.Show();
                fullScreen = uicData.FullScreen; 
            }
        }
    }
    #endregion

    #region "Homeland UI常用"
    /// <summary>
    /// Pops back to the bottom entry. With one entry it returns early. With none, Pop(-1) is raised
    /// to 1, finds the stack empty and does nothing.
    /// </summary>
    public static void ShowHomelandBaseUI()
    {
        int count2Pop = HomelandUIMnger.GetSMUICount();
        if (count2Pop == 1)
        {
            return;
        }

        HomelandUIMnger.Pop(count2Pop - 1);
    }

    /// <summary>
    /// Toggles the homeland UI's GameObject without touching the stack. Uses GetUIData, so nothing
    /// happens before the homeland UI exists. Comparing activeSelf first skips redundant SetActive
    /// calls.
    /// </summary>
    public static void SetHomelandUIVisible(bool show)
    {
        UI_HomeLand_Data uiData = (UI_HomeLand_Data)GetUIData(
                UI_Manager.UI_ObjectType.ResObject_HomeLand
            );

        if (uiData != null)
        {
            GameObject uiOwnerHomeland = uiData.gameObject;
            if (uiOwnerHomeland.activeSelf != show)
            {
                uiOwnerHomeland.SetActive(show);
            }
        }
    }
    #endregion

    #region "Homeland UI callback method"
    #region "Broadcast"
    public static void BroadCast(string function)
    {
        BroadCast(function, null);
    }

    /// <summary>
    /// Overload taking object. A non-string argument turns into a null function name through the as
    /// cast.
    /// </summary>
    public static void BroadCast(object function)
    {
        BroadCast(function as string, null);
    }

    /// <summary>
    /// Sends the message to every created UI whose component is enabled. DontRequireReceiver lets
    /// UIs without a matching method ignore it instead of logging an error.
    /// </summary>
    public static void BroadCast(string function, object parameter)
    {
        foreach(UI_Base_Data uiData in smUIs)
        {
            if (uiData != null && uiData.enabled)
            {
                uiData.SendMessage(function, parameter, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
    #endregion

    #region "HomelandAct:for UI PeekCmd- public"
    /// <summary>
    /// Packs the action code into the upper 16 bits and para into the lower bits. For example, code
    /// 5 with para 3 gives 327683. The pair survives GetUiActionCode/GetUiActionPara only for para
    /// in 0..32767; para -1 gives 327679, which decodes as code 4 and para -1.
    /// </summary>
    public static int PeekCmd(HomelandActCode ac, int para = 0)
    {
        return ((int)ac << 16) + para;
    }

    public static HomelandActCode GetUiActionCode(int codeValue)
    {
        // Arithmetic shift drops the lower 16 bits and leaves the code.
        return (HomelandActCode)(codeValue >> 16);
    }

    public static int GetUiActionPara(int codeValue)
    {
        // Shifting left then right sign-extends the low 16 bits. A low part of 40000 therefore
        // comes back as 40000 - 65536 = -25536.
        return (int)(codeValue<<16)>>16;
    }

    // Close the switch button
    public static void CloseSlotMenu()
    {
        // Indexes the cache directly, so the homeland UI must already exist; otherwise this throws
        // NullReferenceException.
        UI_HomeLand_Manager.SetButtonList_Close(smUIs[(int)UI_Manager.UI_ObjectType.ResObject_HomeLand].gameObject);
    }
    #endregion

    #region "UI ACT: For GameBuilding BroadCast - private"

    /// <summary>
    /// Builds the slot menu on the homeland UI: a Build/Upgrade pair for an empty slot, a
    /// castle-specific pair, or the building's own GetIn for any other type.
    /// </summary>
    public static void ShowMenuItem(GameBuildingSlot slotPt)
    {
        if (slotPt == null)
        {
            // A null slot does nothing, and nowBuildingSlot is left unchanged.
            return;
        }

        // Count of newly unlocked buildings
        int newBuildCount = 0;
        // Sums numChange over every building read-state entry. This total is the number shown on
        // the Build button's "new" badge, and opening building cards resets the entries in
        // AddNewBuildingCard.
        if (GameManager.UserInfoMgr.FuncBuilding_ReadStateDic.Count > 0)
        {
            foreach (BuildingLvUpInfo lvUpInfo in GameManager.UserInfoMgr.FuncBuilding_ReadStateDic.Values)
            {
                newBuildCount += lvUpInfo.numChange;
            }
        }

		// Player has not build anything here
		if (slotPt.BuildingPt == null)
		{
            // Init
            UI_HomeLand_Manager.SetButtonList_Init(UiOwnerHomeLand, 1, 0);
            // New building
            UI_HomeLand_Manager.SetButtonList_ButtonInfo(UiOwnerHomeLand, 1,
                GameHomeland.gCtl.gameObject,
                "SendHomelandAct",
                PeekCmd(HomelandActCode.ShowBuildingTypeUI, 0),
                BuildingActBtnName.Build,
                UI_Type_Resources.None,
                0
            );
            // Upgrade 
            UI_HomeLand_Manager.SetButtonList_ButtonInfo(UiOwnerHomeLand, 2,
                GameHomeland.gCtl.gameObject,
                "ChangeUiState",
                10008,
                BuildingActBtnName.Upgrade,
                UI_Type_Resources.None,
                0
            );
            // Open
            UI_HomeLand_Manager.SetButtonList_Open(UiOwnerHomeLand);

            // The badge is shown only when some unlocked count is pending. A zero total leaves the
            // badge in whatever state SetButtonList_Init gave it.
            if (newBuildCount > 0)
            {
                UI_HomeLand_Manager.SetButtonList_ButtonTips_New_Display(UiOwnerHomeLand, 1, true);
                UI_HomeLand_Manager.SetButtonList_ButtonTips_NewNumber(UiOwnerHomeLand, 1, newBuildCount);
            }

            // Returns before nowBuildingSlot is set, so UpdateNowBuildingMenu keeps referring to
            // the last slot that had a building.
            return;
		}
        // Remembered so UpdateNowBuildingMenu can rebuild this slot's menu later.
        nowBuildingSlot = slotPt;
        BuildingDetailType_Enum btc = slotPt.BuildingPt.BuildingTypeCode;
        switch (btc)
        {
            // The castle gets two buttons. Build sends ChangeUiState with 10004, and Upgrade packs
            // ShowEvoConfirmWnd with the player's current land count as the parameter. Both get
            // the same new-building badge as the empty slot.
            case BuildingDetailType_Enum.BuildingDType_Castle:
                // Init: build and upgrade
                UI_HomeLand_Manager.SetButtonList_Init(UiOwnerHomeLand, 2, 0);
                // Build
                UI_HomeLand_Manager.SetButtonList_ButtonInfo(UiOwnerHomeLand, 1,
                    GameHomeland.gCtl.gameObject,
                    "ChangeUiState",
                    10004,
                    BuildingActBtnName.Build,
                    UI_Type_Resources.None,
                    0
                );
                if (newBuildCount > 0)
                {
                    UI_HomeLand_Manager.SetButtonList_ButtonTips_New_Display(UiOwnerHomeLand, 1, true);
                    UI_HomeLand_Manager.SetButtonList_ButtonTips_NewNumber(UiOwnerHomeLand, 1, newBuildCount);
                }
                // Upgrade: the castle's evolution window, which opens the next land
                UI_HomeLand_Manager.SetButtonList_ButtonInfo(UiOwnerHomeLand, 2,
                    GameHomeland.gCtl.gameObject,
                    "SendHomelandAct",
                    PeekCmd(HomelandActCode.ShowEvoConfirmWnd, GameManager.UserInfoMgr.MyLandInfo.Count),
                    BuildingActBtnName.Upgrade,
                    UI_Type_Resources.None,
                    0
                );
                // Open
                UI_HomeLand_Manager.SetButtonList_Open(UiOwnerHomeLand);
                break;
            default:
				// Every other building type builds its own menu through GetIn.
				slotPt.BuildingPt.GetIn();
                break;
        }
    }

    /// <summary>
    /// Opens the screen or window a homeland state names (GameHomeland.DoAction's actions). The
    /// building windows act on the selected slot's building; a building's own screen opens through
    /// its ShowFunction, as a tap on it does.
    /// </summary>
    public static void ChangeToUiState(
        HomeLandUiState newState,
        int para
    )
    {
        // The selected slot is read once; selected is null both when no slot is selected and when
        // the slot is empty, and the states that need a building skip then.
        GameBuildingSlot slot = GameHomeland.gCtl.nowSelectedSlot;
        IGameBuilding selected = slot != null ? slot.BuildingPt : null;
        // Stays None for states handled inside the switch. States that set it are resolved after
        // the switch to a building's ShowFunction.
        BuildingDetailType_Enum function = BuildingDetailType_Enum.BuildingDType_None;
        switch (newState)
        {
            case HomeLandUiState.OwnerHomeland:
                // Closes the shared information box and the evolution menu, which are not on the
                // stack, then pops back to the base UI.
                CloseConfirmWnd();
                CloseEvoMenu();
                ShowHomelandBaseUI();
                break;
            case HomeLandUiState.AttackerView:
                // Stores the plunder object for RobRes and UpdateAttackerUI. A null from Push
                // would throw here.
                uiPlunderUI = Push(UI_Manager.UI_ObjectType.ResObject_Plunder).gameObject;
                break;
            case HomeLandUiState.SlotSelected:
                ShowMenuItem(slot);
                break;
            case HomeLandUiState.BuildingTypeMenu:
                // Opens the building UI with a boxed 1 as its parameter.
                Push(UI_Manager.UI_ObjectType.ResObject_Building, 1, UIOpenOption.None);
                break;
            case HomeLandUiState.BuildSelectMenu:
                // para picks which group of building cards ShowBuildingListUI prepares: 1, 2 or 3.
                ShowBuildingListUI(para);
                break;
            case HomeLandUiState.ConfirmCancelBuild:
                ShowConfirmCancelBuild();
                break;
            case HomeLandUiState.ConfirmCancelUpgrade:
                ShowConfirmCancelUpgrade();
                break;
            case HomeLandUiState.ConfirmSell:
                ShowDestroyConfirmWnd(HomelandMsgEnum.DestroyBuildingTitle, HomelandMsgEnum.DestroyBuildingContent);
                break;
            case HomeLandUiState.ConfirmUpgrade:
            case HomeLandUiState.ShowEvolutionMenu:
                // The homeland's upgrade: the castle's evolution window, whose button opens the next land.
                ShowEvoMenu();
                break;
            case HomeLandUiState.ShowBuildingInfoWnd:
                if (selected != null)
                {
                    // The info window opens only when the selected slot holds a building.
                    ShowBuildingInfo((int)selected.BuildingTypeCode);
                }
                break;
            case HomeLandUiState.ConfirmSpendMoney:
            case HomeLandUiState.ConfirmNerdWndBuildSpdUp:
                if (selected != null)
                {
                    // Sent to every created UI through BroadCast, with the selected building's
                    // type code; it is skipped when no building is selected.
                    BroadCast("SpeedUpConstruct", (int)selected.BuildingTypeCode);
                }
                break;
            case HomeLandUiState.ConfirmBuyNerd:
            case HomeLandUiState.ConfirmNerdWndSpendMoney:
                ShowConfirmBuyNerd();
                break;
            case HomeLandUiState.ShowWorkInfo:
                ShowWorkInfoUI();
                break;
            case HomeLandUiState.ShowHeroBar:
            case HomeLandUiState.ShowHeroGift:
                function = BuildingDetailType_Enum.BuildingDType_Tavern;
                break;
            case HomeLandUiState.ShowSmithy:
                function = BuildingDetailType_Enum.BuildingDType_Smithy;
                break;
            case HomeLandUiState.ShowHouse:
                function = BuildingDetailType_Enum.BuildingDType_House;
                break;
            case HomeLandUiState.ShowBarrack:
                if (BarrackBuilding.nowSelectedBarrack != null)
                {
                    // The barrack remembered by BarrackBuilding takes precedence over the selected
                    // slot's building.
                    BarrackBuilding.nowSelectedBarrack.ShowFunction(false);
                }
                else if (selected != null)
                {
                    selected.ShowFunction(false);
                }
                break;
            case HomeLandUiState.ShowAtkTech:
                function = BuildingDetailType_Enum.BuildingDType_AttackTechnology;
                break;
            case HomeLandUiState.ShowDefTech:
                function = BuildingDetailType_Enum.BuildingDType_DefenceTechnology;
                break;
            case HomeLandUiState.ShowTrapTech:
                function = BuildingDetailType_Enum.BuildingDType_TrapTechnology;
                break;
            case HomeLandUiState.ShowBlackMarket:
                function = BuildingDetailType_Enum.BuildingDType_BlackMarket;
                break;
            case HomeLandUiState.ShowCasinoBd:
                function = BuildingDetailType_Enum.BuildingDType_GamblingHouse;
                break;
            case HomeLandUiState.ShowAlchemyDlg:
                function = BuildingDetailType_Enum.BuildingDType_AlchemyFactory;
                break;
            case HomeLandUiState.ShowAccountScore:
                Push(UI_Manager.UI_ObjectType.ResObject_Account_challenge);
                break;
            case HomeLandUiState.ShowChallenge:
                Push(UI_Manager.UI_ObjectType.ResObject_Challenge);
                break;
            case HomeLandUiState.ShowConfigMenu:
                Push(UI_Manager.UI_ObjectType.ResObject_Settings);
                break;
            case HomeLandUiState.ShowAchievement:
                ShowAchievementUI();
                break;
            case HomeLandUiState.ShowBuildingTechTree:
                Push(UI_Manager.UI_ObjectType.ResObject_Build_Info);
                break;
            case HomeLandUiState.ShowGiftDlg:
                // HideParent flags the current top as hidden under the gift window, so it
                // reappears when the gift window is popped.
                Push(UI_Manager.UI_ObjectType.ResObject_Gift, UIOpenOption.HideParent);
                break;
            case HomeLandUiState.ShowMailDlg:
                // Mail and enemy list both open the mail list UI.
                Push(UI_Manager.UI_ObjectType.ResObject_MailList);
                break;
            case HomeLandUiState.ShowQuestDlg:
                Push(UI_Manager.UI_ObjectType.ResObject_Quest);
                break;
            case HomeLandUiState.ShowAchieveIconUI:
                ShowAchIconInfo();
                break;
            case HomeLandUiState.TryShowMallDlg:
                // The mall receives para, boxed, as its Parameter.
                Push(UI_Manager.UI_ObjectType.ResObject_Mall, para);
                break;
            case HomeLandUiState.ShowEnemyList:
                Push(UI_Manager.UI_ObjectType.ResObject_MailList);
                break;
        }
        if (function != BuildingDetailType_Enum.BuildingDType_None)
        {
            // Uses the selected building if its type matches; otherwise it uses the first building
            // of that type in the homeland. For example, ShowSmithy with the castle selected opens
            // the first smithy; if there is none, nothing opens.
            IGameBuilding building = selected != null && selected.BuildingTypeCode == function ? selected : GameHomeland.gCtl.GetFirstBuildingByType(function);
            if (building != null)
            {
                building.ShowFunction(false);
            }
        }
    }
    #endregion

    #region "UI: For Normal"
	// 解体空き地をする確認ウィンドウ表示
	public static void ShowDestroyConfirmWnd(
		HomelandMsgEnum title,
		HomelandMsgEnum content
		)
	{
		// Any open information box is closed first. The box is the single shared one stored on
		// GameManager, created here on first use. It is driven through UI_Information Box_Manager,
		// not the UI stack, so Pop never closes it.
		CloseConfirmWnd();

        GameObject uiConfirm = GameManager._GMgr.UI_InformationBox;
        if (uiConfirm == null)
        {
            uiConfirm = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
            GameManager._GMgr.UI_InformationBox = uiConfirm;
        }

        UI_InformationBox_Manager.SetType(uiConfirm, UI_Type_Message.YN);

        // HomelandMsgEnum
        UI_InformationBox_Manager.Set_YN_TitleText(uiConfirm,
            DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance().getInfo((int)title).content.GetValue()
        );

        UI_InformationBox_Manager.Set_YN_Text(uiConfirm, 
            DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance().getInfo((int)content).content.GetValue()
        );
        // Yes sends ReqNowSlotDestroy and No sends ShowHomelandUI as messages to the homeland
        // controller's object.
        UI_InformationBox_Manager.Set_YN_ButtonFunction(uiConfirm,
            GameHomeland.gCtl.gameObject,
			"ReqNowSlotDestroy",
			"ShowHomelandUI"
        );

        UI_InformationBox_Manager.Display(uiConfirm);
	}

    public static UI_InformationBox_Data ShowArmyTemplateErrorWnd()
    {
        // Unlike the helpers built on GameManager's shared box, this goes through Push, so the box
        // becomes the stack top and Pop can close it. Pushing an information box does not pop the
        // chat.
        UI_InformationBox_Data uiData = (UI_InformationBox_Data)Push(UI_Manager.UI_ObjectType.ResObject_InformationBox);

        uiData.SetType(UI_Type_Message.BM);
        String_Hits_Reader reader = DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance();
        uiData.Set_BM_TitleText(reader.getInfo(546).content.GetValue());

        uiData.Set_BM_Text(reader.getInfo(547).content.GetValue());

        uiData.Display();
        return uiData;
    }

    public static void CloseArmytemplateWnd()
    {
        // Closes GameManager's shared box only. The box pushed by ShowArmyTemplateErrorWnd is
        // reached through GameManager, not through the stack.
        if (GameManager._GMgr.UI_InformationBox == null)
        {
            return;
        }

        UI_InformationBox_Manager.Disappear(GameManager._GMgr.UI_InformationBox);
    }
    
    /// <summary>
    /// Pushes the building info UI, then fills the rows for the given type. Row values pair the
    /// current level's figure with the figure read at level 255, which the UI receives as the bar
    /// maximum.
    /// </summary>
    public static void ShowBuildingInfo(int buildType)
    {
        UI_Build_Info_Data uiData = (UI_Build_Info_Data)Push(UI_Manager.UI_ObjectType.ResObject_Build_Info);

        BuildingDetailType_Enum bdType = (BuildingDetailType_Enum)buildType;
        int buildLv;
        // The four barrack-family types share one combined barrack level, not the level of a
        // single building.
        if (bdType == BuildingDetailType_Enum.BuildingDType_InfantryBar ||
            bdType == BuildingDetailType_Enum.BuildingDType_WizardTower ||
            bdType == BuildingDetailType_Enum.BuildingDType_MachineryFactory ||
            bdType == BuildingDetailType_Enum.BuildingDType_DevilGate
            )
        {
            buildLv = GameManager.UserInfoMgr.CombinedBarrackLevel;
        }
        else
        {
            buildLv = GameHomeland.gCtl.GetBuildingLevel(bdType);
        }
        uiData.SetInfo_Buildname(buildType, buildLv);
        uiData.SetMain_Info_Text(BuildingInfoSpot.GetBuildingInfoStr(bdType, 0));

        String_Interface_Reader sReader = DataReaderClassEx<inch.dramevo.TextInfo, String_Interface_Reader>.getInstance();

        switch (bdType)
        {
            case BuildingDetailType_Enum.BuildingDType_DepotRes1:
            case BuildingDetailType_Enum.BuildingDType_DepotRes2:

                // stringID is declared here, but switch sections share one scope, so the mine case
                // assigns it again without redeclaring.
                int stringID = bdType == BuildingDetailType_Enum.BuildingDType_DepotRes1 ? 1926 : 1927;
                uiData.SetBarList_Label(0, sReader.getInfo(stringID).content.GetValue());

                // Current capacity and the level-255 value become the value and maximum of bar row
                // 0.
                int nowDepotCapcity = (int)BuildingInfoSpot.GetStrongRoomCapcity(bdType, buildLv);
                int maxDepotCapcity = (int)BuildingInfoSpot.GetStrongRoomCapcity(bdType, 255);
                uiData.SetNumberList_Number(0, nowDepotCapcity, maxDepotCapcity);
				break;

            case BuildingDetailType_Enum.BuildingDType_MineRes1:
            case BuildingDetailType_Enum.BuildingDType_MineRes2:
                stringID = bdType == BuildingDetailType_Enum.BuildingDType_MineRes1 ? 1928 : 1930;
                uiData.SetBarList_Label(0, sReader.getInfo(stringID).content.GetValue());

                // Row 0 shows output and row 1 shows storage, each as the current level against
                // level 255.
                int nowMineOutput = (int)BuildingInfoSpot.GetMineProduce(bdType, buildLv);
                int maxMineOutput = (int)BuildingInfoSpot.GetMineProduce(bdType, 255);
                uiData.SetNumberList_Number(0, nowMineOutput, maxMineOutput);

                stringID = bdType == BuildingDetailType_Enum.BuildingDType_MineRes1 ? 1929 : 1931;
                uiData.SetBarList_Label(1, sReader.getInfo(stringID).content.GetValue());

                // 資材蓄積量
                int nowMineStrogeLimit = (int)BuildingInfoSpot.GetMineMaxStorage(bdType, buildLv);
                int maxMineStrogeLimit = (int)BuildingInfoSpot.GetMineMaxStorage(bdType, 255);
                uiData.SetNumberList_Number(1, nowMineStrogeLimit, maxMineStrogeLimit);
                break;

            case BuildingDetailType_Enum.BuildingDType_House:
                uiData.SetBarList_Label(0, sReader.getInfo(1915).content.GetValue());

                int nowCastleFood = BuildingInfoSpot.GetHouseProvideFood(buildLv);
                int maxCastleFood = BuildingInfoSpot.GetHouseProvideFood(255);
                uiData.SetNumberList_Number(0, nowCastleFood, maxCastleFood);
                break;
            case BuildingDetailType_Enum.BuildingDType_Airship:
                // 召喚可能兵士数
                uiData.SetBarList_Label(0, sReader.getInfo(1912).content.GetValue());

                // Three rows for the airship: units that can be placed, heroes that can be placed,
                // and heroes in total, each as the current level against level 255.
                int nowAirGateCapacity = BuildingInfoSpot.GetAirShipPutUnitMaxNum(buildLv);
                int maxAirGateCapacity = BuildingInfoSpot.GetAirShipPutUnitMaxNum(255);
                uiData.SetNumberList_Number(0, nowAirGateCapacity, maxAirGateCapacity);

                // 召喚可能英雄数
                uiData.SetBarList_Label(1, sReader.getInfo(1913).content.GetValue());

                nowAirGateCapacity = BuildingInfoSpot.GetAirshipPutHeroMaxNum(buildLv);
                maxAirGateCapacity = BuildingInfoSpot.GetAirshipPutHeroMaxNum(255);
                uiData.SetNumberList_Number(1, nowAirGateCapacity, maxAirGateCapacity);

                // 戦線に投入できる英雄数
                uiData.SetBarList_Label(2, sReader.getInfo(1935).content.GetValue());

                nowAirGateCapacity = BuildingInfoSpot.GetAirshipAllHeroMaxNum(buildLv);
                maxAirGateCapacity = BuildingInfoSpot.GetAirshipAllHeroMaxNum(255);
                uiData.SetNumberList_Number(2, nowAirGateCapacity, maxAirGateCapacity);               
                
                break;

            case BuildingDetailType_Enum.BuildingDType_Fort:
                // The fort uses the defence layout and reads its level from the user info, not
                // buildLv. Each value is shown as the current figure plus the increase to the next
                // level.
                uiData.Change_to_DenfendType();

                int unlockLevel = BuildingInfoSpot.GetOutterDefenceUnlockLevel();
                int nowLevel = GameManager.UserInfoMgr.GetBuildingLevel((int)BuildingDetailType_Enum.BuildingDType_Fort);
                int nextLv = nowLevel + 1;
                // True while the fort level is at or below the unlock level. For example, with an
                // unlock level of 5, level 3 gives true, so only the unlock level is shown; level
                // 6 gives false, so outer-area figures are filled in.
                bool flgUnlock = nowLevel <= unlockLevel;

                // 外門解放レベル
                uiData.Set_Outarea_Lock(flgUnlock);

                // Area argument 1 feeds the main-area setters and 2 feeds the outer-area setters.
                // Each increase is the next level's value minus the current one, such as 12 - 10 =
                // 2.
                int nowDefArmyCapacity = BuildingInfoSpot.GetDefLvSoilderPopLimit(nowLevel,1);
                int incresDefArmyCapacity = BuildingInfoSpot.GetDefLvSoilderPopLimit(nextLv, 1) - nowDefArmyCapacity;

                int nowDefHeroCapacity = BuildingInfoSpot.GetDefLvHeroLimit(nowLevel, 1);
                int incresDefHeroCapacity = BuildingInfoSpot.GetDefLvHeroLimit(nextLv, 1) - nowDefHeroCapacity;

                int nowDefPosLength = BuildingInfoSpot.GetDefLvDefAreaWidth(nowLevel, 1);
                int increasDefPodLength = BuildingInfoSpot.GetDefLvDefAreaWidth(nextLv, 1) - nowDefPosLength;

                uiData.Set_Mainarea_Info_pop(nowDefArmyCapacity,incresDefArmyCapacity);
                uiData.Set_Mainarea_Info_Buildpop(nowDefHeroCapacity,incresDefHeroCapacity);
                uiData.Set_Mainarea_Info_Area(nowDefPosLength,increasDefPodLength);

                if (flgUnlock)
                {
                    uiData.Set_OutSide_unLock_Level(unlockLevel);
                }
                else
                {
                    int nowDefArmyCapacityOut = BuildingInfoSpot.GetDefLvSoilderPopLimit(nowLevel,2);
                    int incresDefArmyCapacityOut = BuildingInfoSpot.GetDefLvSoilderPopLimit(nextLv, 2) - nowDefArmyCapacityOut;

                    int nowDefHeroCapacityOut = BuildingInfoSpot.GetDefLvHeroLimit(nowLevel, 2);
                    int incresDefHeroCapacityOut = BuildingInfoSpot.GetDefLvHeroLimit(nextLv, 2) - nowDefHeroCapacityOut;

                    int nowDefPosLengthOut = BuildingInfoSpot.GetDefLvDefAreaWidth(nowLevel, 2);
                    int increasDefPodLengthOut = BuildingInfoSpot.GetDefLvDefAreaWidth(nextLv, 2) - nowDefPosLengthOut;

                    uiData.Set_Outarea_Info_pop(nowDefArmyCapacityOut,incresDefArmyCapacityOut);
                    uiData.Set_Outarea_Info_Buildpop(nowDefHeroCapacityOut,incresDefHeroCapacityOut);
                    uiData.Set_Outarea_Info_Area(nowDefPosLengthOut,increasDefPodLengthOut);
                }

                break;
            case BuildingDetailType_Enum.BuildingDType_Castle:
                // 主資源を蓄えられる量
                int nowCastleStroge = BuildingInfoSpot.GetStorageMaxLoad(BuildingDetailType_Enum.BuildingDType_Castle, buildLv);
                // Storage gain is next level minus current, and the maximum is read at castle
                // level 18. Both bar rows receive these same storage numbers.
                int increasCastleStroge = BuildingInfoSpot.GetStorageMaxLoad(BuildingDetailType_Enum.BuildingDType_Castle, buildLv + 1) - nowCastleStroge;

                int maxCastleStroge = BuildingInfoSpot.GetStorageMaxLoad(BuildingDetailType_Enum.BuildingDType_Castle, 18);

                String_Interface_Reader ic_Reader = DataReaderClassEx<inch.dramevo.TextInfo, String_Interface_Reader>.getInstance();
                string stroge_txt = ic_Reader.getInfo(1932).content.GetValue();
                string  food_txt= ic_Reader.getInfo(1933).content.GetValue(); 

                uiData.SetBarList_Label(0, stroge_txt);
                uiData.SetBarList_Label(1, food_txt);
                uiData.SetNumberList_Number_UP(0, nowCastleStroge, increasCastleStroge,maxCastleStroge);
                uiData.SetNumberList_Number_UP(1, nowCastleStroge, increasCastleStroge,maxCastleStroge);

                // 是否為最大等級
                uiData.SetCastleModle(buildLv);
                // At level 18 no requirement list is built, and the break leaves the switch.
                if (buildLv == 18)
                {
                    uiData.SetCastleIsMaxLevel(true);
                    break;
                }
                uiData.SetCastleIsMaxLevel(false);
                
                // 次段階成長のため必要な建築物が解放されるかどうかの判定
                List<BuildingNumberLvInfoC> nextRequireBdList = BuildingInfoSpot.GetCastleUpgradeRequirement(buildLv + 1);
                int needBdCount = 0;
                foreach (BuildingNumberLvInfoC bdNbInfo in nextRequireBdList)
                {
                    int tmpBuildType = (int)bdNbInfo.id.GetValue();
                    BuildingDetailType_Enum bdtyple = (BuildingDetailType_Enum)tmpBuildType;
                    int needBuildLv = bdNbInfo.buildNeedLv.GetValue();

                    // 現在よりも+1まで表示:兵营和魔法师塔与魔兽巢穴
                    int LvindexOffset = needBuildLv - 1;
                    // Equals needBuildLv for ordinary buildings. Barrack-family types are
                    // converted through GetCombinedBarrackLevel. An entry grays out when its shown
                    // level is 1.
                    int buildShowLv;
                    if (bdtyple == BuildingDetailType_Enum.BuildingDType_InfantryBar ||
                        bdtyple == BuildingDetailType_Enum.BuildingDType_WizardTower ||
                        bdtyple == BuildingDetailType_Enum.BuildingDType_MachineryFactory ||
                        bdtyple == BuildingDetailType_Enum.BuildingDType_DevilGate
                        )
                    {
                        buildShowLv = BarrackBuilding.GetCombinedBarrackLevel(LvindexOffset + 1, tmpBuildType);
                    }
                    else
                    {
                        buildShowLv = LvindexOffset + 1;
                    }

                    bool isGray = (buildShowLv == 1);
                    uiData.SetBulidingList_Create(needBdCount, tmpBuildType, buildShowLv, isGray );
                    needBdCount++;
				}
                break;
			default:
				break;
        }
    }
    
    public static void ShowConfirmRevergeWnd(
        HomelandMsgEnum tittle,
        HomelandMsgEnum content,
        int index
        )
    {

        // Keeping the box in uiSpendDiaInfoBox makes SetCostValue act on it every frame from now
        // on. This method sets the box type and texts only.
        uiSpendDiaInfoBox = GameManager._GMgr.UI_InformationBox;
        if (uiSpendDiaInfoBox == null)
        {
            uiSpendDiaInfoBox = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
            GameManager._GMgr.UI_InformationBox = uiSpendDiaInfoBox;
        }

        String_Hits_Reader hitsReader = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance();

        UI_InformationBox_Manager.SetType(uiSpendDiaInfoBox, UI_Type_Message.YN);

        UI_InformationBox_Manager.Set_YN_Text(uiSpendDiaInfoBox,
            hitsReader.getInfo(3032).content.GetValue()
        );

        UI_InformationBox_Manager.Set_YN_TitleText(uiSpendDiaInfoBox,
            hitsReader.getInfo(3030).content.GetValue()
        );
    }
  #endregion

    #region  "修改建筑物模式"
    /// <summary>
    /// Value computed by the most recent SetCostValue call, so it is current only after that call
    /// in the same frame.
    /// </summary>
    public static bool FlagSecPassed
    {
        get
        {
            return flagSecPassed;
        }
    }
    public static void SetCostValue()
    {
        // Detects a whole-second boundary. At 12.03 s with a 0.05 s frame, floor(11.98) = 11 < 12
        // gives true; at 12.50 s it gives false. With Time.timeScale at 0, deltaTime is 0 and the
        // test never passes.
        if (Mathf.FloorToInt(Time.realtimeSinceStartup - Time.deltaTime) < 
            Mathf.FloorToInt(Time.realtimeSinceStartup))
        {
            flagSecPassed = true;
        }
        else {
            flagSecPassed = false;
        }

        // The flag above is still updated when no spend box is registered.
        if (uiSpendDiaInfoBox == null)
        {
            return;
        }

        // With diaCost at 0, a second boundary takes the else branch and closes the shared
        // information box.
        int diaCost = 0;

        bool money = smUserInfo.HaveMoney(diaCost);
        if (flagSecPassed)
        {        
            if (diaCost > 0)
            {
                UI_InformationBox_Manager.Set_CM_Cost(uiSpendDiaInfoBox, diaCost, !money);
                if (!money)
                {
                    UI_InformationBox_Manager.Set_CM_ButtonFunction(
                        uiSpendDiaInfoBox,
                        GameHomeland.gCtl.gameObject,
                        "SendHomelandAct",
                        PeekCmd(HomelandActCode.ShowErrorMsg, 2001)
                    );
                }
            }

            else
            {

                CloseConfirmWnd();
            }
        }

    }
    #endregion

    #region"領地全体情報"
    // Display resources

    // Only one UI Console
    public static GameObject UiOwnerHomeLand
    {
        get
        {
            // Reading this property creates the homeland UI through GetUI if it does not exist
            // yet, so the setters that use it also create it.
            return GetGameObject(UI_Manager.UI_ObjectType.ResObject_HomeLand);
        }
    }

    /// <summary>
    /// Starts 0.5 s tweens from each counter's previous target to the current value. For example,
    /// gold at target 100 moving to 160 gets x = 100 and y = 160, and at z = 0.25
    /// UpdateResourceNums shows 130.
    /// </summary>
    public static void SetNewResourceNums()
    {
        int oldDefaultValue = (int)smUserInfo.MyResources.Res1;
        numGold.x = numGold.y;
        numGold.y = (float)oldDefaultValue; 
        numGold.z = 0f;
        numGold.w = 0.5f;

        oldDefaultValue = (int)smUserInfo.MyResources.Res2;
        numStone.x = numStone.y;
        numStone.y = (float)oldDefaultValue; 
        numStone.z = 0f;
        numStone.w = 0.5f;

        oldDefaultValue = (int)smUserInfo.MyResources.Diamond;
        numDiamond.x = numDiamond.y;
        numDiamond.y = (float)oldDefaultValue;
        numDiamond.z = 0f;
        numDiamond.w = 0.5f;
    }

    /// <summary>
    /// Rebuilds the remembered slot's menu, or closes the button list if that slot's building is
    /// gone.
    /// </summary>
    public static void UpdateNowBuildingMenu()
    {
        if (nowBuildingSlot == null)
        {
            return;
        }

        if (nowBuildingSlot.BuildingPt != null)
        {
            nowBuildingSlot.BuildingPt.GetIn();
        }
        else
        {
            UI_HomeLand_Manager.SetButtonList_Close(UiOwnerHomeLand);
        }
    }

    /// <summary>
    /// Same tween start as SetNewResourceNums, for the score counter.
    /// </summary>
    public static void SetScoreNum(int newScore)
    {
        numScore.x = numScore.y;
        numScore.y = (float)newScore;
        numScore.z = 0f;
        numScore.w = 0.5f;
    }
    
    /// <summary>
    /// Hides GameManager's shared information box if it has been created.
    /// </summary>
    public static void CloseConfirmWnd()
    {
        if (GameManager._GMgr.UI_InformationBox == null)
        {
            return;
        }

        UI_InformationBox_Manager.Disappear(GameManager._GMgr.UI_InformationBox);
    }
    
    /// <summary>
    /// Writes current values straight to the display and sets x and y to the current amount. A
    /// running tween then keeps drawing that same value until its time runs out.
    /// </summary>
    public static void RefreshResourceNums()
    {
        UI_HomeLand_Manager.SetRes_1(UiOwnerHomeLand,
            (int)smUserInfo.MyResources.Res1,
            smUserInfo.GetCastleData(CastleData.StorageRes1Limit)
        );
        // 表示情報の新しい直接更新法
        numGold.x = (float)smUserInfo.MyResources.Res1;
        numGold.y = (float)smUserInfo.MyResources.Res1;

        UI_HomeLand_Manager.SetRes_2(UiOwnerHomeLand,
            (int)smUserInfo.MyResources.Res2,
            smUserInfo.GetCastleData(CastleData.StorageRes2Limit)
        );
        numStone.x = (float)smUserInfo.MyResources.Res2;
        numStone.y = (float)smUserInfo.MyResources.Res2;

        UI_HomeLand_Manager.SetRes_rmb_Value(UiOwnerHomeLand, (int)smUserInfo.MyResources.Diamond);
    }

    public static void UpdateResourceNums()
    {
        // 金庫情報または巾着袋情報が変化した場合
        if (numGold.z < numGold.w)
        {
            // Elapsed time grows by the frame time. Once the ratio passes 1 it is clamped and x
            // snaps to y, so later frames hold the target. For example, z = 0.6 with w = 0.5 gives
            // a ratio of 1.2, which is clamped to 1.
            numGold.z += Time.deltaTime;
            float time = numGold.z / numGold.w;
            if (time > 1f)
            {
                time = 1f;
                numGold.x = numGold.y;
            }

            int goldnum = Mathf.FloorToInt(numGold.x + (numGold.y - numGold.x) * time);
            UI_HomeLand_Manager.SetRes_1(UiOwnerHomeLand,
                goldnum,
                smUserInfo.GetCastleData(CastleData.StorageRes1Limit)
            );
        }

        // 資源情報または宝石情報が変化した場合
        if (numStone.z < numStone.w)
        {
            // Same interpolation for resource 2.
            numStone.z += Time.deltaTime;
            float time = numStone.z / numStone.w;
            if (time > 1f)
            {
                time = 1f;
                numStone.x = numStone.y;
            }

            int stonenum = Mathf.FloorToInt(numStone.x + (numStone.y - numStone.x) * time);
            UI_HomeLand_Manager.SetRes_2(UiOwnerHomeLand, 
                stonenum,
                smUserInfo.GetCastleData(CastleData.StorageRes2Limit)
            );
        }

        // ダイアモンド情報が変化した場合
        if (numDiamond.z < numDiamond.w)
        {
            // Same interpolation for diamonds, shown through the rmb value setter.
            numDiamond.z += Time.deltaTime;
            float time = numDiamond.z / numDiamond.w;
            if (time > 1f)
            {
                time = 1f;
                numDiamond.x = numDiamond.y;
            }

            int diamondnum = Mathf.FloorToInt(numDiamond.x + (numDiamond.y - numDiamond.x) * time);
            UI_HomeLand_Manager.SetRes_rmb_Value(UiOwnerHomeLand, diamondnum);
        }

        // 更新情報が変化した場合
        if (numScore.z < numScore.w)
        {
            // Same interpolation for the score label.
            numScore.z += Time.deltaTime;
            float time = numScore.z / numScore.w;
            if (time > 1f)
            {
                time = 1f;
                numScore.x = numScore.y;
            }

            int scorenum = Mathf.FloorToInt(numScore.x + (numScore.y - numScore.x) * time);
            UI_HomeLand_Manager.SetScore_Score(UiOwnerHomeLand, scorenum);
        }

        // Applies unlock bookkeeping for a finished upgrade once. The flags are cleared at the
        // end, whatever the building type.
        if (NeedUpdateNewBuildingState && UpgradePt != null)
        {
            switch (UpgradePt.BuildingTypeCode)
            {
                case BuildingDetailType_Enum.BuildingDType_Castle:
                    // The castle's new level is read back from the homeland and stored as
                    // CastleLv. The build-count changes are then taken between the previous and
                    // the new level.
                    int newLevel = GameHomeland.gCtl.GetBuildingLevel(BuildingDetailType_Enum.BuildingDType_Castle);
                    GameManager.UserInfoMgr.CastleLv = newLevel;

                    Dictionary<uint, BuildingLvUpInfo> numChange =
                        BuildingInfoSpot.GetLevelUpBuildNumberChange(newLevel - 1, newLevel);


                    // Unit 在跟据CastleLv变化是，解开后不显示unit new，因为消掉要点提交
                    // 所以提前做永久解开
                    if (newLevel == 3)
                    {
                        // At castle level 3, read-state key 38 is marked as refreshed once, and
                        // key 2 is dropped from the change list. Breaking right after Remove keeps
                        // the enumeration from continuing over a modified dictionary.
                        if (!GameManager.UserInfoMgr.FuncProudceBuildingStateDic.ContainsKey(38))
                        {
                            NewUnitInfo tmpN = NewUnitInfo.newInit();
                            tmpN.FlagRefresh = true;
                            GameManager.UserInfoMgr.FuncProudceBuildingStateDic.Add(38, tmpN);
                            GameManager.UserInfoMgr.LocalDataChange = true;
                        }

                        // 剤师建造单独
                        foreach (uint key in numChange.Keys)
                        {
                            if (key == 2)
                            {
                                numChange.Remove(key);
                                break;
                            }
                        }
                    }

                    if (numChange.Count != 0)
                    {
                        // New keys are copied in. For an existing key the counts add up and isNew
                        // comes from the latest change; for example, a pending 1 plus a new 2
                        // gives 3.
                        foreach (uint key in numChange.Keys)
                        {
                            if (!GameManager.UserInfoMgr.FuncBuilding_ReadStateDic.ContainsKey((int)key))
                            {
                                GameManager.UserInfoMgr.FuncBuilding_ReadStateDic.Add((int)key, numChange[key]);
                            }
                            else
                            {
                                BuildingLvUpInfo info;
                                info = new BuildingLvUpInfo();
                                info.numChange = GameManager.UserInfoMgr.FuncBuilding_ReadStateDic[(int)key].numChange;
                                info.numChange += numChange[key].numChange;
                                info.isNew = numChange[key].isNew;
                                GameManager.UserInfoMgr.FuncBuilding_ReadStateDic[(int)key] = info;
                            }
                        }
                        GameManager.UserInfoMgr.LocalDataChange = true;
                    }   
                    // The player level label is refreshed even when no counts changed.
                    UI_HomeLand_Manager.SetPlayerLevel(UiOwnerHomeLand, GameManager.UserInfoMgr.CastleLv);
                    break;

                case BuildingDetailType_Enum.BuildingDType_Barracks:
                    // Units unlock only when JudegeIsMaxAndOnly passes. The unit for the new level
                    // is registered for defence, then added to the new-unit list that drives "new"
                    // markers, creating that list's entry if needed.
                    if (GameHomeland.gCtl.JudegeIsMaxAndOnly(
                            UpgradePt.BuildingTypeCode,
                            UpgradePt.Level
                        ))
                    {
                        List<int> tmpList = new List<int>();
                        int unit = BuildingInfoSpot.GetUnitUpgradeCanUnLockUnitId(UpgradePt.Level);
                        tmpList.Add(unit);
                        // 交由userinfo处理unit开放
                        GameManager.UserInfoMgr.DisposeDfsUnitChange(
                            (int)UpgradePt.BuildingTypeCode,
                            tmpList
                        );
                        GameManager.UserInfoMgr.LocalDataChange = true;
                        
                        if (GameManager.UserInfoMgr.FuncUnitReadStateDic.ContainsKey((int)UpgradePt.BuildingTypeCode))
                        {
                            NewUnitInfo resNuitInfo = GameManager.UserInfoMgr.FuncUnitReadStateDic[(int)UpgradePt.BuildingTypeCode];
                            resNuitInfo.NewUnitIdList.Add(unit);
                            resNuitInfo.FlagRefresh = true;
                            GameManager.UserInfoMgr.FuncUnitReadStateDic[(int)UpgradePt.BuildingTypeCode] = resNuitInfo;
                        }
                        else
                        {
                            NewUnitInfo resNuitInfo = NewUnitInfo.newInit();
                            resNuitInfo.FlagRefresh = true;
                            resNuitInfo.NewUnitIdList.Add(
                                BuildingInfoSpot.GetUnitUpgradeCanUnLockUnitId(UpgradePt.Level)
                            );
                            GameManager.UserInfoMgr.FuncUnitReadStateDic.Add((int)UpgradePt.BuildingTypeCode, resNuitInfo);
                        }
                        GameManager.UserInfoMgr.LocalDataChange = true;
                    }
                    // Runs for every barracks upgrade, whether or not a unit was unlocked.
                    SetDefenceCounter();
                    break;

                case BuildingDetailType_Enum.BuildingDType_AttackTechnology:
                case BuildingDetailType_Enum.BuildingDType_DefenceTechnology:
                case BuildingDetailType_Enum.BuildingDType_TrapTechnology:
                    List<int> newUnits = new List<int>();
                    // A level with no new units ends here, and the flags are still cleared below.
                    newUnits = BuildingInfoSpot.GetScienceDevelopUnitList(
                        (int)UpgradePt.BuildingTypeCode,
                        UpgradePt.Level
                    );

                    if (newUnits.Count == 0)
                    {
                        break;
                    }

                    // 研究所除外，其他技术进入defence
                    if (UpgradePt.BuildingTypeCode != BuildingDetailType_Enum.BuildingDType_AttackTechnology)
                    {
                        // Defence and trap technology register their units for defence; attack
                        // technology only marks them as new.
                        GameManager.UserInfoMgr.DisposeDfsUnitChange((int)UpgradePt.BuildingTypeCode, newUnits);

                        SetDefenceCounter();
                        GameManager.UserInfoMgr.LocalDataChange = true;
                    }
                    
                    if (GameManager.UserInfoMgr.FuncUnitReadStateDic.ContainsKey((int)UpgradePt.BuildingTypeCode))
                    {
                        NewUnitInfo resNuitInfo = GameManager.UserInfoMgr.FuncUnitReadStateDic[(int)UpgradePt.BuildingTypeCode];
                        resNuitInfo.FlagRefresh = true;
                        foreach (int unit in newUnits)
                        {
                            resNuitInfo.NewUnitIdList.Add(unit);
                        }                        
                        GameManager.UserInfoMgr.FuncUnitReadStateDic[(int)UpgradePt.BuildingTypeCode] = resNuitInfo;                        
                    }
                    else
                    {
                        NewUnitInfo resNuitInfo = NewUnitInfo.newInit();
                        resNuitInfo.FlagRefresh = true;
                        // A new entry takes the returned list itself as its NewUnitIdList.
                        resNuitInfo.NewUnitIdList = newUnits;
                        GameManager.UserInfoMgr.FuncUnitReadStateDic.Add((int)UpgradePt.BuildingTypeCode, resNuitInfo);
                    }

                    break;

                case BuildingDetailType_Enum.BuildingDType_BlackMarket:
                    break;

                case BuildingDetailType_Enum.BuildingDType_Tavern:
                    break;

                case BuildingDetailType_Enum.BuildingDType_Fort:
                    // Reaching fort level 1 marks read-state key 39 as refreshed, once.
                    if (UpgradePt.Level == 1
                        &&
                        !GameManager.UserInfoMgr.FuncProudceBuildingStateDic.ContainsKey(39))
                    {
                        NewUnitInfo nuiTmp = NewUnitInfo.newInit();
                        nuiTmp.FlagRefresh = true;
                        GameManager.UserInfoMgr.FuncProudceBuildingStateDic.Add((int)39, nuiTmp);
                        GameManager.UserInfoMgr.LocalDataChange = true;
                    }
                    break;

                default:
                    break;
            }

            // Clearing both stops the same upgrade from being applied again next frame.
            NeedUpdateNewBuildingState = false;
            UpgradePt = null;
        }

        // Must run before the check below, because FlagSecPassed is the value it just computed for
        // this frame.
        SetCostValue();
        
        if (FlagSecPassed)
        {
            // シールドが残っている場合
            if (GameManager.UserInfoMgr.MyResources.shieldTime > 0)
            {
                // The shield loses one second per detected boundary. At zero, a fixed interface
                // text replaces the timer.
                GameManager.UserInfoMgr.MyResources.shieldTime--;
				
                if (GameManager.UserInfoMgr.MyResources.shieldTime > 0)
                {
                    string lifeSpanSecStr = BuildingInfoSpot.GetTimeSringShieldTime(
                        GameManager.UserInfoMgr.MyResources.shieldTime
                        );
                    UI_HomeLand_Manager.SetShield_Time(UiOwnerHomeLand, lifeSpanSecStr);
                }
                else {
                    GameManager.UserInfoMgr.MyResources.shieldTime = 0;
                    UI_HomeLand_Manager.SetShield_Time(UiOwnerHomeLand, 
                        DataReaderClassEx<inch.dramevo.TextInfo, String_Interface_Reader>.getInstance().getInfo(93).content.GetValue()
                    );
                }
            }
        }
    }
    #endregion

    #region UI New Units
    public static void SetNewDataReqToServer(int key)
    {
    }
    #endregion

	#region DefencePage
	public static bool FlagShowDefenceDeploy
	{
		get
		{
			return flagShowDefenceDeploy;
		}
		set
		{
			flagShowDefenceDeploy = value;
		}
	}

	public static void SetHomelandNewStatus()
	{
		// Shows the "new" tip on the attack button while read-state key 38 is flagged for refresh.
		// Nothing here clears that flag.
		if (GameManager.UserInfoMgr.FuncProudceBuildingStateDic.ContainsKey(38))
		{
			if (GameManager.UserInfoMgr.FuncProudceBuildingStateDic[(int)38].FlagRefresh)
			{
				UI_HomeLand_Manager.SetAttack_TipsDisplay_New(UiOwnerHomeLand, true);
			}
		}
	}

	// 城郭上限fort上限
	public static void SetDefenceCounter()
        {
		// Adds up the entry counts of the four defence groups that exist in the defence state
		// dictionary.
		int count = 0;
		if (GameManager.UserInfoMgr.FuncDefenceStateDic.ContainsKey((int)DefenceGrp.Defence))
		{
			count += GameManager.UserInfoMgr.FuncDefenceStateDic[(int)DefenceGrp.Defence].Count;
		}
		if (GameManager.UserInfoMgr.FuncDefenceStateDic.ContainsKey((int)DefenceGrp.ExDefence))
		{
			count += GameManager.UserInfoMgr.FuncDefenceStateDic[(int)DefenceGrp.ExDefence].Count;
		}
		if (GameManager.UserInfoMgr.FuncDefenceStateDic.ContainsKey((int)DefenceGrp.Trap))
		{
			count += GameManager.UserInfoMgr.FuncDefenceStateDic[(int)DefenceGrp.Trap].Count;
		}
		if (GameManager.UserInfoMgr.FuncDefenceStateDic.ContainsKey((int)DefenceGrp.ExTrap))
		{
			count += GameManager.UserInfoMgr.FuncDefenceStateDic[(int)DefenceGrp.ExTrap].Count;
		}
        }
        #endregion

    #region 显示兵器说明页面相关API

    public static void ShowSoldierInfoUI(int indexId)
    {
        // The unit info object is fetched on first use and reused after that.
        if(SoldierInfoObj == null){
            
            SoldierInfoObj = GetGameObject(UI_Manager.UI_ObjectType.ResObject_UnitInfo);
        }

        // The close button is wired to the defence controller only while the game is in the
        // defence state.
        if (GameManager.GameState == GameStateEnum.GameState_GameDefence)
        {
            UI_Unitinfo_Manager.SetButton_Close(SoldierInfoObj, GameDefence.gCtl.gameObject, "CloseUnitInfo", indexId);
        }

        #region  兵器情報追加処理
        // Stats and texts are all read at the player's own level of this unit.
        int level = smUserInfo.GetMyUnitLevel((ushort)indexId);

        UI_Unitinfo_Manager.Setunitmain(SoldierInfoObj,indexId,level);

        // 兵器の説明
        int skilllvInfo = BuildingInfoSpot.getUnitDescID(indexId,level);

        // 兵器の特徴
        int charinfoId = BuildingInfoSpot.getUnitSpecificId(indexId);

        // 兵器スキル説明略
        int skillInfoId = BuildingInfoSpot.getUnitSKillinfoId(indexId);

        // 戦術解説
        String_UnitText_Reader reader = DataReaderClassEx<inch.dramevo.TextInfo, String_UnitText_Reader>.getInstance();

        string txt = reader.getInfo(skilllvInfo).content.GetValue();

        string txtSp = reader.getInfo(charinfoId).content.GetValue();

        string skillinfo = reader.getInfo(skillInfoId).content.GetValue();

        // 普通スキルＩＤ
        int skillindex = BuildingInfoSpot.getUnitNormalSkillId(indexId);

        UI_Unitinfo_Manager.SetTacticalIntroduced(SoldierInfoObj, txtSp); 

        UI_Unitinfo_Manager.setunitskill(SoldierInfoObj, skillindex,0);

        UI_Unitinfo_Manager.setunitskillinfo(SoldierInfoObj, skillinfo);


        UI_Unitinfo_Manager.setunitinfo(SoldierInfoObj, txt);


        // 攻擊回合（Round）
        //此处为了演示问题,防止配置文件未更新完全时崩溃
        int range = Mathf.FloorToInt(BuildingInfoSpot.getUnitRange(indexId, level).y);
		// A range whose y component floors to 0 is shown as 1.
		if (range == 0)
		{
			range = 1;
		}
		UI_Unit_State state;
		state = new UI_Unit_State();
		state.Atk = BuildingInfoSpot.getUnitAtk(indexId, level);
		state.Hp = BuildingInfoSpot.getUnitHP(indexId, level);
		state.Range = range;
		state.View = Mathf.FloorToInt(BuildingInfoSpot.getUnitView(indexId, level));
		state.Speed = BuildingInfoSpot.getUnitSpd(indexId, level);
		state.Taget = BuildingInfoSpot.getUnitAtkType(indexId, level);

        int sconds = BuildingInfoSpot.GetUnitConstructCostTime(indexId, level);
        state.CostTime = BuildingInfoSpot.GetTimeStringForUiInfo(sconds);


        state.ASpeed = BuildingInfoSpot.GetUnitCoolTime(skillindex);

        // 修理工には金がかからない(修理工是-1)
        if (BuildingInfoSpot.getUnitDefenceType(indexId, level) < 7)
        {
            // Only units whose defence type is below 7 get a price; the others keep the default
            // Cost.
            state.Cost = BuildingInfoSpot.GetUnitPrice(indexId, level);
        }
        state.Pop = BuildingInfoSpot.GetUnitFoodCost(indexId);

        UI_Unitinfo_Manager.setunitstate(SoldierInfoObj, state);

        // 攻撃属性
        int racestr = BuildingInfoSpot.getUnitRace(indexId, level);
        // Two lookups: the race id gives a race entry, and that entry's text id gives the
        // displayed race name.
        string raceType = DataReaderClassEx<inch.dramevo.TextInfo, String_UnitText_Reader>.getInstance().getInfo(
            DataReaderClassEx<inch.dramevo.UnitRaceInfo, UnitRaceInfo_Reader>.getInstance().getInfo(racestr).raceTypeStrID.GetValue()
        ).content.GetValue();

        UI_Unitinfo_Manager.setunitrace(SoldierInfoObj, raceType);

        // ヒーロースキル図タイトル
        UI_Unitinfo_Manager.Setskillimage(SoldierInfoObj, BuildingInfoSpot.getUnitSkillID(indexId, level));

        // For unit id 1081 only, the attack value is also passed to the healing-unit display.
        if (indexId == 1081)
        { 
            UI_Unitinfo_Manager.Set_UnitType_HealingUnit(SoldierInfoObj, BuildingInfoSpot.getUnitAtk(indexId, level));
        }
        #endregion
        
        UI_Unitinfo_Manager.Display(SoldierInfoObj);

    }
    public static void CloseSoldierInfoUI()
    {
        if (SoldierInfoObj != null)
        {
            UI_Unitinfo_Manager.Disappear(SoldierInfoObj);
        }
    }
    #endregion

    #region 攻撃画面関連
    // A型アタック画面コントローラー
    private static GameObject UiAttackUI
    {
        // Created through UI_Manager on first access and cached afterwards.
        get
        {
            if (uiAttackUI != null)
            {
                return uiAttackUI;
            }

            uiAttackUI = UI_Manager.getInstance().Create_Attack();

            return uiAttackUI;
        }
    }

    /// <summary>
    /// Final settlement of a raid. The attacker's counters tween to their current resources over 1
    /// s, and the target's remaining amounts move into LastRob so UpdateAttackerUI fades them to 0.
    /// The return button is then enabled.
    /// </summary>
    public static void RobRes()
    {
        res1To = smUserInfo.MyResources.Res1;
        res1ChangeTime=new Vector2(0f, 1f);

        res2To = smUserInfo.MyResources.Res2;
        res2ChangeTime = new Vector2(0f, 1f);

        // 残りのリソース数を記録しておく
        res1LastRob = res1Remain;
        // For example, 500 still remaining becomes LastRob 500 with Remain 0; at 40 % of the tween
        // the target shows floor(500 × 0.6) = 300.
        res2LastRob = res2Remain;

        res1Remain = 0;
        res2Remain = 0;

        UI_Plunder_Manager.SetButton_Can_Retrun(uiPlunderUI, true);
		GameManager._GMgr.ClsHintMsgImmediate(1f);

        UI_Plunder_Manager.SetButton_Retrun(
            uiPlunderUI,
            GameHomeland.gCtl.gameObject,
            "SendHomelandAct",
            PeekCmd(HomelandActCode.ReturnMyHomeland, 1)
        );

        if (GameHomeland.CurrentViewerType == HomelandViewerType.Attacker)
        {
            // The camera flush runs only while viewing as attacker.
            ToiletSweeper.FlushIt(Camera.main.gameObject.transform);
        }
    }

    // タイプ別リソースを奪う
    public static bool RobSome(BuildingDetailType_Enum typeCode)
    {
        // Handles one building type's resource. The counter tweens over 0.75 s from the pre-rob
        // amount to that amount plus the robbed amount, capped at the storage limit. For example,
        // 900 + 200 with a limit of 1000 ends at 1000.
        uint tmpRobNum = 0;

        if ((typeCode == BuildingDetailType_Enum.BuildingDType_MineRes1) ||
            (typeCode == BuildingDetailType_Enum.BuildingDType_DepotRes1))
        {
            // リソースを奪う前にリソースを記録する
            res1From = smUserInfo.Res1BeforeRob;
            res1LastRob = 0;

            res1To = smUserInfo.Res1BeforeRob + tmpRobNum;
            if (res1To > smUserInfo.GetCastleData(CastleData.StorageRes1Limit))
            {
                res1To = (uint)smUserInfo.GetCastleData(CastleData.StorageRes1Limit);
            }

            // The capped result becomes the new pre-rob amount, so the next rob starts from it.
            smUserInfo.Res1BeforeRob = res1To;
            // 資源が増える量
            res1Remain -= tmpRobNum;

            res1ChangeTime = new Vector2(0f, 0.75f);
        }
        if ((typeCode == BuildingDetailType_Enum.BuildingDType_MineRes2) ||
            (typeCode == BuildingDetailType_Enum.BuildingDType_DepotRes2))
        {
            // リソースを奪う前にリソースを記録する
            res2From = smUserInfo.Res2BeforeRob;
            res2LastRob = 0;

            res2To = smUserInfo.Res2BeforeRob + tmpRobNum;
            if (res2To > smUserInfo.GetCastleData(CastleData.StorageRes2Limit))
            {
                res2To = (uint)smUserInfo.GetCastleData(CastleData.StorageRes2Limit);
            }

            smUserInfo.Res2BeforeRob = res2To;
            // 資源が増える量
            res2Remain -= tmpRobNum;

            res2ChangeTime = new Vector2(0f, 0.75f);
        }

        if (GameHomeland.CurrentViewerType == HomelandViewerType.Attacker)
        {
            ToiletSweeper.FlushIt(Camera.main.gameObject.transform);
        }

        // 残りのリソース数が0になった場合
        if (res1Remain == 0 && res2Remain == 0)
        {
            // True once both remaining amounts are 0.
            return true;
        }

        return false;
    }

    /// <summary>
    /// Runs only in attacker view. Each resource tween draws the attacker's own counter and,
    /// alongside it, the target's remaining amount plus the fading LastRob.
    /// </summary>
    public static void UpdateAttackerUI()
    {
        if (GameHomeland.CurrentViewerType != HomelandViewerType.Attacker)
        {
            return;
        }

        if (res1ChangeTime.x < res1ChangeTime.y)
        { 
            // リソース強奪中は数値変動
            res1ChangeTime.x += Time.deltaTime;
            // The ratio is clamped at 1, and From snaps to To so the tween stops on the next
            // frame.
            float robTime = res1ChangeTime.x/res1ChangeTime.y;
            if (robTime>1f) {
                robTime=1f;
                res1From = res1To;
            }

            // 表示するリソース数を正規化
            int resnum1 = Mathf.FloorToInt(res1From + (res1To - res1From) * robTime);
            // The limit is read fresh every frame, so a storage change shows at once.
            int limit1 = smUserInfo.GetCastleData(CastleData.StorageRes1Limit);
            UI_Plunder_Manager.SetPlayerInfo_Self_Res(
                uiPlunderUI,
                UI_Type_Resources.Gold,
                resnum1,
                limit1
            );

            // 攻撃者の画面にもリソースを表示するます
            UI_Plunder_Manager.SetPlayerInfo_Target_Res(
                uiPlunderUI,
                UI_Type_Resources.Gold,
                (int)res1Remain + Mathf.FloorToInt(res1LastRob * (1.0f - robTime))
            );
        }

        if (res2ChangeTime.x < res2ChangeTime.y)
        {
            // リソース強奪中は数値変動
            res2ChangeTime.x += Time.deltaTime;
            // Same tween for resource 2, shown as Crystal.
            float robTime = res2ChangeTime.x / res2ChangeTime.y;
            if (robTime > 1f)
            {
                robTime = 1f;
                res2From = res2To;
            }
            
            // 表示するリソース数を正規化
            int resnum2 = Mathf.FloorToInt(res2From + (res2To - res2From) * robTime);
            int limit2 = smUserInfo.GetCastleData(CastleData.StorageRes2Limit);
            UI_Plunder_Manager.SetPlayerInfo_Self_Res(
                uiPlunderUI,
                UI_Type_Resources.Crystal,
                resnum2,
                limit2
            );

            // 攻撃者の画面にもリソースを表示するます
            UI_Plunder_Manager.SetPlayerInfo_Target_Res(
                uiPlunderUI,
                UI_Type_Resources.Crystal,
				(int)res2Remain + Mathf.FloorToInt(res2LastRob * (1.0f - robTime))
            );
        }

        // The return button is set up once, when both own counters have reached the current
        // resources and nothing remains on the target.
        if (res1From == smUserInfo.MyResources.Res1
            &&
            res2From == smUserInfo.MyResources.Res2
            &&
            res1Remain == 0
            &&
            res2Remain == 0 && !flagReturnOK
           )
        {
            flagReturnOK = true;
            UI_Plunder_Manager.SetButton_Retrun(
                uiPlunderUI,
                GameHomeland.gCtl.gameObject,
                "SendHomelandAct",
                PeekCmd(HomelandActCode.ReturnMyHomeland, 1)
            );
            UI_Plunder_Manager.SetButton_Can_Retrun(uiPlunderUI, true);
        }
    }
    
    public static void CloseAttackHomelandUI()
    {
        // Hides the plunder UI that ChangeToUiState(AttackerView) stored.
        UI_Plunder_Manager.Disappear(uiPlunderUI);
    }
    #endregion

    #region "Building UI"
    #region "UI control"

    /// <summary>
    /// Reading this creates the building UI if needed.
    /// </summary>
    public static GameObject UiBuildingUI { get { return GetGameObject(UI_Manager.UI_ObjectType.ResObject_Building); } }

    public static void ShowBuildingUI()
    {
    }

    public static void ChangeToUpgradePage()
    {
    }

    public static void ChangeToBuildingPage()
    {
    }

    public static void ChangeToMainBuildPage()
    {
    }

    public static void ChangeToSubBuildPage()
    {
    }

    /// <summary>
    /// Hides the building UI, then animates the camera back to its start. The main camera must
    /// carry CameraMove_SelfMap or this throws.
    /// </summary>
    public static void CloseBuildingUI()
    {

        UI_Building_Manager.Disappear(UiBuildingUI); 
        CameraMove_SelfMap oCaMo = Camera.main.GetComponent<CameraMove_SelfMap>();
        oCaMo.AniToStart();
           
    }
    #endregion

    #region "UI content"
    private static void AddNewBuildingCard(int index, BuildingDetailType_Enum bt, GameObject go)
    {
        // Gathers card data for one building type and resets the type's "new" read state if set.
        GameObject ownerMgrObj = ((GameObject)GameHomeland.gCtl.gameObject);
        int tmpBt = (int)bt;

        // 判断所需建造的条件：兵营和魔法师塔使用了Combined建造物，给一个专门方法处理
        int needbd = BuildingInfoSpot.GetBuildNeedBuilding(bt);

        // 判断所需建造的条件：所需建造物的等级，兵营和魔法师塔使用了Combined建造物，给一个专门方法处理
        int buildinglvotherfounction = BuildingInfoSpot.GetBuildNeedBuildingLevel(bt);

        // Build costs read at level 0, checked together against the player's resources.
        int goldNeed = BuildingInfoSpot.GetBuildInfo(bt, BuildingInfoEnum.BuildGoldCost, 0);
        int stoneNeed = BuildingInfoSpot.GetBuildInfo(bt, BuildingInfoEnum.BuildStoneCost, 0);
        int mineralNeed = BuildingInfoSpot.GetBuildInfo(bt, BuildingInfoEnum.BuildCrystalCost, 0);
        bool isResOk = smUserInfo.HaveGameResouce(goldNeed, stoneNeed, mineralNeed);

        // 是否为可建筑建筑物
        bool isValid = BuildingInfoSpot.CanIBuild(bt);
        // マックス値を満たす場合
        bool isMaxReach = CanIBuildIt(bt);
        // 建設不可能な場合
        bool isBuildInvalid = MaxBuildCountReach(bt);
        bool isNew = false;
        int resType2Num=0;
        

        UI_Type_Resources resType1 = UI_Type_Resources.Gold;
		// The card shows a single cost. Stone wins when both costs are set: gold 100 and stone 50
		// give 50 as Crystal.
		if (goldNeed > 0)
		{
			resType2Num = goldNeed;
		}
		if (stoneNeed > 0)
		{
			resType2Num = stoneNeed;
			resType1 = UI_Type_Resources.Crystal;
		}
        // Takes the enum name after its first underscore, cut to 8 characters; for example,
        // BuildingDType_BlackMarket becomes "BlackMar". A name without an underscore throws
        // IndexOutOfRangeException.
        string nbtxt = bt.ToString().Split('_')[1];
        if(nbtxt.Length >8){
            nbtxt = nbtxt.Substring(0, 8);
        }

        string txt = BuildingInfoSpot.GetBuildingInfoStr(bt,0);

        // Multi-line text is joined without line breaks. An empty line adds "\n\n" and also skips
        // the next two lines. For example, ["a","","b","c","d"] gives "a\n\nd".
        string[] strArray = txt.Split('\n');

        if (strArray.Length > 1)
        {
			txt = string.Empty;
            for (int i = 0; i < strArray.Length; i++)
            {
                if (strArray[i] == string.Empty)
                {
                    txt += "\n\n";
                    i += 2;
                }
                else {
                    txt+=strArray[i];
                }
            }
        }

        //建設中建設物数
        int buildingCount = smUserInfo.GetBuildingTypeCount(bt);
        // 可能建設数
        int maxCount = 0;
        // maxCount stays 0 for a type with no entry in buildNumList.
        uint btUint = (uint)((int)(bt));
        if (buildNumList.ContainsKey(btUint))
        {
            maxCount = buildNumList[btUint];
        }



        // A new flag or a pending numChange counts as new. Viewing the card zeroes the entry and
        // writes it back, which also lowers the badge total that ShowMenuItem sums.
        if (GameManager.UserInfoMgr.FuncBuilding_ReadStateDic.ContainsKey(tmpBt))
        {
            if (GameManager.UserInfoMgr.FuncBuilding_ReadStateDic[tmpBt].isNew)
            {
                isNew = true;
            }
            else if (GameManager.UserInfoMgr.FuncBuilding_ReadStateDic[tmpBt].numChange > 0)
            {
                isNew = true;
            }

            if (isNew)
            {
                BuildingLvUpInfo tmpB = GameManager.UserInfoMgr.FuncBuilding_ReadStateDic[tmpBt];
                tmpB.InitToZero();
                GameManager.UserInfoMgr.FuncBuilding_ReadStateDic[tmpBt] = tmpB;
                GameManager.UserInfoMgr.LocalDataChange = true;
            }
        }
    }

    /// <summary>
    /// True when one more building would exceed the stored limit. For example, a limit of 3 with 3
    /// built gives 4 &gt; 3, so true. A type missing from buildNumList gives false.
    /// </summary>
    public static bool CanIBuildIt(BuildingDetailType_Enum typeCode)
    {
        int currentNum = smUserInfo.GetBuildingTypeCount(typeCode);

        uint tmpCode = (uint)((int)(typeCode));

        if (buildNumList.ContainsKey(tmpCode) && currentNum + 1 > buildNumList[tmpCode])
        {
            return true;
        }

        return false;
    }

    public static bool MaxBuildCountReach(BuildingDetailType_Enum typeCode)
    {
        return false;
    }

    /// <summary>
    /// 建物の上限を検索し、下限＋１もしくは直前の上限と異なるなら　true を返す。
    /// </summary>
    public static bool NextCountUpLv(BuildingDetailType_Enum typeCode, int nowCount, out int needBuildLv)
    {
        // The cap is the type's count at the castle's top level; an indexer on a missing type key
        // throws. At the cap there is no further step.
        int maxCount = BuildingInfoSpot.GetBuildingNumbers(BuildingInfoSpot.GetBuildMaxLv(BuildingDetailType_Enum.BuildingDType_Castle))[(uint)typeCode];
        needBuildLv = 0;

        if (nowCount == maxCount)
        {
            return false;
        }

        int nowLv = smUserInfo.GetBuildingTypeMaxLevel(BuildingDetailType_Enum.BuildingDType_Castle);
        // Scans castle levels from the player's current castle level up to, but not including, the
        // top level. It returns the first level whose allowed count exceeds nowCount; for example,
        // with counts 2, 2, 3 at levels 4, 5, 6 and nowCount 2, the result is level 6.
        for (int i = BuildingInfoSpot.GetBuildMaxLv(BuildingDetailType_Enum.BuildingDType_Castle), j = nowLv; j < i; j++)
        {
            if (nowCount < BuildingInfoSpot.GetBuildingNumbers(j)[(uint)typeCode])
            {
                needBuildLv = j;
                return true;
            }
        }

        return false;
    }

    public static void FlipBuildingCard(int whichOne)
    {
    }

    /// <summary>
    /// 2 prepares resource buildings, 1 the shop-type buildings plus the guide tip, and 3 the
    /// military and technology buildings. Any other value does nothing.
    /// </summary>
    public static void ShowBuildingListUI(int flagTouchInGUI)
    {
        if (flagTouchInGUI == 2)
        {
            AddNewBuildingCard(1, BuildingDetailType_Enum.BuildingDType_MineRes2, UiBuildingUI);
            AddNewBuildingCard(2, BuildingDetailType_Enum.BuildingDType_DepotRes1, UiBuildingUI);
            AddNewBuildingCard(3, BuildingDetailType_Enum.BuildingDType_DepotRes2, UiBuildingUI);
        }
        else if (flagTouchInGUI == 1)
        {
            Guide_Mgr.getInstance().ShowTouchTipsToUI(GuideEnum_TouchTipsTo.Build_MainPage, 0, false);

            AddNewBuildingCard(2, BuildingDetailType_Enum.BuildingDType_Smithy, UiBuildingUI);
            AddNewBuildingCard(3, BuildingDetailType_Enum.BuildingDType_BlackMarket, UiBuildingUI);
            AddNewBuildingCard(4, BuildingDetailType_Enum.BuildingDType_GamblingHouse, UiBuildingUI);
        }
        else if (flagTouchInGUI == 3)
        {
            AddNewBuildingCard(0,BuildingDetailType_Enum.BuildingDType_Barracks,UiBuildingUI);
            AddNewBuildingCard(1,BuildingDetailType_Enum.BuildingDType_House,UiBuildingUI);
            AddNewBuildingCard(3, BuildingDetailType_Enum.BuildingDType_AttackTechnology, UiBuildingUI);
            AddNewBuildingCard(4, BuildingDetailType_Enum.BuildingDType_DefenceTechnology, UiBuildingUI);
            AddNewBuildingCard(5,BuildingDetailType_Enum.BuildingDType_TrapTechnology,UiBuildingUI);
        }
    }

    // 建築物選択画面
    public static void CloseBuildingListUI()
    {
    }
    #endregion
    #endregion
    #endregion

    #region "Challenge UI"
    // challengeObj
    public static GameObject challengeObj
    {
        get
        {
            // Fetched lazily, so reading this creates the challenge UI if needed.
            if (mchallengeObj == null)
            {
                mchallengeObj = GetGameObject(UI_Manager.UI_ObjectType.ResObject_Challenge);
            }
            return mchallengeObj;
        }

        set
        {
            mchallengeObj = value;
        }
    }
    // ChallengeObj
    public static GameObject ChallengeObj
    {
        get
        {
            // If the challenge UI cannot be created, the homeland controller's object is stored
            // through the setter above, and challengeObj returns that object from then on.
            if (challengeObj == null)
            {
                challengeObj = GameHomeland.gCtl.gameObject;
            }
            return challengeObj;
        }
    }

    public static void CloseChallengeUI()
    {
        // Clears the quest "new" flag if set, writes it back, hides the attack tip, then hides the
        // challenge UI.
        int questDataType = (int)CustomDataTypeEnum.CDTE_QUEST_NEW;

        if (GameManager.UserInfoMgr.FuncProudceBuildingStateDic.ContainsKey(questDataType))
        {
            if (GameManager.UserInfoMgr.FuncProudceBuildingStateDic[questDataType].FlagRefresh)
            {
                NewUnitInfo tmpNui = GameManager.UserInfoMgr.FuncProudceBuildingStateDic[questDataType];
                tmpNui.FlagRefresh = false;
                GameManager.UserInfoMgr.FuncProudceBuildingStateDic[questDataType] = tmpNui;
                GameManager.UserInfoMgr.LocalDataChange = true;

                UI_HomeLand_Manager.SetAttack_TipsDisplay_New(UiOwnerHomeLand, false);
            }
        }

        UI_Challenge_Manager.Disappear(challengeObj);
    }
    #endregion

    #region "Tech Evolution menu"
    // evoMenuObj
    public static GameObject evoMenuObj
    {
        get
        {
            // Caches the homeland controller's object, not a menu.
            if (evoMenu == null)
            {
                evoMenu = GameHomeland.gCtl.gameObject;
            }
            return evoMenu;
        }
    }

    /// <summary>
    /// Creates the evolution window on every call. Close sends ShowOwnerHomelandUI and the
    /// evolution button sends ReqOpenGround. It is not on the stack, so the OwnerHomeland state
    /// closes it through CloseEvoMenu.
    /// </summary>
    private static void ShowEvoMenu()
    {
        uiEvoUI = UI_Manager.getInstance().Create_Build_Evolution_Castle();
        uiEvoMenuMnger.SetButton_Close(uiEvoUI, GameHomeland.gCtl.gameObject, "SendHomelandAct", PeekCmd(HomelandActCode.ShowOwnerHomelandUI, 0));
        uiEvoMenuMnger.SetButton_Evolution(uiEvoUI, GameHomeland.gCtl.gameObject, "SendHomelandAct", PeekCmd(HomelandActCode.ReqOpenGround, 0));
        
        uiEvoMenuMnger.Display(uiEvoUI);
    }

    private static void CloseEvoMenu()
    {
        uiEvoMenuMnger.Disappear(uiEvoUI);
    }
    #endregion

    #region "Working/Warning Bar"
    /// <summary>
    /// Parents the 3D UI to the camera and zeroes its local rotation so it turns with the camera.
    /// AddWorkBar and the other bubble and bar methods need smUI3d from here.
    /// </summary>
    private static void Init3dUi(Transform cameraTm)
    {
        smUI3d = (UI_3D_Data)GetUI(UI_Manager.UI_ObjectType.ResObject_3D);
        GameObject ui3d = smUI3d.gameObject;
        ui3d.SetActive(true);
        ui3d.transform.parent = cameraTm;
        ui3d.transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// slotObject must have a GameBuildingSlot child holding a building; its type and level set the
    /// bar's height. Returns the id for UpdateWorkBar and DestroyWorkBar.
    /// </summary>
    public static int AddWorkBar(GameObject slotObject, int timeRemain, float percent, UI_Type_Icon iconType, int para)
    {
        smUI3d.Create_WorkingBar(barIDCounter);
        GameBuildingSlot uiSlot = slotObject.GetComponentInChildren<GameBuildingSlot>();

        smUI3d.Set_WorkingBar_StartFollow(
            barIDCounter, slotObject,
            0f, BuildingInfoSpot.GetBuildingActionHeight(uiSlot.BuildingPt.BuildingTypeCode, uiSlot.BuildingPt.Level),
            0f
        );

        smUI3d.Set_WorkingBar_Bar(barIDCounter, percent);

        smUI3d.Set_WorkingBar_Time(barIDCounter, BuildingInfoSpot.GetTimeString(timeRemain));
        smUI3d.Set_WorkingBar_Icon(barIDCounter, para, iconType);

        int ret = barIDCounter;
        barIDCounter++;

        return ret;
    }

    /// <summary>
    /// The bubble sits 3 units above the height a work bar would use.
    /// </summary>
    public static int AddFullIcon(GameObject slotObject, string str)
    {
        smUI3d.Create_Bubble_Info(barIDCounter);
        GameBuildingSlot uiSlot = slotObject.GetComponentInChildren<GameBuildingSlot>();

        smUI3d.Set_Bubble_Info_StartFollow(
            barIDCounter, slotObject,
            0f, BuildingInfoSpot.GetBuildingActionHeight(uiSlot.BuildingPt.BuildingTypeCode, uiSlot.BuildingPt.Level) + 3f,
            0f
        );

        smUI3d.Set_Bubble_Info_Text(barIDCounter, str);

        int ret = barIDCounter;
        barIDCounter++;

        return ret;
    }
    public static void DestroyFullIcon(int id)
    {
        smUI3d.Destroy_Bubble_Info(id);
    }

    // statue下方效果显示new气泡
    public static GameObject AddStatueNewAchieve(Transform slotObject)
    {
        // Returns the bubble object, not an id. The id it was created under is the counter value
        // before the increment.
        GameObject ret = smUI3d.Create_Bubble_Achieve(barIDCounter);
        smUI3d.Set_Bubble_Achieve_StartFollow(barIDCounter, slotObject.gameObject, 1f, 6f, 0f);

        barIDCounter++;
        return ret;
    }
    // 用于气泡new
    public static GameObject AddNewBubble(Transform slotObject)
    {
        // Same pattern as the achievement bubble, placed 12 units up.
        GameObject ret = smUI3d.Create_Bubble_New(barIDCounter);
        smUI3d.Set_Bubble_New_StartFollow(barIDCounter, slotObject.gameObject, 0f, 12f, 0f);

        barIDCounter++;
        return ret;
    }
    
    public static void DestroyStatueNewAchieve(int id)
    {
        smUI3d.Destroy_Bubble_Achieve(id);
    }

    /// <summary>
    /// Changes bar, time text and icon of an existing bar in place; the bar's position is not
    /// touched.
    /// </summary>
    public static void UpdateWorkBar(int id, int remainTime, float percent, UI_Type_Icon iconType, int para)
    {
        smUI3d.Set_WorkingBar_Bar(id, percent);

        smUI3d.Set_WorkingBar_Time(id, BuildingInfoSpot.GetTimeString(remainTime));

        smUI3d.Set_WorkingBar_Icon(id, para, iconType);
    }

    public static void DestroyWorkBar(int id)
    {
        smUI3d.Destroy_WorkingBar(id);
    }
#endregion

    #region "InfoCard"
    /// <summary>
    /// Same placement rule as AddWorkBar. Returns the id that SetInfoCardPos, SetInfoCardText and
    /// DestroyInfoCard take.
    /// </summary>
    public static int AddInfoCard(GameObject slotObject, string text)
    {
        smUI3d.Create_Bubble_Popu(barIDCounter);
        GameBuildingSlot uiGbs = slotObject.GetComponentInChildren<GameBuildingSlot>();

        smUI3d.Set_Bubble_Popu_StartFollow(
            barIDCounter, slotObject,
            0f, BuildingInfoSpot.GetBuildingActionHeight(uiGbs.BuildingPt.BuildingTypeCode, uiGbs.BuildingPt.Level),
            0f
        );

        smUI3d.Set_Bubble_Popu_Text(barIDCounter, text);

        int ret = barIDCounter;
        barIDCounter++;

        return ret;
    }

    /// <summary>
    /// Restarts following with a new height; the x and z offsets are set to 0.
    /// </summary>
    public static void SetInfoCardPos(int id, GameObject gobj, float newY)
    {
        smUI3d.Set_Bubble_Popu_StartFollow(id, gobj, 0f, newY, 0f);
    }
    
    public static void SetInfoCardText(int id, string text)
    {
        smUI3d.Set_Bubble_Popu_Text(id, text);
    }

    public static void DestroyInfoCard(int id)
    {
        smUI3d.Destroy_Bubble_Popu(id);
    }
    #endregion

    public static void ShowReapEfx(UI_Type_Resources resType, int count, Vector3 slotPos, Vector3 offset)
    {
        smUI3d.ShowReapEfx(resType, count, slotPos, offset);
    }
    
    public static void ShowMissionCounts(int count)
    {
        // A count of 0 hides the counter. Otherwise the info tip follows whether quest-new entries
        // exist, and a null list leaves the tip as it was.
        if (count == 0)
        {
            UI_HomeLand_Manager.SetMission_Count_Display(UiOwnerHomeLand, false);
        }
        else
        {
            UI_HomeLand_Manager.SetMission_Count(UiOwnerHomeLand, count);
            UI_HomeLand_Manager.SetMission_Count_Display(UiOwnerHomeLand, true);

            LinkedList<uint> achieveList = NewStatusMgr.GetInstance().GetNewStatus(inch.dramevo.CustomDataTypeEnum.CDTE_QUEST_NEW);
            if (achieveList == null)
            {
                return;
            }

            UI_HomeLand_Manager.SetMission_TipsDisplay_Info(UiOwnerHomeLand, false);
            if (achieveList.Count > 0)
            {
                UI_HomeLand_Manager.SetMission_TipsDisplay_Info(UiOwnerHomeLand, true);
            }
        }
    }

    public static void ShowGiftCounts(int count)
    {
        // A count of 0 hides the counter; any other value is set and shown.
        if (count == 0)
        {
            UI_HomeLand_Manager.SetGift_Count_Display(UiOwnerHomeLand, false);
        }
        else
        {
            UI_HomeLand_Manager.SetGift_Count(UiOwnerHomeLand, count);
            UI_HomeLand_Manager.SetGift_Count_Display(UiOwnerHomeLand, true);
        }
    }
    
    public static void ShowGiftEffect(bool isDisplay)
    {
        UI_HomeLand_Manager.SetGift_New_Effect_Dispaly(UiOwnerHomeLand,isDisplay);
    }

    private static string GiftTipText
    {
        get
        {
            // Read from the hints table once and cached.
            if (smGiftTip == null)
            {
                smGiftTip = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(5203).content.GetValue();
            }
            return smGiftTip;
        }
    }

    public static void ShowGiftTip()
    {
        if (!flagShowGiftTip)
        {
            flagShowGiftTip = false;
        }
    }

    public static void HideGiftTip()
    {
        flagShowGiftTip = false;
    }

    #region Unit/Worker Info Window

    #region Unit Scene - UI
    public static GameObject UI_WorkInfoObj
    {
        get
        {
            return GetGameObject(UI_Manager.UI_ObjectType.ResObject_WorkerInfo);
        }
    }

    private static void ShowWorkInfoUI()
    {
        // The worker info window is an ordinary stack entry.
        Push(UI_Manager.UI_ObjectType.ResObject_WorkerInfo);
    }

    private static void ShowConfirmCancelBuild()
    {
        // Shares GameManager's information box with the other confirm helpers. Unlike the destroy
        // confirm, it does not close the box first.
        GameObject uiConfirm = GameManager._GMgr.UI_InformationBox;
        if (uiConfirm == null)
        {
            uiConfirm = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
            GameManager._GMgr.UI_InformationBox = uiConfirm;
        }

        UI_InformationBox_Manager.SetType(uiConfirm, UI_Type_Message.YN);

        UI_InformationBox_Manager.Set_YN_TitleText(uiConfirm, DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance().getInfo(2006).content.GetValue());
        UI_InformationBox_Manager.Set_YN_Text(uiConfirm, DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance().getInfo(2007).content.GetValue());
        // Yes sends CancelNowBuildOp and No sends ShowHomelandUI.
        UI_InformationBox_Manager.Set_YN_ButtonFunction(uiConfirm,
            GameHomeland.gCtl.gameObject,
            "CancelNowBuildOp",
            "ShowHomelandUI"
        );

        UI_InformationBox_Manager.Display(uiConfirm);
    }

    private static void CloseConfirmCancelBuild()
    {
        if (GameManager._GMgr.UI_InformationBox == null)
        {
            return;
        }

        UI_InformationBox_Manager.Disappear(GameManager._GMgr.UI_InformationBox);
    }

    private static void ShowConfirmCancelUpgrade()
    {
        GameObject uiConfirm = GameManager._GMgr.UI_InformationBox;
        if (uiConfirm == null)
        {
            uiConfirm = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
            GameManager._GMgr.UI_InformationBox = uiConfirm;
        }

        UI_InformationBox_Manager.SetType(uiConfirm, UI_Type_Message.YN);

        UI_InformationBox_Manager.Set_YN_TitleText(uiConfirm, DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance().getInfo(2010).content.GetValue());
        UI_InformationBox_Manager.Set_YN_Text(uiConfirm, DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance().getInfo(2011).content.GetValue());
        // Same callbacks as cancelling a build; only the texts differ.
        UI_InformationBox_Manager.Set_YN_ButtonFunction(uiConfirm,
            GameHomeland.gCtl.gameObject,
            "CancelNowBuildOp",
            "ShowHomelandUI"
        );

        UI_InformationBox_Manager.Display(uiConfirm);
    }

    private static void CloseConfirmCancelUpgrade()
    {
        if (GameManager._GMgr.UI_InformationBox == null)
        {
            return;
        }

        UI_InformationBox_Manager.Disappear(GameManager._GMgr.UI_InformationBox);
    }

    private static void ShowConfirmBuyNerd()
    {
        GameObject uiConfirm = GameManager._GMgr.UI_InformationBox;
        if (uiConfirm == null)
        {
            uiConfirm = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
            GameManager._GMgr.UI_InformationBox = uiConfirm;
        }

        UI_InformationBox_Manager.SetType(uiConfirm, UI_Type_Message.CM);


        UI_InformationBox_Manager.Set_CM_TitleText(uiConfirm, DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance().getInfo(3001).content.GetValue());
        UI_InformationBox_Manager.Set_CM_InfoText(uiConfirm, DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance().getInfo(3002).content.GetValue());

        // The price comes from a global table offset by the worker count. With one worker the id
        // is GID_WorkerNeedDiamond1 itself, and with two it is the next id.
        int initPeonPrice = BuildingInfoSpot.GetGlobalInfoValue(GlobalInfoDef.GID_WorkerNeedDiamond1 - 1
            + smUserInfo.GetCastleData(CastleData.PeonTotalCount)
        );

        // ダイヤ不足の場合
        bool bl1 = !smUserInfo.HaveMoney(initPeonPrice);

        UI_InformationBox_Manager.Set_CM_Cost(uiConfirm, initPeonPrice, bl1);

        // Cancel returns to the worker info window in every case.
        UI_InformationBox_Manager.Set_CM_Button_Esc_Function(
            uiConfirm,
            GameHomeland.gCtl.gameObject,
            "SendHomelandAct",
            PeekCmd(HomelandActCode.ShowWorkInfoUI, 0)
        );

        // 足りるよならば、スローOK処理が可能
        if (!bl1)
        {
            // OK requests the purchase only when diamonds suffice; otherwise the OK button gets no
            // target or message.
            UI_InformationBox_Manager.Set_CM_ButtonFunction(uiConfirm,
                GameHomeland.gCtl.gameObject,
                "SendHomelandAct",
                PeekCmd(HomelandActCode.ReqBuyNewNerd, 0)
            );
        }
        else
        {
            UI_InformationBox_Manager.Set_CM_ButtonFunction(uiConfirm, null, string.Empty, 0);
        }

        UI_InformationBox_Manager.Display(uiConfirm);

        // Called with false when the window opens.
        Guide_Mgr.getInstance().ShowTouchTipsToUI(GuideEnum_TouchTipsTo.Worker_FirstWorker,false);
    }

    private static void CloseConfirmBuyNerd()
    {
        int peonCount = smUserInfo.GetCastleData(CastleData.PeonTotalCount);
        // The guide tip follows isGuideBuyWorker when the window closes.
        Guide_Mgr.getInstance().ShowTouchTipsToUI(GuideEnum_TouchTipsTo.Worker_FirstWorker, isGuideBuyWorker);
        
        if (GameManager._GMgr.UI_InformationBox == null)
        {
            return;
        }

        UI_InformationBox_Manager.Disappear(GameManager._GMgr.UI_InformationBox);
    }

    private static void CloseNerdUiAll()
    {
    }

    #endregion // Unit Scene - UI
    #endregion // Unit/Worker Info Window

    #region "商売関連"

    // 課金通信開始処理
    public static void ShowPayForMallWnd(int mallId)
    {
        // Shows a purchase confirm only when the current shop page lists mallId. Otherwise the box
        // is created and typed but not displayed.
        GameObject uiConfirm = GameManager._GMgr.UI_InformationBox;
        if (uiConfirm == null)
        {
            uiConfirm = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
            GameManager._GMgr.UI_InformationBox = uiConfirm;
        }

        UI_InformationBox_Manager.SetType(uiConfirm, UI_Type_Message.CM);

        if (smUserInfo.MyMallInfoList.ContainsKey(ShopDlgCtrl.NowSelectPageId)
            &&
            smUserInfo.MyMallInfoList[ShopDlgCtrl.NowSelectPageId].ContainsKey(mallId)
            )
        { 
            // ショップＩＤと商品ＩＤの識別する場合
            int costtype = smUserInfo.MyMallInfoList[ShopDlgCtrl.NowSelectPageId][mallId].ResTypeUserSpend;
            int spendvalue = smUserInfo.MyMallInfoList[ShopDlgCtrl.NowSelectPageId][mallId].NumUserSpend;

            // 価格の設定
            UI_InformationBox_Manager.Set_CM_Cost(uiConfirm, spendvalue, false);
            // OK packs mallId into the command, so ids above 32767 do not decode back unchanged.
            UI_InformationBox_Manager.Set_CM_ButtonFunction(uiConfirm,
                GameHomeland.gCtl.gameObject,
                "SendHomelandAct",
                PeekCmd(HomelandActCode.ReqBuySomething, mallId)
            );

            UI_InformationBox_Manager.Set_CM_Button_Esc_Function(uiConfirm,
                GameHomeland.gCtl.gameObject,
                "SendHomelandAct",
                PeekCmd(HomelandActCode.CloseMallWnd, 0)
            );

            string tmpFormatTxt = DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance().getInfo(3036).content.GetValue();
            string tmpMallName = String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.Mall_Text, BuildingInfoSpot.GetMallStringId(mallId));
            // The mall item's name is inserted into a format text from the hints table.
            string mallNameText = string.Format(tmpFormatTxt, tmpMallName);

            UI_InformationBox_Manager.Set_CM_TitleText(uiConfirm,
                DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance().getInfo(3035).content.GetValue()
            );

            UI_InformationBox_Manager.Set_CM_InfoText(uiConfirm, mallNameText);

            UI_InformationBox_Manager.Display(uiConfirm);
        }
    }

    // 課金成功を伝えるウインドウ
    public static void ShowBuySuccessfulWnd(int mallId)
    {

        // Success message with the item name; its button sends SendCloseMallErrorWnd.
        GameObject uiConfirm = GameManager._GMgr.UI_InformationBox;
		if (uiConfirm == null)
		{
			uiConfirm = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
			GameManager._GMgr.UI_InformationBox = uiConfirm;
		}
        
        UI_InformationBox_Manager.SetType(uiConfirm, UI_Type_Message.BM);

        
        UI_InformationBox_Manager.Set_BM_TitleText(uiConfirm,
                DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance().getInfo(3039).content.GetValue()
            );

        string tmpFormatTxt = DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance().getInfo(3040).content.GetValue();
        string tmpMallName = String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.Mall_Text, BuildingInfoSpot.GetMallStringId(mallId));
        string titleTxt = string.Format(tmpFormatTxt, tmpMallName);

        UI_InformationBox_Manager.Set_BM_Text(uiConfirm, titleTxt);

        UI_InformationBox_Manager.Set_BM_ButtonFunction(uiConfirm,
            GameHomeland.gCtl.gameObject,
            "SendCloseMallErrorWnd"
        );

        UI_InformationBox_Manager.Display(uiConfirm);
    }

    // 課金失敗を伝えるウインドウ
    public static void ShowBuyFailWnd()
    {

        // Only body text is set; the title keeps whatever an earlier use of the shared box left.
        GameObject uiConfirm = GameManager._GMgr.UI_InformationBox;
		if (uiConfirm == null)
		{
			
			uiConfirm = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
			GameManager._GMgr.UI_InformationBox = uiConfirm;
		}        

		UI_InformationBox_Manager.SetType(uiConfirm, UI_Type_Message.BM);

		UI_InformationBox_Manager.Set_BM_Text(uiConfirm,
			DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance().getInfo(238).content.GetValue()
		);

        UI_InformationBox_Manager.Set_BM_ButtonFunction(uiConfirm,
            GameHomeland.gCtl.gameObject,
            "SendCloseMallErrorWnd"
        );

        UI_InformationBox_Manager.Display(uiConfirm);
    }

    public static void CloseMallWnd()
    {
        if (GameManager._GMgr.UI_InformationBox == null)
        {
            return;
        }

        UI_InformationBox_Manager.Disappear(GameManager._GMgr.UI_InformationBox);
    }
    #endregion

    #region"成就"
    public static void ShowAchievementUI()
    {
        // The object is kept so CloseAchievementUI can pass it to UI_Achieve_Manager.Close.
        achievementUI = Push(UI_Manager.UI_ObjectType.ResObject_Achieve).gameObject;
    }

    private static void CloseAchievementUI()
    {
        UI_Achieve_Manager.Close(achievementUI);
    }

    public static void RefreshAchievementList()
    {
    }
    #endregion

    #region"成就等级显示"
    public static void ShowAchIconInfo()
    {
        // The object is kept for CloseAchIconInfo.
        achieveIconUI = Push(UI_Manager.UI_ObjectType.ResObject_AchieveUnlock).gameObject;
    }

    public static void CloseAchIconInfo()
    {
        UI_Achieve_Unlock_Manager.Close(achieveIconUI);
    }
    #endregion

    #region "称号输入界面"
    // 输入称号的界面
    private static GameObject InputPlayerNameUI
    {
        get
        {
            // Created through UI_Manager on first access and cached.
            if (_InputPlayerNameUI == null)
            {
                _InputPlayerNameUI=UI_Manager.getInstance().Create_InputPlayerName();
            }
            return _InputPlayerNameUI;
        }
    }
    // 输入称号界面的管理器
    private static UI_InputPlayerName_Manager UIInputNameMgr
    {
        get
        {
            if (_uiInputNameMgr == null)
            {
                _uiInputNameMgr = UI_InputPlayerName_Manager.getInstance();
            }
            return _uiInputNameMgr;
        }
    }

    public static void ShowInputPlayerName()
    {
        // Displays the name input UI, then sets up its button.
        UIInputNameMgr.Display(InputPlayerNameUI);
        SetInputPlayerNameButton();
    }

    public static void HideInputPlayerName()
    {
        UIInputNameMgr.Disappear(InputPlayerNameUI);
    }

    public static void SetInputPlayerNameButton()
    {
    }

    // 获取玩家输入的名字
    public static string GetInputPlayerNameText()
    {

        return null;

    }

    // 保存玩家输入的名字
    public static void SaveUserNickName()
    {
        // A connection failure opens the reconnect dialog and stops. Three other results map to
        // hint texts shown as a screen error, and any other result shows nothing.
        string name = GetInputPlayerNameText();
        UserInfoManager.ModifyNickNameResult ret = GameManager.UserInfoMgr.ModifyNickName(name);
        if (ret == UserInfoManager.ModifyNickNameResult.MNNR_CONN_FAIL)
        {
            GameManager.NetMgr.ShowConnectDlg();
            return;
        }
        String_Hits_Reader sReader = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance();
        TextInfo tiTmp = null;
        switch (ret)
        {
            case UserInfoManager.ModifyNickNameResult.MNNR_BE_FORBIDDEN:
                tiTmp =sReader.getInfo(233);
                break;

            case UserInfoManager.ModifyNickNameResult.MNNR_EXCEED_MAX_LENGTH:
                tiTmp= sReader.getInfo(234);
                break;
            case UserInfoManager.ModifyNickNameResult.MNNR_NO_CONTENT:
                tiTmp = sReader.getInfo(236);
                break;

        }
        if (tiTmp != null)
        {
            string strInfo = tiTmp.content.GetValue();
            GameManager._GMgr.ShowScreenErrorMessage(strInfo, 1);
        }
    }
    #endregion

    public static void Findle()
    {
    }

    public static void SetHomelandSpeedUpButton(IGameBuilding building, int btnIndex)
    {
        if (building != null)
        {
            // The cost state follows whether the player has enough diamonds. The button sends
            // SpeedUpConstruct to the homeland UI's own object with the building type code and the
            // diamond cost.
            UI_HomeLand_Data uiData = (UI_HomeLand_Data)GetUI(UI_Manager.UI_ObjectType.ResObject_HomeLand);
            int spdUpCost = building.DiaCost;

            uiData.SetButtonList_CostState(btnIndex, GameManager.UserInfoMgr.HaveMoney(spdUpCost));
            uiData.SetButtonList_ButtonInfo(btnIndex, uiData.gameObject,
                "SpeedUpConstruct",
                (int)building.BuildingTypeCode,
                BuildingActBtnName.SpdUp,
                UI_Type_Resources.Diamond,
                spdUpCost
            );
        }
    }

    public static void ShowDeployButton()
    {
        // The only effect is that GetUI creates the homeland UI if it does not exist yet.
        UI_HomeLand_Data uiData = (UI_HomeLand_Data)GetUI(UI_Manager.UI_ObjectType.ResObject_HomeLand);
    }

    // Used in battle
    public static void FinishQuest(QuestID questID)
    {
        // The quest type is looked up from the quest table, then the client data is read by id
        // from the controller's list for that type, and its name goes into the completion popup.
        QuestController qc = GameManager.UserInfoMgr.GetQuestController();
        ushort qId = questID.GetValue();
        QuestType qType = DataReaderClassEx<QuestInfo, QuestInfo_Reader>.getInstance().GetQuestType(qId);
        QuestClientData qData = qc.GetQuestList(qType)[qId];

        HomelandUIMnger.PopupUIMgr.GetQuestCompletePopup().Addinfo_QuestComplete(qData.GetNameID());
    }

	public static void FinishAchievement(AchievementClientData data)
	{
		// Adds the achievement's name and star count to the same completion popup as quests.
		HomelandUIMnger.PopupUIMgr.GetQuestCompletePopup().Addinfo_AchieveComplete(data.GetNameID(), data.GetStarNum());
	}

	/// <summary>
	/// Rounds to one decimal, half up for positive values, because the int cast truncates toward
	/// zero: 1.25 gives 13 then 1.3, and 1.24 gives 12.9 then 12 and 1.2. For negatives, -1.26
	/// gives -12.1, which truncates to -12 and becomes -1.2.
	/// </summary>
	public static float GetApproximateValue(float x)
	{
		x = (int)(x * 10f + 0.5);
		x = x / 10;
		return x;
	}

    #region Method for UI control
    public static UI_ConfirmWnd_Data ShowConfirmWnd(EConfirmWndType wndType, UIOpenOption option = UIOpenOption.None,
        int titleId = 0, int contentId = 0, StringReader_Type_Enum textType = StringReader_Type_Enum.Hints)
    {
        // wndType becomes the pushed UI's Parameter. If the confirm window is already top, Push
        // keeps the old Parameter, but the texts below are still set.
        UI_ConfirmWnd_Data data = (UI_ConfirmWnd_Data)Push(
            UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd, wndType, option
        );

        // The two item-getting types leave their texts empty here; all other types get title and
        // content at once.
        if (wndType == EConfirmWndType.GetOneItemWnd || wndType == EConfirmWndType.GetTenItemWnd)
        {
            // Then set title and content after received data from server
        }
        else
        {
            data.SetTitleAndContent(wndType, titleId, contentId, textType);
        }

        return data;
    }

    public static void ShowRewardBlackBar(ERewardBlackBarType type, UI_Struct_ComplexItem item)
    {
        // Not on the stack; the black bar is opened directly and later pushes do not hide it.
        UI_RewardBlackbar_Data uiData = (UI_RewardBlackbar_Data)HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_Reward_BlackBar);
        uiData.Open();
        uiData.SetRewardInfo(type, item);
    }
    #endregion
    
    #region PopupUIMgr
    // 付箋UI管理者
    public static class PopupUIMgr
    {
        // クエクリ付箋
        private static UI_Quest_Complete_Data QuestCompletePopup = null;
        public static UI_Quest_Complete_Data GetQuestCompletePopup()
        {
            // GetUI creates the UI and GetUIData reads back the same entry. Show runs only when
            // the popup is first cached, so later calls return it as is.
            if (QuestCompletePopup == null)
            {
                HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_QuestComplete);
                
                QuestCompletePopup = HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_QuestComplete) as UI_Quest_Complete_Data;
                QuestCompletePopup.Show();
            }
            return QuestCompletePopup;
        }
    }
    #endregion
}
