/*
 * Holds one mall good's state in three parts: static config (MallBaseStatus), mutable counters
 * (MallChangeStatus) and derived flags (MallDetermineInfo). SetMallEntrance must run before
 * MergeMallStatus, which reads the good's config row and fills the price, sale amount, remaining
 * purchases and limit flag. SetWorkingTimeInit, ResetAfterClientBuy and the reset methods then
 * drive the cooldown. The cooldown is kept as a Vector2 of elapsed (x) and total (y) seconds. Most
 * getters read mallChangeInfo or mallDtmInfo without null checks, so they depend on
 * MergeMallStatus having run.
 */
using System;
using inch.dramevo;
using UnityEngine;

public class MallInfoSite {
    /// <summary>
    /// A disCount below this is treated as a percentage of the price; a disCount of 100 or more
    /// leaves the price unchanged.
    /// </summary>
    public const int DsctMax = 100;
    
    private MallBaseStatus mallBaseInfo;
    private MallChangeStatus mallChangeInfo;
    private MallDetermineInfo mallDtmInfo;

    public MallInfoSite() {}

    public MallBaseStatus SetMallEntrance(int goodId) {
        mallBaseInfo = new MallBaseStatus(goodId);
        return mallBaseInfo;
    }

    public void SetMallEtcAll(MallBaseStatus mallInfo) {
        mallBaseInfo= mallInfo;
    }

    /// <summary>
    /// A purchasedTime of 0 selects the first-purchase amount and price; any other value selects
    /// the normal ones.
    /// </summary>
    public void MergeMallStatus(int purchasedTime) {
        MallGoodInfoC goodInfo = BuildingInfoSpot.mallGoodInfoReader.getInfo(mallBaseInfo.goodId);
        if (goodInfo == null) {
            // A missing config row throws here before any state is changed.
            throw new NullReferenceException("goodinfo is null" + mallBaseInfo.goodId);
        }
        if (mallChangeInfo == null) {
            mallChangeInfo = new MallChangeStatus();
        }
        // mallChangeInfo is reused across merges, but mallDtmInfo is recreated, so isInGoodCD
        // falls back to false until SetWorkingTimeInit or ResetAfterClientBuy runs again.
        mallDtmInfo = new MallDetermineInfo();
        int salelimit = (int)goodInfo.LimitSellTime.GetValue();
        mallChangeInfo.purchasedTime = purchasedTime;
        if (salelimit == 0) {
            mallDtmInfo.isSellLimit = false;
            // -1 marks a good with no purchase limit.
            mallChangeInfo.ViewsBePurchased = -1;
        } else {
            // For example, a limit of 5 with 3 purchases leaves 2. isSellLimit is set only when
            // the remaining count is exactly zero.
            mallChangeInfo.ViewsBePurchased = salelimit - purchasedTime;
            if (mallChangeInfo.ViewsBePurchased == 0) {
                mallDtmInfo.isSellLimit = true;
            } else {
                mallDtmInfo.isSellLimit = false;
            }
        }
        if (purchasedTime == 0) {
            mallChangeInfo.numGoodSell = (int)goodInfo.FirstSellNum.GetValue();
            mallChangeInfo.numUserSpend = (int)goodInfo.FirstNeedMoneyNum.GetValue();
        } else {
            mallChangeInfo.numGoodSell = (int)goodInfo.NormalSellNum.GetValue();
            mallChangeInfo.numUserSpend = (int)goodInfo.NormalNeedMoneyNum.GetValue(); 
        }
        // The price is rounded up after applying the discount. For example, 250 at 80 gives
        // 20000/100 = 200, and 99 at 85 gives 84.15, which rounds to 85.
        if (mallBaseInfo.disCount < DsctMax) {
            mallChangeInfo.numUserSpend *= mallBaseInfo.disCount;
            mallChangeInfo.numUserSpend = Mathf.CeilToInt((float)mallChangeInfo.numUserSpend/100f);
        }
        mallChangeInfo.goodId = mallBaseInfo.goodId;
    }

