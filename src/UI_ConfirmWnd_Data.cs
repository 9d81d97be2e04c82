/*
 * Drives a confirm dialog that can appear as one of several kinds, such as diamond cost, resource
 * cost, yes/no, OK, sell, melt, one or ten items gained, stamina purchase and sweep result. Each
 * setter, button binding and show call is passed on to the linked WndUpdate object, so every
 * method needs that field assigned first. The dialog kind is stored through Parameter, and ShowImp
 * reads it to decide which sub-window to show. Initialize binds the default close actions by
 * method name on this GameObject. HideImp reverses ShowImp. The item passed to SetOneItemInfo is
 * kept so that ShowItemInfo can show it later.
 */
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

// 提供响应的对话框部件的创建和删除，各类对话框类型
public class UI_ConfirmWnd_Data : UI_Base_Data 
{
    // 自身关联窗口
    public UI_ConfirmWnd_Update WndUpdate;

    //窗口类型
    private EConfirmWndType mWndType;

    // ---------------------- 私有函数 ------------------------
    void Open()
    //打开窗口
    {
        // ShowImp calls this before the type switch, so the chosen sub-window opens under an
        // active object.
        gameObject.SetActive(true);
    }
    void Close()
    {
        gameObject.SetActive(false);
    }

    void Disappear()
    // 销毁自身
    {
        // Close only deactivates the object, so the window can be shown again; this destroys the
        // GameObject instead. Unity carries out the destruction at the end of the frame.
        Object.Destroy(gameObject);
    }

    void CloseAllWnd()
    // 关闭四个拥有的窗口
    {
        // HideImp calls this before Close, so every sub-window is reset, not just the one for
        // mWndType.
        WndUpdate.CloseAllWnd();
    } // end close all wnd

    public void SetTitleAndContent(EConfirmWndType wndType, int titleId, int contentId, StringReader_Type_Enum textType)
    {
        // The dialog kind is passed in rather than read from mWndType, so the caller chooses which
        // sub-window gets the title and content ids.
        WndUpdate.SetTitleAndContent(wndType, titleId, contentId, textType);
    }

    // ---------------------- 花钻对话框函数 ------------------
    // 显示花钻对话框
    void ShowCostDiamondWnd()
    {
        WndUpdate.ShowCostDiamondWnd();
    }

    // 设置关闭按钮的委托
    public void SetCDWndCloseBtn(GameObject funcTarget, string funcName, object funcPara)
    {
        // Initialize binds this button to CloseSelf with a parameter of 0; callers pass their own
        // target object and method name.
        WndUpdate.SetCDWndCloseBtn(funcTarget, funcName, funcPara);
    }

    // 设置确定按钮的委托
    public void SetCDWndYesBtn(GameObject funcTarget, string funcName, object funcPara)
    {
        WndUpdate.SetCDWndYesBtn(funcTarget, funcName, funcPara);
    }

    /// <summary>
    /// 设置花钻值
    /// 如果不够，则提示购买钻石
    /// </summary>
    public void SetDiamondCost(int cost, bool enough)
    {
        WndUpdate.SetDiamondCost(cost, enough);
    } // end set diamond cost

    // 设置花钻对话框内容
    public void SetCDWndContent(string str)
    {
        WndUpdate.SetCDWndContent(str);
    }

    // ------------------------ 花资源对话框函数 ---------------------------
    // 显示花资源对话框
    void ShowCostOtherWnd()
    {
        WndUpdate.ShowCostOtherWnd();
    }
    // 设置取消按钮的委托
    void SetCOWndCancelBtn(GameObject funcTarget, string funcName, object funcPara)
    {
        WndUpdate.SetCOWndCancelBtn(funcTarget, funcName, funcPara);
    }
    // 设置确定按钮的委托

    public void SetCOWndYesBtn(GameObject funcTarget, string funcName, object funcPara)
    {
        WndUpdate.SetCOWndYesBtn(funcTarget, funcName, funcPara);
    }

    public GameObject GetCOWndYesBtnObj()
    {
        // Forwards to WndUpdate's general GetWndYesBtnObj, not to a getter named for the cost
        // window.
        return WndUpdate.GetWndYesBtnObj();
    }

    public Camera GetMainCam()
    {
        return WndUpdate.GetMainCam();
    }

