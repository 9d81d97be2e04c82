/*
 * Keeps the user's mall state as a two-level map in uim.MyMallInfoList, keyed by page id and then
 * by good id, with one MallInfoSite per entry. SetLocalMallGoodInfo builds the map from the
 * configured good list. It adds only goods whose sell window contains the current server time,
 * each starting with zero purchases and no cooldown. PackMallInfoDataFromSv then overlays server
 * purchase counts and refresh times, and UpdateMallInfoDataClient applies a purchase made on the
 * client. Both updates are dropped silently for goods missing from the map, so the local build has
 * to run before them.
 */
using System.Collections.Generic;
using inch.dramevo;

public class MallInfoListMnger {
    public MallInfoListMnger() {}
    /// <summary>
    /// Read once when the type is initialized, so a later replacement of GameManager.UserInfoMgr is
    /// not seen through this field.
    /// </summary>
    public static UserInfoManager uim = GameManager.UserInfoMgr;
    //仅SetUserInfo调用过资源加载后调用
    public static void PackMallInfoDataFromSv(inch.dramevo.CommodityRecordInfo SInfo) {
        int goodId = (int)SInfo.commodityItemID.GetValue();
        // The page is derived from the good id rather than taken from the server record.
        int pageId = MallBaseStatus.GetPageByMallId(goodId); 
        int nBuy = (int)SInfo.commodityBuyTimes.GetValue();
        int nextRefreshTime = SInfo.nextRefreshTime.GetValue();
        int now = GameManager.TimeMgr.GetNowTimeBaseOnServer();
        if (HaveThisElement(goodId, pageId)) {
            MallInfoSite mallsite = uim.MyMallInfoList[pageId][goodId];
            mallsite.MergeMallStatus(nBuy);
            // The server sends an absolute refresh time, but SetWorkingTimeInit takes the
            // remaining seconds. For example, refresh at 1000 with now at 940 passes 60.
            if (nextRefreshTime > now) {
                int DelayTiming = nextRefreshTime - now; 
                mallsite.SetWorkingTimeInit(DelayTiming); 
                if (pageId == 4) {
                    uim.SetShieldNextRefreshTime(nextRefreshTime);
                }
            } else {
                // A refresh time at or before now means the cooldown is over, and passing 0 clears
                // it.
                mallsite.SetWorkingTimeInit(0);  
            } 
        }
    }
    
    public static void UpdateMallInfoDataClient(MallUpdateInfo Info) {
        if (HaveThisElement(Info.id, Info.pageId)) {
            MallInfoSite mallsite = uim.MyMallInfoList[Info.pageId][Info.id];
            // MergeMallStatus recomputes price, sale amount and limit from the new purchase count.
            // ResetAfterClientBuy then restarts the full cooldown.
            mallsite.MergeMallStatus(Info.purchaseTime);
            mallsite.ResetAfterClientBuy();
        }
    }

    //仅setUserInfo与进度数据加载完成后调用过本函数,地图系统仅调用SetUserInfo所以可以在之后调用。官邸可以自己决定
    public static void SetLocalMallGoodInfo() {
        List<int> idlist = BuildingInfoSpot.GetMallGoodList();
        for (int i = 0; i < idlist.Count; i++) {
            LoadAllMallInfoClient (idlist[i]);
        }
    }

    private static void LoadAllMallInfoClient(int id) {
        // Goods outside their sell window are never added, so later server or client updates for
        // them are ignored.
        if (!IsMallOnSell(id)) {
            return;
        }
        MallBaseStatus mallbaseinfo = new MallBaseStatus(id);
        MallInfoSite mallsite = new MallInfoSite();
        mallsite.SetMallEntrance(id);
        // Existing entries are left untouched, so running this again keeps any state already
        // merged from the server.
        if (uim.MyMallInfoList.ContainsKey(mallbaseinfo.pageId) == true) {
            if (!uim.MyMallInfoList[mallbaseinfo.pageId].ContainsKey(mallbaseinfo.goodId)) {
                mallsite.MergeMallStatus(0);
                mallsite.SetWorkingTimeInit(0);
                uim.MyMallInfoList[mallbaseinfo.pageId].Add(mallbaseinfo.goodId, mallsite);
            }
        } else {
            // The first good seen for a page creates that page's dictionary.
            Dictionary<int, MallInfoSite> infos = new Dictionary<int, MallInfoSite>();
            mallsite.MergeMallStatus(0);
            mallsite.SetWorkingTimeInit(0);
            infos.Add(mallbaseinfo.goodId, mallsite);
            uim.MyMallInfoList.Add(mallbaseinfo.pageId, infos);
        }
    }

    private static bool IsMallOnSell(int id) {
        MallGoodInfoC goodInfo = BuildingInfoSpot.mallGoodInfoReader.getInfo(id);
        if (goodInfo == null) {
            return false;
        }

        int now = GameManager.TimeMgr.GetNowTimeBaseOnServer();
        // The window is inclusive at both ends, and the values are compared as long.
        if (now >= (long)goodInfo.GoodSellStartTime.GetValue() && now <= (long)goodInfo.GoodSellEndTime.GetValue()) {
            return true;
        }
        
        return false;
    }

    /// <summary>
    /// This overload derives the page from the good id.
    /// </summary>
    public static bool HaveThisElement(int mallId) {
        int pageId = MallBaseStatus.GetPageByMallId(mallId); 
        
        if (uim.MyMallInfoList.ContainsKey(pageId) && uim.MyMallInfoList[pageId].ContainsKey(mallId)) {
            return true;
        }
        return false;
    }

    public static bool HaveThisElement(int mallId, int pageId) {
        if (uim.MyMallInfoList.ContainsKey(pageId) && uim.MyMallInfoList[pageId].ContainsKey(mallId)) {
            return true;
        }
        return false;
    }
}