    /// <summary>
    /// The argument is the remaining seconds. For example, coolTime 300 with 60 remaining gives x =
    /// 240 and y = 300, so GetTimeRemain returns 60.
    /// </summary>
    public void SetWorkingTimeInit(int nextRefreshTime) {  
        // Skipped before the first merge, when mallDtmInfo is also still null.
        if (mallChangeInfo == null) { 
            return;
        }
        // A config with no cooldown and a remaining time of zero both leave the good out of
        // cooldown.
        if (mallBaseInfo.coolTime == 0 || nextRefreshTime == 0) {
            mallDtmInfo.isInGoodCD = false;
            mallChangeInfo.timeWorking = Vector2.zero;
        } else {
            mallChangeInfo.timeWorking.y = mallBaseInfo.coolTime;
            mallChangeInfo.timeWorking.x = mallBaseInfo.coolTime - nextRefreshTime;
            mallDtmInfo.isInGoodCD = true;
        }
    }

    public void ResetCDAndWorkingPrc() {
        if (mallChangeInfo == null) { 
            return;
        }
        mallDtmInfo.isInGoodCD = false; 
        mallChangeInfo.timeWorking = Vector2.zero; 
    }
    
    public void ResetAfterClientBuy() {
        if (mallChangeInfo == null) { 
            return;
        }
        // A purchase restarts the cooldown from zero elapsed against the full coolTime.
        if (mallBaseInfo.coolTime > 0) {
            mallChangeInfo.timeWorking.x = 0;
            mallChangeInfo.timeWorking.y = mallBaseInfo.coolTime;
            mallDtmInfo.isInGoodCD = true; 
        } else {
            mallDtmInfo.isInGoodCD = false; 
            mallChangeInfo.timeWorking = Vector2.zero; 
        }
    }
    
    /// <summary>
    /// Adds one unit of elapsed time without a null check, so it needs a prior merge.
    /// </summary>
    public void UpdateWorkingPrc() {
        mallChangeInfo.timeWorking.x++;
    }

    public void ResetWorkingPrc() {
        if (mallChangeInfo == null) { 
            return;
        }
        mallChangeInfo.timeWorking = Vector2.zero; 
    }

    public Vector2 TimeWorking { 
        get { return mallChangeInfo.timeWorking; } 
        set { mallChangeInfo.timeWorking= value; }
    }
    
    public int GetTimeRemain {
        // Remaining time is total minus elapsed, each truncated to int.
        get { return (int)mallChangeInfo.timeWorking.y - (int)mallChangeInfo.timeWorking.x; }
    }

    public bool IsTimeAdvance {
        get { 
            // Returns false once elapsed reaches total, which includes the zeroed state with no
            // cooldown.
            if ((mallChangeInfo.timeWorking.y - mallChangeInfo.timeWorking.x) <= 0) {
                return false;
            }
            return true; 
        }
    }
    public int GetTmWorkingX {
        get { return (int)mallChangeInfo.timeWorking.x; }
    }

    public int GetTmWorkingY {
        get { return (int)mallChangeInfo.timeWorking.y; }
    }
   
    public int NumGoodSell {
        get { return mallChangeInfo.numGoodSell; }
    } 

    public int NumUserSpend {
        get { return mallChangeInfo.numUserSpend; }
    }
    
    public int ViewsBePurchased {
        get { return mallChangeInfo.ViewsBePurchased; }
    }
    public int PurchaseTime {
        get { return mallChangeInfo.purchasedTime; }
    }
    
    public int DisCount {
        get { return mallBaseInfo.disCount; }
    }
    
    public int GoodId {
        get { return mallBaseInfo.goodId; }
    }
    
    public bool IsInGoodCD {
        get { return mallDtmInfo.isInGoodCD; }
        set { mallDtmInfo.isInGoodCD = value; }
    }
    
    public int ResTypeUserSpend {
        get { return mallBaseInfo.resTypeUserSpend; }
    }

    public int ResIdUserSpend {
        get { return mallBaseInfo.resIdUserSpend; }
    }

    public int PageId {
        get { return mallBaseInfo.pageId; }
    }
    
    public bool IsSellLimit {
        get { return mallDtmInfo.isSellLimit; }
    }
    public bool IsLimiteDeal {
        get { return mallDtmInfo.isLimiteDeal; }
    }
    
    public bool IsSpdRmb {
        get { return mallBaseInfo.SpdRmb; }
    }
}