    public void SetCamerDepth(float depth)
    {
        // A null camera skips both the depth change and the sort.
        Camera cam = WndUpdate.GetMainCam();
        if (cam != null)
        {
            cam.depth = depth;
            UICamera ui_cam = cam.GetComponent<UICamera>();
            if (ui_cam != null)
            {
                // Only when the camera has a UICamera component, the shared UICamera.list is
                // re-sorted with GameHelper.UICameraCompareFunc so its order follows the new
                // depth.
                UICamera.list.Sort(GameHelper.UICameraCompareFunc);
            }
        }
    }


    /// <summary>
    /// 设置购买消耗，如果不足，变红，有购买图标
    /// </summary>
    public void SetCOWndCost(UI_Type_Resources resType, int cost, bool enough, uint itemID = 0)
    {
        // itemID defaults to 0 when the cost has no specific item.
        WndUpdate.SetCOWndCost(resType, cost, enough, itemID);
    } // end set cost other

    // ------------------ YesNo对话框函数 ----------------------------
    void ShowYesNoWnd()
    {
        WndUpdate.ShowYesNoWnd(); 
    }

    void SetYNWndNoBtn(GameObject funcTarget, string funcName, object funcPara)
    {
        WndUpdate.SetYNWndNoBtn(funcTarget, funcName, funcPara);
    }

    public void SetYNWndYesBtn(GameObject funcTarget, string funcName, object funcPara = null)
    {
        // Unlike most button setters here, funcPara is optional and defaults to null.
        WndUpdate.SetYNWndYesBtn(funcTarget, funcName, funcPara);
    }

    public void SetYNWndCancelBtn(GameObject funcTarget, string funcName, object funcPara = null)
    {
        WndUpdate.SetYNWndCancelBtn(funcTarget, funcName, funcPara);
    }



    // ---------------------------- OK对话框函数 ------------------------------
    //显示OK对话框
    void ShowOKWnd()
    {
        WndUpdate.ShowOKWnd();
    } //end show ok wnd


    // 设置确定OK按钮的委托
    public void SetOKWndOkBtn(GameObject funcTarget, string funcName, object funcPara)
    {
        WndUpdate.SetOKWndOkBtn(funcTarget, funcName, funcPara);
    } //end set ok wnd ok btn


    // 设置对话框文本
    public void SetOkWndContent(string str)
    {
        WndUpdate.SetOkWndContent(str);
    }

    // --------------------- 出售对话框函数 -------------------------------
    void ShowSellWnd()
    {
        WndUpdate.ShowSellWnd();
    }
    ///<summary>
    ///设置物品信息
    ///</summary>
    public void SetSellWndItemInfo(UI_Struct_ComplexItem item, int price, int maxCount, UI_Type_Resources resType, uint itemID = 0)
    {
        WndUpdate.SetSellWndItemInfo(item, price, maxCount, resType, itemID);
    } // end set sell info
    ///<summary>
    ///设置物品信息，兼容有最小出售数量
    ///</summary>
    public void SetSellWndItemInfo(UI_Struct_ComplexItem item, int price, int minCount, int maxCount, UI_Type_Resources resType, uint itemID = 0)
    {
        // Same as the overload above, plus a minCount that sets the lowest quantity that can be
        // sold.
        WndUpdate.SetSellWndItemInfo(item, price, minCount, maxCount, resType, itemID);
    } // end set sell info

    void SetSellWndCancelBtn(GameObject funcTarget, string funcName, object funcPara)
    {
        WndUpdate.SetSellWndCancelBtn(funcTarget, funcName, funcPara);
    }
    public void SetSellWndSellBtn(GameObject funcTarget, string funcName, object funcPara)
    {
        WndUpdate.SetSellWndSellBtn(funcTarget, funcName, funcPara);
    } // end set sell btn

    public void SetBuyWndText(int titleId, int btnLabelId)
    {
        WndUpdate.SetBuyWndText(titleId, btnLabelId);
    } // end set buy wnd text

    public int GetSellCount()
    {
        // Reads back the quantity chosen in the sell window; it is meant to be called from the
        // sell button's handler.
        return WndUpdate.GetSellCount();
    } // end get sell count

    // -------------------------- 融化对话框函数 ------------------------
    void ShowMeltWnd()
    {
        WndUpdate.ShowMeltWnd();
    }

    void SetMeltCancelBtn(GameObject funcTarget, string funcName, object funcPara)
    {
        WndUpdate.SetMeltCancelBtn(funcTarget, funcName, funcPara);
    } // end set sell btn


