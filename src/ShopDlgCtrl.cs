/*
 * Static controller for the in-game mall dialog. It works from per-page item dictionaries in
 * UserInfoMgr.MyMallInfoList, keyed by page ID and then item ID. TryShowMallDlg shows the dialog,
 * fills the currency bar and queues a tab switch. SwitchToMallTab records the current page and
 * indexes its items. PayCurencyInMall queues a confirm or an error window, and ReqBuySomething
 * sends the purchase. UpdateItemInfoAfterBought applies a purchase once ReturnMallId and
 * ReturnItemList hold it. UpdateMallTime advances cooldowns, and CloseMallDlg and ResetMallInfo
 * clear the shared static state.
 */
using UnityEngine;
using System.Collections.Generic; //使用List
using System; //使用Array
using inch.dramevo;

//ShopDlgCtrl 
//加载资源
//初始化资源
//初始化回调方法
public class ShopDlgCtrl
{
    #region variable

    /// <summary>
    /// Captured once at class initialization, so it keeps the manager instance
    /// GameManager.UserInfoMgr held at that moment.
    /// </summary>
    static UserInfoManager Uim = GameManager.UserInfoMgr;

    //需记录的商品信息
    private static Dictionary<int, int> IdEveryIndex = new Dictionary<int, int>();

    /// <summary>
    /// The pending purchase's item ID and reward list; UpdateItemInfoAfterBought consumes both and
    /// then resets them.
    /// </summary>
    public static int ReturnMallId = 0;
    public static List<CommodityItemInfo> ReturnItemList = new List<CommodityItemInfo>();
    /// <summary>
    /// Page ID as an int of UI_Type_Mall; CloseMallDlg and ResetMallInfo set it back to 0.
    /// </summary>
    public static int NowSelectPageId = 0;
    static GameObject _mallObj;

