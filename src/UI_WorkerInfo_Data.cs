/*
 * Drives the worker hiring window. It passes setup calls to the UI_WorkerInfo_Update view, maps
 * four character buff types to rows of the worker list, and keeps each row's hiring state and
 * countdown current. Initialize builds the list from the commodity table and the row cache.
 * ShowImp refreshes all four entries against server time and starts a per-frame coroutine, which
 * HideImp stops. A hire goes through a confirm dialog: the cost shown is held in
 * mConfirmWorkerCost, becomes mBuyWorkerCost when the request is sent, and is spent locally once
 * OnCharBuffUpdate reports the buff change. Buttons are bound to this object by method name.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using inch.dramevo;
using inch.mobile.utils;

public class UI_WorkerInfo_Data : UI_Base_Data
{
    public UI_WorkerInfo_Update Update;
    public Camera Cam;

    /// <summary>
    /// One entry per buff type. flag is whether a hire is running, index is the worker list row
    /// showing it, and countdown is the last seconds value sent to the view.
    /// </summary>
    private struct CharBuffStatusCache
    {
        public bool flag;
        public int index;
        public int countdown;
    }

    private UI_WorkerInfo_Data.CharBuffStatusCache[] mCache;

    /// <summary>
    /// Cost of a hire request already sent and waiting for OnCharBuffUpdate. Zero means no charge
    /// is pending.
    /// </summary>
    private int mBuyWorkerCost;

    /// <summary>
    /// Cost of the hire shown in the open confirm dialog; it becomes pending only when the hire is sent.
    /// </summary>
    private int mConfirmWorkerCost;

    public void SetCameraDepth(int Depth)
    {
        Cam.depth = Depth;
    }

    /// <summary>
    /// 设置关闭按钮
    /// </summary>
    /// <param name="fun_target">Fun_target.</param>
    /// <param name="fun_name">Fun_name.</param>
    /// <param name="fun_par">Fun_par.</param>
    public void SetButton_Close(GameObject fun_target, String fun_name, int fun_par)
    {
        // Initialize passes 0 as the parameter for CloseSelf.
        Update.SetButton_Close(fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// 设置钻石按钮
    /// </summary>
    public void SetButton_Diamond(GameObject fun_target, String fun_name)
    {
        Update.SetButton_Diamond(fun_target, fun_name);
    }

    public void SetButton_Diamond_Enable(bool enabled)
    {
        Update.SetButton_Diamond_Enable(enabled);
    }

    /// <summary>
    /// 设置购买工人按钮
    /// </summary>
    /// <param name="fun_target">Fun_target.</param>
    /// <param name="fun_name">Fun_name.</param>
    public void SetButton_PurchaceWorker(GameObject fun_target, String fun_name)
    {
        Update.SetButton_PurchaseWorker(fun_target, fun_name);
    }

    /// <summary>
    /// 设置兑换工人按钮
    /// </summary>
    /// <param name="fun_target">Fun_target.</param>
    /// <param name="fun_name">Fun_name.</param>
    public void SetButton_ExchangeWorker(GameObject fun_target, String fun_name)
    {
        Update.SetButton_ExchangeWorker(fun_target, fun_name);
    }

    public void SetWorkerList(List<CommodityInfoC> workers)
    {
        Update.SetWorkerList(workers, this.gameObject);
    }

    public void SetWorkerStatus(int index, bool hiring)
    {
        Update.SetWorkerStatus(index, hiring);
    }

    public void SetWorkerCountdown(int index, string countdown)
    {
        Update.SetWorkerCountdown(index, countdown);
    }

    public void ShowEmployWindow(CommodityInfoC workerInfo)
    {
        Update.ShowWorkerEmployWnd(workerInfo);
    }

    public void CloseEmployWindow()
    {
        Update.CloseWorkerEmployWnd();
    }

    //引导面板部分:
    public Vector3 GetButton_WorkButton_Position(int Index)
    {
        return Update.GetButton_WorkButton_Position(Index);
    }

    public GameObject GetButton_WorkButton_Obj(int index)
    {
        return Update.GetButton_WorkButton_Obj(index);
    }

    public Camera GetCam()
    {
        return Update.GetCam();
    }

    public Camera GetInfoCam(int index)
    {
        return Update.GetInfoCam(index);
    }

    public void SetRes1(int count)
    {
        Update.SetRes1(count);
    }
    public void SetRes2(int count)
    {
        Update.SetRes2(count);
    }
    public void SetRes3(int count)
    {
        Update.SetRes3(count);
    }

    public void Display()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
        gameObject.SetActive(true);
    }

    public void Disappear()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
        Destroy(gameObject);
    }

    public void Open()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
        gameObject.SetActive(true);
    }

    public void Close()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
        gameObject.SetActive(false);
    }

    public override void Initialize()
    {
        this.SetButton_Close(gameObject, "CloseSelf", 0);
        this.SetButton_Diamond(gameObject, "OnGemButtonClick");
        // The diamond button is disabled for the CN package region, matching OnGemButtonClick and
        // DoNerdPurchase, which open the diamond mall only outside CN.
        this.SetButton_Diamond_Enable(FCUtils.Instance.GetPackageRegion() != PkgRegionType.CN);
        this.SetButton_PurchaceWorker(gameObject, "OnPurchaseButtonClick");
        this.SetButton_ExchangeWorker(gameObject, "OnExchangeButtonClick");

        // Workers
        List<CommodityInfoC> workers = new List<CommodityInfoC>();
        // Rows follow the table's enumeration order, not worker ids, so mCache below records which
        // row belongs to each buff type.
        foreach (DictionaryEntry item in DataReaderClassEx<CommodityInfoC, CommodityInfoC_Reader>.getInstance().getData())
        {
            workers.Add(item.Value as CommodityInfoC);
        }
        SetWorkerList(workers);
        mCache = new CharBuffStatusCache[workers.Count];
        int workCount = 4;
        for (int i = 0; i < workCount; ++i)
        {
            // Buff type i goes to the row whose worker id equals i. For example, if the table
            // yields ids 2, 0, 1, 3, buff 0 maps to row 1.
            mCache[i].index = workers.FindIndex(x => { return (int)(x.id.GetValue()) == i; });
        }

        var gm = Guide_Mgr.getInstance();
        // The homeland worker-button tip is cleared on entry, and the first-worker tip is shown
        // only while the buy-worker guide flag is set.
        gm.ShowTouchTipsToUI(GuideEnum_TouchTipsTo.Homeland_ButtonWorker, false);
        if (HomelandUIMnger.isGuideBuyWorker)
        {
            gm.ShowTouchTipsToUI(GuideEnum_TouchTipsTo.Worker_FirstWorker, true);
        }
        else
        {
            gm.ShowTouchTipsToUI(GuideEnum_TouchTipsTo.Worker_FirstWorker, false);
        }
    }

    protected override void ShowImp()
    {
        Open();
        OnResourceUpdate();
        var now = GameManager.TimeMgr.GetNowTimeBaseOnServer();
        var info = GameManager.UserInfoMgr;
        int count = 4;
        for (int i = 0; i < count; ++i)
        {
            CharacterBuffType cbt = (CharacterBuffType)i;
            // The buff value is the hire's end time, on the same server clock as now.
            int end = (int)info.GetCharacterBuffByType(cbt).GetValue();
            UpdateCharBuffEntry(cbt, end, now);
        }
        // The coroutine is started by name so HideImp can stop it by name. Unity's string
        // StopCoroutine stops only coroutines started by string.
        StartCoroutine("UpdateCoroutine");

        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }

        // 发送事件
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_WORKER, true);
    }

    private void UpdateCharBuffEntry(CharacterBuffType cbt, int endTime, int nowTime)
    {
        // For example, end 1000 and now 940 give 60: the row is marked hiring and its text is
        // forced to "60 s" worth of time even if the cache already holds 60. At zero or below, the
        // row is marked idle and its countdown text is left as it was.
        int countdown = endTime - nowTime;
        if (countdown > 0)
        {
            this.SetWorkerStatus(cbt, true);
            this.SetWorkerCountdown(cbt, countdown, true);
        }
        else
        {
            this.SetWorkerStatus(cbt, false);
        }
    }

    /// <summary>
    /// These private overloads take a buff type, update the cache, then call the public index-based
    /// methods. Which overload runs depends on the argument type.
    /// </summary>
    private void SetWorkerStatus(CharacterBuffType cbt, bool hiring)
    {
        int i = (int)cbt;
        mCache[i].flag = hiring;
        this.SetWorkerStatus(mCache[i].index, hiring);
    }

    private void SetWorkerCountdown(CharacterBuffType cbt, int countdown, bool force)
    {
        int i = (int)cbt;
        // Without force, the view is written only when the seconds value changes, not every frame.
        if (force || mCache[i].countdown != countdown)
        {
            mCache[i].countdown = countdown;
            this.SetWorkerCountdown(mCache[i].index, BuildingInfoSpot.GetTimeStringForUiInfo(countdown));
        }
    }

    protected override void HideImp()
    {
        StopCoroutine("UpdateCoroutine");
        Close();

        // Closing the window also drops any queued quest-guide actions.
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().ClearAllAction();
        }

        // 新手教程事件
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_WORKER, false);
    }

    IEnumerator UpdateCoroutine()
    {
        while (true)
        {
            var now = GameManager.TimeMgr.GetNowTimeBaseOnServer();
            var info = GameManager.UserInfoMgr;
            int count = 4;
            for (int i = 0; i < count; ++i)
            {
                // Only running hires are checked. Once a hire expires its flag is cleared, and the
                // row isn't touched again until UpdateCharBuffEntry marks it hiring.
                if(mCache[i].flag)
                {
                    CharacterBuffType cbt = (CharacterBuffType)i;
                    long end = info.GetCharacterBuffByType(cbt).GetValue();
                    if (end <= now)
                    {
                        mCache[i].flag = false;
                        this.SetWorkerStatus(mCache[i].index, false);
                    }
                    else
                    {
                        // Force is false here, so the time string is rebuilt about once per second
                        // rather than every frame.
                        this.SetWorkerCountdown(cbt, (int)end - now, false);
                    }
                }
            }
            // Runs once per frame until HideImp stops it.
            yield return null;
        }
    }

    void SendBuyCommodityMessage(uint synthesizationId)
    {
        CloseEmployWindow();

        inch.dramevo.P_CZ_BuyCommdity_Req req = new P_CZ_BuyCommdity_Req();
        req.commdityID.SetValue(synthesizationId);
        GameManager.NetMgr.SendNetMessage(req, false, false);
    }

    void CloseComfirmWnd()
    {
        // Pops one window off HomelandUIMnger, which here is the confirm dialog.
        HomelandUIMnger.Pop(1);
    }

    void DoNerdPurchase(uint synthesizationId)
    {
        HomelandUIMnger.Pop(1);
        // An id of 0 comes from OnPurchaseButtonClick when the player lacks diamonds. Outside CN
        // this opens the diamond mall; otherwise the dialog just closes.
        if (synthesizationId == 0)
        {
            if (FCUtils.Instance.GetPackageRegion() != PkgRegionType.CN)
            {
                HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mall, UI_Type_Mall.Diamond, UIOpenOption.HideParent);
            }
        }
        else
        {
            // The shown cost becomes pending only once the hire is sent, so cancelling the dialog
            // leaves nothing to charge.
            mBuyWorkerCost = mConfirmWorkerCost;
            mConfirmWorkerCost = 0;
            this.SendBuyCommodityMessage(synthesizationId);
        }
    }

    void OnResourceUpdate()
    {
        var userInfo = GameManager.UserInfoMgr;
        this.SetRes1((int)userInfo.MyResources.Res1);
        this.SetRes2((int)userInfo.MyResources.Res2);
        this.SetRes3((int)userInfo.MyResources.Diamond);
    }

    void OnWorkerButtonClick(CommodityInfoC workerInfo)
    {
        this.ShowEmployWindow(workerInfo);// 购买工人界面弹出
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_WORKER, true);
    }

    void OnGemButtonClick()
    {
        if (FCUtils.Instance.GetPackageRegion() != PkgRegionType.CN)
        {
            HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mall, UI_Type_Mall.Diamond, UIOpenOption.HideParent);
        }
    }

    void OnPurchaseButtonClick(CharBuffInfo info)
    {
        var ui = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.CostDiamondWnd, UIOpenOption.None,
            3001, 3002, StringReader_Type_Enum.Hints);
        int cost = (int)info.sinAmount.GetValue();
        // Kept until the player confirms; DoNerdPurchase then moves it to mBuyWorkerCost.
        mConfirmWorkerCost = cost;
        bool enough = (GameManager.UserInfoMgr.HaveMoney(cost));
        ui.SetDiamondCost(cost, enough);
        // The yes button carries the commodity id only when the cost is affordable, otherwise 0,
        // which DoNerdPurchase treats as "go buy diamonds".
        ui.SetCDWndYesBtn(gameObject, "DoNerdPurchase",
            enough ? info.commodityId.GetValue() : 0);

        // 当是第一次雇佣时,清理教学
        Guide_Mgr.getInstance().ShowTouchTipsToUI(GuideEnum_TouchTipsTo.Worker_FirstWorker, false);
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();//若是工人则清理一下
        }
    }

    void OnExchangeButtonClick(CharBuffInfo info)
    {
        // An exchange costs no diamonds, so both costs are cleared and the next OnCharBuffUpdate
        // spends nothing.
        mBuyWorkerCost = 0;
        mConfirmWorkerCost = 0;
        var ui = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.YesNoWnd, UIOpenOption.None,
            3065, 3066, StringReader_Type_Enum.Hints);
        ui.SetYNWndYesBtn(gameObject, "DoNerdPurchase",
            info.commodityId.GetValue());
    }

    void OnCharBuffUpdate(CharacterBuffType cbt)
    {
        if (mBuyWorkerCost != 0)
        {
            // 先标记为已购买,请求成功会立即发送资源更新,直接本地花费不会否判断余额
            GameManager.UserInfoMgr.DiamondSpendNoCheck(mBuyWorkerCost, true);
            // Cleared right after spending so later buff updates don't charge again.
            mBuyWorkerCost = 0;
            this.OnResourceUpdate();
        }
        // 更新
        var now = GameManager.TimeMgr.GetNowTimeBaseOnServer();
        // Re-reads the end time so the row shows the extended or new hire at once, with the
        // countdown forced.
        int end = (int)GameManager.UserInfoMgr.GetCharacterBuffByType(cbt).GetValue();
        this.UpdateCharBuffEntry(cbt, end, now);
    }
}