    public void SetMeltYesBtn(GameObject funcTarget, string funcName, object funcPara)
    {
        WndUpdate.SetMeltYesBtn(funcTarget, funcName, funcPara);
    }

    public void SetMeltInfo(UI_Struct_EquipSimple item)
    {
        WndUpdate.SetMeltInfo(item);
    } // end set melt info


    // ------------------------- 获得物品一对话框 ----------------------
    void ShowGetOneItemWnd()
    {
        WndUpdate.ShowGetOneItemWnd();
    }

    void SetOneItemWndOkBtn(GameObject funcTarget, string funcName, object funcPara)
    {
        WndUpdate.SetOneItemWndOkBtn(funcTarget, funcName, funcPara);
    } // end set one item wnd ok btn


    void SetOneItemWndItemButton(GameObject funcTarget, string funcName, object funcPara)
    {
        WndUpdate.SetOneItemWndItemButton(funcTarget, funcName, funcPara);
    }

    public void SetOneItemInfo(UI_Struct_ComplexItem item)
    {
        WndUpdate.SetOneItemInfo(item);
        // The item is kept so that ShowItemInfo, which Initialize binds to the item button, can
        // show the same item later.
        mOneItemWndItem = item;
    } // end set one item info

    /// <summary>
    /// Starts as an RCT_NONE item with all zero values, so ShowItemInfo never receives null even
    /// before SetOneItemInfo runs.
    /// </summary>
    private UI_Struct_ComplexItem mOneItemWndItem = new UI_Struct_ComplexItem( RewardContentType.RCT_NONE, 0, 0, 0 ,0);


    // ------------------------- 获得物品十对话框 ----------------------
    void ShowGetTenItemWnd()
    {
        WndUpdate.ShowGetTenItemWnd();
    }

    void SetTenItemWndOkBtn(GameObject funcTarget, string funcName, object funcPara)
    {
        WndUpdate.SetTenItemWndOkBtn(funcTarget, funcName, funcPara);
    } // end set ten item wnd ok btn

    public void SetTenItemWndInfo(int index, UI_Struct_ComplexItem item)
    {
        // index selects which of the ten item slots receives this item.
        WndUpdate.SetTenItemWndInfo(index, item);
    } // end set ten item wnd info

    /// <summary>
    /// 重排关闭物品对话框的10个ui位置
    /// </summary>
    public void AdjustItemsPos()
    {
        WndUpdate.AdjustItemsPos();
    }

    #region 恢复体力对话框

    /// <summary>
    /// 显示购买体力对话框
    /// </summary>
    public void ShowRecoverStaminaWnd()
    {
        WndUpdate.ShowRecoverStaminaWnd();	
    }
    public void SetStaminaPurchaseLimit(int cur, int max)
    {
        WndUpdate.SetStaminaPurchaseLimit(cur, max);	
    }
    public void SetNextRecoverTime(string time)
    {
        WndUpdate.SetNextRecoverTime(time);	
    }
    public void SetTotalRecoverTime(string time)
    {
        WndUpdate.SetTotalRecoverTime(time);	
    }
    public void SetRecoverInterval(string interval)
    {
        WndUpdate.SetRecoverInterval(interval);	
    }
    public void SetStaminaPurchaseTipsCount(int count)
    {
        WndUpdate.SetStaminaPurchaseTipsCount(count);	
    }
    public void SetStaminaCost(int cost)
    {
        WndUpdate.SetStaminaCost(cost);	
    }

    public void SetSpWndOKFunction(GameObject target, string function, object parameter)
    {
        // WndUpdate takes the method name before the target, so the arguments are reordered here;
        // the cancel setter below does the same.
        WndUpdate.SetSpWndOKFunction(function, target, parameter);
    }

    public void SetSpWndCancelFunction(GameObject target, string function, object parameter)
    {
        WndUpdate.SetSpWndCancelFunction(function, target, parameter);
    }

    #endregion

    #region sweep Buff Reward
    public void ShowSweepResult()
    {
        WndUpdate.ShowSweepResultWnd();
    }

    public void SetSweepResult(int times, List<RewardContentInfo> rewardItems)
    {
        WndUpdate.SetSweepResult(times, rewardItems);
    }