    /// <summary>
    /// Fetched lazily and cached. It is fetched again only while the cached field compares equal to
    /// null, which Unity's equality also reports for a destroyed object.
    /// </summary>
    public static GameObject MallObj
    {
        get
        {
            if (_mallObj == null)
            {

                _mallObj = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Mall);
            }
            return _mallObj;
        }
    }

    #endregion

    #region Area-public(how to use?the user's funcs)

    public static void TryShowMallDlg(int pageId)
    {

        // pageId is cast to UI_Type_Mall without a range check. The back button is wired to send a
        // ChangeToMallTab command for the main page through SendHomelandAct on the homeland
        // controller's object.
        UI_Mall_Manager.Display(MallObj);
        UI_Type_Mall PageType = (UI_Type_Mall)pageId;



        //(1)set currency info
        UI_Mall_Manager.SetGold(MallObj, (int)Uim.MyResources.Res1);
        UI_Mall_Manager.SetDiamond(MallObj, (int)Uim.MyResources.Diamond);
        UI_Mall_Manager.SetSkillPiont(MallObj, (int)Uim.MyResources.SkillPt);
        UI_Mall_Manager.SetCrystal(MallObj, (int)Uim.MyResources.Res2);

        UI_Mall_Manager.SetBotton_Back(MallObj, GameHomeland.gCtl.gameObject, "SendHomelandAct",
            HomelandUIMnger.PeekCmd(HomelandActCode.ChangeToMallTab, (int)UI_Type_Mall.MainPage));


        //(2)set tabs info
        foreach (UI_Type_Mall value in Enum.GetValues(typeof(UI_Type_Mall)))
        {//Enum to array

            if (value == UI_Type_Mall.MainPage)
            { continue; }
        }

        //(3)(default active)switch to the page user want
        if (PageType == UI_Type_Mall.Shield)
        {
            // Only the Shield and Diamond pages queue a tab change, with zero delay; other page
            // IDs queue none here.
            GameHomeland.gCtl.AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.ChangeToMallTab, (int)PageType), 0f));
        }
        else if (PageType == UI_Type_Mall.Diamond)
        {
            GameHomeland.gCtl.AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.ChangeToMallTab, (int)PageType), 0f));
        }

    }

    public static void PayCurencyInMall(int mallId)
    {
        // The lookup uses NowSelectPageId, so that must be the page mallId belongs to. Only items
        // with resource type 0 are handled: if HaveMoney accepts the price, a purchase
        // confirmation window is queued, otherwise an error message window. Unknown items and
        // other resource types cause no action.
        MallBaseStatus MallFalg = new MallBaseStatus(mallId);

        //读取这个Mall
        if (MallInfoListMnger.HaveThisElement(mallId, NowSelectPageId))
        {
            MallInfoSite TheMallInfo = Uim.MyMallInfoList[NowSelectPageId][mallId];
            int ResType = TheMallInfo.ResTypeUserSpend;
            int UserSpend = TheMallInfo.NumUserSpend;
            //消费已有货币 (1)检测有无足够的货币
            //1.1 钻石
            if (ResType == 0)
            {

                if (Uim.HaveMoney(UserSpend))
                {//可消耗

                    //购买提示框
                    GameHomeland.gCtl.AddAction(new HomelandAction(
                       HomelandUIMnger.PeekCmd(HomelandActCode.ShowPayForMallWnd, mallId), 0f));
                }
                else
                {//警告，并询问是否前往充值界面
                    GameHomeland.gCtl.AddAction(new HomelandAction(
                     HomelandUIMnger.PeekCmd(HomelandActCode.ShowErrorMsg, 2001), 0f));
                }
            }
        }


    }

    public static void ReqSpendRealMoney_API(int mallId)
    {       //钱不够,调用充值
        if (MallInfoListMnger.HaveThisElement(mallId, NowSelectPageId))
        {
            int ProdId = BuildingInfoSpot.GetMallProduceId(mallId);
            string s_name = String_Info_Manager.getInstance().getContent(
                StringReader_Type_Enum.Mall_Text, ProdId);
        }

    }

    //发送购买请求
    public static void ReqBuySomething(int mallId)
    {
        // Only the item ID is sent; local resources and counts are changed by
        // UpdateItemInfoAfterBought, not here.
        P_CZ_BuyCommodityItem_Req msg = new P_CZ_BuyCommodityItem_Req();
        msg.commodityItemID.SetValue((uint)mallId);
        GameManager.NetMgr.SendNetMessage(msg, false, false);
    }

    public static void ShowMallInfo(int para)
    {
    }

    #endregion

    #region Area-private

    /// <summary>
    /// 商城货币信息
    /// </summary>
    public static void UpdateItemInfoAfterBought()
    {

        // The page comes from the item ID rather than NowSelectPageId, so the updated entry need
        // not be on the visible tab. When the item is missing, the method returns before the
        // pending purchase is cleared.
        int MallPageId = MallBaseStatus.GetPageByMallId(ReturnMallId);
        if (!MallInfoListMnger.HaveThisElement(ReturnMallId, MallPageId))
        { return; }

        MallInfoSite TheMallElement = Uim.MyMallInfoList[MallPageId][ReturnMallId];
        int UserSpend = TheMallElement.NumUserSpend;
        int ResType = TheMallElement.ResTypeUserSpend;
        int NowCount = TheMallElement.PurchaseTime;

        if (ResType == 0)
        {
            // For type 0 items, the price is deducted without a balance check before the success
            // window is queued.
            Uim.DiamondSpendNoCheck(UserSpend, true);
            //購買成功動畫
            GameHomeland.gCtl.AddAction(new HomelandAction(
                HomelandUIMnger.PeekCmd(HomelandActCode.ShowBuySuccessWnd
                        , ReturnMallId), 0f));
        }



        // The client copy's purchase count goes up by one, e.g. a PurchaseTime of 2 is stored as
        // 3.
        MallInfoListMnger.UpdateMallInfoDataClient(
           new MallUpdateInfo
           {
               id = ReturnMallId,
               pageId = MallPageId,
               purchaseTime = NowCount + 1
           });



        //刷新 因为ReturnItemList 记录,需要先清空
        for (int i = 0; i < ReturnItemList.Count; i++)
        {
            // Each returned reward is applied before the page refresh and the currency bar update
            // below, so those see the new values.
            BoughtSucceedAfterReply(ReturnItemList[i]);
        }


        //刷新页面
        SwitchToMallTab((UI_Type_Mall)NowSelectPageId);


        //更新顶栏货币
        UI_Mall_Manager.SetGold(MallObj, (int)Uim.MyResources.Res1);
        UI_Mall_Manager.SetDiamond(MallObj, (int)Uim.MyResources.Diamond);
        UI_Mall_Manager.SetSkillPiont(MallObj, (int)Uim.MyResources.SkillPt);
        UI_Mall_Manager.SetCrystal(MallObj, (int)Uim.MyResources.Res2);



        //清空记录
        ReturnMallId = 0;
        // Resetting both values marks the pending purchase as handled.
        ReturnItemList.Clear();

    }


    public static void BoughtSucceedAfterReply(CommodityItemInfo ItemInfo)
    {
        int MallPageId = 0;


        // Only RCT_SHIELD_TIME rewards change local state, by adding commodityNum to shieldTime;
        // other reward types are ignored here.
        RewardContentType ContentType = (RewardContentType)ItemInfo.commodityType.GetValue();
        int ContentId = (int)ItemInfo.commodityID.GetValue();
        int Count = (int)ItemInfo.commodityNum.GetValue();

        switch (ContentType)
        {
            case RewardContentType.RCT_SHIELD_TIME:
                Uim.MyResources.shieldTime += Count;  //因为会在别的地方刷新
                break;

            default:
                break;
        }

    }

    public static void CloseMallDlg()
    {

        // Resets only the page ID before hiding the dialog; the other shared state is cleared by
        // ResetMallInfo.
        NowSelectPageId = 0;
        UI_Mall_Manager.Disappear(MallObj);
    }

    /// <summary>
    /// 关闭功能组件时发送
    /// </summary>
    public static void ResetMallInfo()
    {//初始化

        //Reset Mall Base info
        NowSelectPageId = 0;
        // The collections are replaced with new instances rather than cleared, so code still
        // holding the old ReturnItemList keeps the old contents.
        ReturnItemList = new List<CommodityItemInfo>();
        ReturnMallId = 0;
        IdEveryIndex = new Dictionary<int, int>();
    }

    public static void SwitchToMallTab(UI_Type_Mall MallTab)
    {

        // The page is recorded before any early return, so the main page, or a page with no items,
        // still becomes the current page.
        NowSelectPageId = (int)MallTab;
        if (MallTab == UI_Type_Mall.MainPage)
        {//主页面
            return;
        }

        UI_Mall_Manager.Change_To_GoodsList(MallObj, MallTab);


        // A page with no entry, or with no items, stops here once the goods list has been
        // switched.
        if (!Uim.MyMallInfoList.ContainsKey(NowSelectPageId) || Uim.MyMallInfoList[NowSelectPageId].Count == 0)
        { return; }//不存在该页面

        //对ITEM 信息列表“依次”进行判断
        int NoSpdRmbCountNum = 0;
        int SpdRmbCountNum = 0;
        // Paid items (IsSpdRmb) and other items each get a running index in IdEveryIndex, in
        // dictionary enumeration order; e.g. paid A, unpaid B and paid C get 0, 0 and 1. An ID
        // already in IdEveryIndex keeps its first index until ResetMallInfo replaces the
        // dictionary.
        foreach (KeyValuePair<int, MallInfoSite> Item in Uim.MyMallInfoList[NowSelectPageId])
        { //避免存在更新瞬间
            if (Item.Value.IsSpdRmb)
            {

                if (!IdEveryIndex.ContainsKey(Item.Key))
                {
                    IdEveryIndex.Add(Item.Key, SpdRmbCountNum);
                }

                if (!Item.Value.IsInGoodCD)
                {//非CD状态，goods状态:已发布or翻新 


                    if (Item.Value.ViewsBePurchased == 0)
                    {//视野内,自动发放

                    }
                    else
                    {

                        //视野外,展示点击购买的按钮,显示元宝数目

                    }

                }
                else
                {//cd状态            
                    if (Item.Value.IsTimeAdvance)
                    {//工作状态   

                        int remain = Item.Value.GetTimeRemain;

                        string timestr = BuildingInfoSpot.GetTimeStringForUiInfo(remain);

                    }
                    else
                    {//没加速效果=goods状态   

                    }
                }
                SpdRmbCountNum++;
            }
            else
            {
                if (!IdEveryIndex.ContainsKey(Item.Key))
                {
                    IdEveryIndex.Add(Item.Key, NoSpdRmbCountNum);
                }

                // The balance check runs for every non-paid item, whatever its cooldown state.
                bool IsHaveEnoughMoney = Uim.HaveMoney(Item.Value.NumUserSpend);

                if (!Item.Value.IsInGoodCD)
                {//非CD状态，goods状态:已发布or翻新 


                    if (Item.Value.ViewsBePurchased == 0)
                    {//视野内,自动发放

                    }
                    else if (Item.Key == 4001)
                    {
                        //视野外,展示点击购买的按钮,显示元宝数目

                        UnityEngine.Debug.Log("ffffff");
                    }

                }
                else
                {//cd状态            
                    if (Item.Value.IsTimeAdvance)
                    {//工作状态   


                        int remain = Item.Value.GetTimeRemain;

                        string timestr = BuildingInfoSpot.GetTimeStringForUiInfo(remain);

                    }
                    else
                    {//没加速效果=goods状态   

                    }

                }
                NoSpdRmbCountNum++;
            }
        }
    }

    #endregion

    #region Area-CallBack

    /// <summary>
    /// Works only on calls where HomelandUIMnger.FlagSecPassed is set. Every item on every page
    /// that is in cooldown either advances its working process or, once IsTimeAdvance is false, has
    /// its cooldown and working process reset.
    /// </summary>
    public static void UpdateMallTime()
    {//时间推进

        if (HomelandUIMnger.FlagSecPassed)
        {
            if (Uim.MyMallInfoList.Count > 0)
            {
                foreach (KeyValuePair<int, Dictionary<int, MallInfoSite>> KY in Uim.MyMallInfoList)
                {
                    foreach (KeyValuePair<int, MallInfoSite> Mall in KY.Value)
                    {

                        if (Mall.Value.IsInGoodCD)
                        {//1. 进入goods状态
                            if (Mall.Value.IsTimeAdvance)
                            {//2.正在working中
                                // A time string is built only when the item's page is the one
                                // shown and SwitchToMallTab has already indexed the item.
                                Mall.Value.UpdateWorkingPrc();

                                //剩余时间
                                if (NowSelectPageId == KY.Key && IdEveryIndex.ContainsKey(Mall.Key))
                                {//当前页面是其所在页面

                                    int remain = Mall.Value.GetTimeRemain;

                                    string timestr = BuildingInfoSpot.GetTimeStringForUiInfo(remain);

                                }

                            }
                            else
                            {//3.working倒计时跑完

                                // The reset runs on the first tick after the working countdown
                                // ends, whichever page is shown.
                                Mall.Value.ResetCDAndWorkingPrc();

                                if (NowSelectPageId == KY.Key && IdEveryIndex.ContainsKey(Mall.Key))
                                {//目前显示在焦点上

                                    string timestr = BuildingInfoSpot.GetTimeStringForUiInfo(0);

                                }



                            }


                        }


                    }
                }
            }
        }


    }
    #endregion
}