    public void SetExtraSweepResult(List<RewardContentInfo> rewardItems)
    {
        WndUpdate.SetExtraSweepResult(rewardItems);
    }

    public void PlaySweepAnimation()
    {
        WndUpdate.PlaySweepAnimation();
    }

    void SetSweepButtonOK(GameObject target, string function, object parameter)
    {
        // Unlike the stamina setters, this forwards the target first.
        WndUpdate.SetSweepButtonOK( target ,function, parameter);
    }

    #endregion

    #region 实现虚函数

    // Data 初始化
    public override object Parameter
    {
        set
        {
            // The value is unboxed to int before the enum cast. It must therefore be a boxed int
            // or an enum whose underlying type is int; a null or a boxed long throws.
            mWndType = (EConfirmWndType)((int)value);
        }
    } // end Parameter

    // 设置初始化函数
    public override void Initialize()
    {
        // Each default binding passes 0 as its parameter. The private setters in this class are
        // called only from here.
        SetCDWndCloseBtn(gameObject, "CloseSelf", 0);			// 花钻
        SetCOWndCancelBtn(gameObject, "CloseSelf", 0);			//花资源
        SetYNWndNoBtn(gameObject, "CloseSelf", 0);				// YesNo
        SetOKWndOkBtn(gameObject, "CloseSelf", 0);				// OK
        SetSellWndCancelBtn(gameObject, "CloseSelf", 0);		// Sell
        SetMeltCancelBtn(gameObject, "CloseSelf", 0);           // Melt
        // The one-item OK button goes to CloseOne instead of CloseSelf, so closing this window
        // also sends the one-draw confirm event.
        SetOneItemWndOkBtn(gameObject, "CloseOne", 0);			// One
        SetOneItemWndItemButton(gameObject, "ShowItemInfo", 0);	// 单个get，点击显示物品信息
        SetTenItemWndOkBtn(gameObject, "CloseSelf", 0);			// Ten
        SetSpWndCancelFunction(gameObject, "CloseSelf", 0);     // Sweep
        SetSweepButtonOK(gameObject,"CloseSelf",0); // 扫荡，抽卡必须点击OK关闭
    }

    void CloseOne()
    {
        // When the quest guider still has queued actions (a count above 0), the touch tips are
        // cleared before closing.
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }
        // Broadcasts the one-consecutive-draw confirm event with true before the window closes.
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ONE_CONSECUTIVE_DRAW_CONFIRM, true);
        CloseSelf();
    }

    // 展示窗口
    protected override void ShowImp()
    {
        Open();
        // A type not listed here still activates the object and sends the shown event, but no
        // sub-window is shown.
        switch (mWndType)
        {
            case EConfirmWndType.CostDiamondWnd:		// 花钻
                ShowCostDiamondWnd();
                break;
            case EConfirmWndType.CostOtherWnd:			// 花其他
                ShowCostOtherWnd();
                break;
            case EConfirmWndType.YesNoWnd:				// YesNo
                ShowYesNoWnd();
                break;
            case EConfirmWndType.OkWnd:					// Ok
                ShowOKWnd();
                break;
            case EConfirmWndType.SellWnd:				// Sell
                ShowSellWnd();
                break;
            case EConfirmWndType.MeltWnd:
                ShowMeltWnd();
                break;
            case EConfirmWndType.GetOneItemWnd:			// Get One Item
                ShowGetOneItemWnd();
                break;
            case EConfirmWndType.GetTenItemWnd:			// Get Ten Item
                ShowGetTenItemWnd();
                break;
            case EConfirmWndType.RecoverStaminaWnd:     
                ShowRecoverStaminaWnd();
                break;
            case EConfirmWndType.SweepResult:
                ShowSweepResult();
                break;
        } //end switch
        // Sent only after the sub-window is shown, so listeners see the dialog already populated.
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CONFIRM_WND, true);
    } // end show imp

    // 隐藏窗口
    protected override void HideImp()
    {
        // The hidden event goes out first, then all sub-windows close, then the object is
        // deactivated, which reverses the order used in ShowImp.
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CONFIRM_WND, false);
        CloseAllWnd();
        Close();
    } // end hide imp



    // 显示单个物品信息
    void ShowItemInfo()
    {
        // Uses the item cached by SetOneItemInfo, or the RCT_NONE placeholder if none has been
        // set.
        WndUpdate.ShowItemInfo(mOneItemWndItem);
    }
    #endregion


}
