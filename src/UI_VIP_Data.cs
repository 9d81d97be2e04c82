/*
 * Runs a VIP panel. It loads the VIP level table and the VIP reward table once, then fills the
 * VipUpdate view with the player's level, progress toward the next level, and a paged view of each
 * level's privileges and gift package. Most private setters just forward to VipUpdate, and button
 * handlers are passed to it as a GameObject plus a method-name string. mCurVipPage is the shared
 * state: paging changes it, and every refresh reads both dictionaries by it. A purchase goes
 * through a static lock in Message_VIP, and OnBuyVipPresentAck shows and grants the bought items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Message;
using UnityEngine;

public class UI_VIP_Data : UI_Base_Data
{
    public UI_VIP_Update VipUpdate;

    /// <summary>
    /// VIP level rows keyed by their id; a later row with the same id overwrites an earlier one.
    /// </summary>
    private Dictionary<int, inch.dramevo.vipLevelInfo> mVipInfoDic = new Dictionary<int, inch.dramevo.vipLevelInfo>();
    /// <summary>
    /// Reward rows keyed by needVipLevel, so each VIP level maps to at most one gift package.
    /// </summary>
    private Dictionary<int, inch.dramevo.vipRewardInfo> mVipRewardInfoDic = new Dictionary<int, inch.dramevo.vipRewardInfo>();
    /// <summary>
    /// The level page being shown. Paging keeps it between 1 and mVipMaxLevel, so page 0 is never
    /// shown.
    /// </summary>
    private int mCurVipPage = 1;
    /// <summary>
    /// Set to the level entry count minus one, so a table of 11 rows gives 10.
    /// </summary>
    private int mVipMaxLevel = 0;

    //当前VIP级别
    private void SetCurVipLevel(int level)
    {
        VipUpdate.SetCurVipLevel(level);
    }

    //下一VIP级别所需钻石及下一级别信息
    private void SetNextVipLevelInfo(uint needDiamond, int nextLv)
    {
        VipUpdate.SetNextVipLevelInfo(needDiamond, nextLv);
    }

    //VIP级别进度条
    private void SetProgressBar(uint curNum, uint maxNum)
    {
        VipUpdate.SetProgressBar(curNum, maxNum);
    }

    private void SetRecharge_display(bool display)
    {
        VipUpdate.SetRecharge_display(display);
    }

    //充值按钮
    private void SetButtonRecharge(GameObject funcTarget, String funcName, object funcPara)
    {
        VipUpdate.SetButtonRecharge(funcTarget, funcName, funcPara);
    }

    //VIP特权
    private void SetVipMax(bool maxLv)
    {
        VipUpdate.SetVipMax(maxLv);
    }

    private void SetVipPrivilegeLv(int lv)
    {
        VipUpdate.SetVipPrivilegeLv(lv);
    }

    private void SetVipPrivilegeDesc(int descId)
    {
        VipUpdate.SetVipPrivilegeDesc(descId);
    }

    //翻页
    private void SetNextButton(GameObject funcTarget, String funcName, object funcPara)
    {
        VipUpdate.SetNextButton(funcTarget, funcName, funcPara);
    }

    private void SetPreButton(GameObject funcTarget, String funcName, object funcPara)
    {
        VipUpdate.SetPreButton(funcTarget, funcName, funcPara);
    }

    private void SetPreButtonActive(bool display)
    {
        VipUpdate.SetPreButtonActive(display);
    }

    private void SetNextButtonActive(bool display)
    {
        VipUpdate.SetNextButtonActive(display);
    }

    //VIP礼包
    private void ResetVipGiftPackage()
    {
        VipUpdate.ResetVipGiftPackage();
    }

    private void SetVipGiftPackage(int index, UI_Struct_ComplexItem item)
    {
        VipUpdate.SetVipGiftPackage(index, item);
    }

    //购买按钮
    private void SetButtonBuy(GameObject funcTarget, String funcName, object funcPara)
    {
        VipUpdate.SetButtonBuy(funcTarget, funcName, funcPara);
    }

    private void SetBuyButtonState(bool enable)
    {
        VipUpdate.SetBuyButtonState(enable);
    }

    //领取价格
    private void SetBuyCost(int cost, bool enough)
    {
        VipUpdate.SetBuyCost(cost, enough);
    }

    //显示隐藏销毁
    private void Open()
    {
        gameObject.SetActive(true);
    }

    private void Close()
    {
        gameObject.SetActive(false);
    }

    private void Disappear()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    //关闭
    private void SetButtonClose(GameObject funcTarget, String funcName, object funcPara)
    {
        VipUpdate.SetButtonClose(funcTarget, funcName, funcPara);
    }

    private void InitData()
    {
        // Loads only once; if either dictionary is still empty, both tables are read again, and
        // keyed assignment makes the repeat harmless.
        if (mVipInfoDic.Count > 0 && mVipRewardInfoDic.Count > 0)
            return;

        var vipLvinfos = DataReaderClassEx<inch.dramevo.vipLevelInfo, VipLevelInfo_Reader>.getInstance().getData();
        foreach (DictionaryEntry de in vipLvinfos)
        {
            var vipLv = de.Value as inch.dramevo.vipLevelInfo;
            int lv = (int)vipLv.id.GetValue();
            mVipInfoDic[lv] = vipLv;
        }
        mVipMaxLevel = mVipInfoDic.Count - 1;

        var vipRewardInfos = DataReaderClassEx<inch.dramevo.vipRewardInfo, VipRewardInfo_Reader>.getInstance().getData();
        foreach (DictionaryEntry de in vipRewardInfos)
        {
            var vipReward = de.Value as inch.dramevo.vipRewardInfo;
            int lv = (int)vipReward.needVipLevel.GetValue();
            mVipRewardInfoDic[lv] = vipReward;
        }
    }

    public override void Initialize()
    {
        //绑定关闭事件
        SetButtonClose(gameObject, "CloseSelf", 0);

        // Must run before ShowImp, which indexes both dictionaries directly.
        InitData();
    }

    protected override void ShowImp()
    {
        Open();

        UserInfoManager myUserInfoMgr = GameManager.UserInfoMgr;

        // Viewing starts at the player's own level; level 0 has no page, so it opens on page 1.
        mCurVipPage = myUserInfoMgr.VipLevel;
        if (0 == mCurVipPage)
            mCurVipPage = 1;

        bool bVipMax = myUserInfoMgr.VipLevel == mVipMaxLevel;
        SetVipMax(bVipMax);
        if (bVipMax)
        {
            uint preLVneedDiamond;
            // At max level there is no next threshold, so the previous level's needChargeNum fills
            // both values. For example, with max 10, level 9's N is shown as N of N.
            preLVneedDiamond = mVipInfoDic[mVipMaxLevel - 1].needChargeNum.GetValue();
            SetProgressBar(preLVneedDiamond, preLVneedDiamond);  // 只显示>>图标，进度条定住不滚
        }
        else
        {
            // The current level's needChargeNum is the total needed to reach the next level. For
            // example, at level 2 with need 500 and 320 charged, the bar shows 320/500 and the
            // text shows 180 more for level 3.
            uint needDiamond = mVipInfoDic[myUserInfoMgr.VipLevel].needChargeNum.GetValue();
            uint hasDiamond = myUserInfoMgr.GetVipTotalCash();
            SetProgressBar(hasDiamond, needDiamond);
            SetNextVipLevelInfo(needDiamond - hasDiamond, myUserInfoMgr.VipLevel + 1);
        }
        SetCurVipLevel(myUserInfoMgr.VipLevel);

        // Both arrows are enabled first, then hidden at the bounds: page 1 hides previous and page
        // mVipMaxLevel hides next.
        SetPreButtonActive(true);
        SetNextButtonActive(true);
        if (mCurVipPage <= 1)
        {
            SetPreButtonActive(false);
        }
        if (mCurVipPage >= mVipMaxLevel)
        {
            SetNextButtonActive(false);
        }
        SetNextButton(gameObject, "OnClickNextBtn", 0);
        SetPreButton(gameObject, "OnClickPreBtn", 0);

        SetPrivilegeInfo();
        SetVipGiftPackageInfo();    

        bool regionFlag = (inch.mobile.utils.FCUtils.Instance.GetPackageRegion() == PkgRegionType.CN);// 中国大区 
        // The recharge entry is shown only outside the CN package region.
        SetRecharge_display(!regionFlag);
        SetButtonRecharge(gameObject, "OnClickRechargeButton", 0);
    }

    private void SetPrivilegeInfo()
    {
        SetVipPrivilegeLv(mCurVipPage);
        SetVipPrivilegeDesc((int)mVipInfoDic[mCurVipPage].privilegeDesc.GetValue());
    }

    private void SetVipGiftPackageInfo()
    {
        // Slots are cleared first because the number of items can differ from page to page.
        ResetVipGiftPackage();

        // This reward row's id is also the RewardDetailInfo id and the id used for purchase and
        // bought checks.
        uint rewardId = mVipRewardInfoDic[mCurVipPage].id.GetValue();
        var rdInfo = DataReaderClassEx<inch.dramevo.RewardDetailInfo, RewardDetailInfo_Reader>.getInstance().getInfo((int)rewardId);
        int index = 0;
        foreach (inch.dramevo.RewardContentInfo rcInfo in rdInfo.rewardDetails)
        {
            var uscItem = RewardUtils.Parse(rcInfo);
            SetVipGiftPackage(index, uscItem);
            ++index;
        }

        var vipInfo = mVipRewardInfoDic[mCurVipPage];
        // The price is the diamond count of the first cost entry.
        int itemCost = (int)vipInfo.cost.costDetails[0].body.diamond.count.GetValue();
        bool isEnough = GameManager.UserInfoMgr.MyResources.Diamond >= itemCost;
        SetBuyCost(itemCost, isEnough);

        bool isBought = GameManager.UserInfoMgr.IsInBuyVipPresentList(rewardId);
        bool isVipEnough = GameManager.UserInfoMgr.VipLevel >= mCurVipPage;
        // Buying is allowed only when the package is not yet bought and the player's level reaches
        // the page. For example, a VIP 3 player viewing page 5 sees it disabled.
        if (!isBought && isVipEnough)
        {
            SetBuyButtonState(true);
        }
        else
        {
            SetBuyButtonState(false);
        }
        // The cost is passed as the callback argument so the click handler can check diamonds
        // against it.
        SetButtonBuy(gameObject, "ReqBuyVipGiftPackage", itemCost);
    }

    private void OnClickNextBtn()
    {
        ++mCurVipPage;
        // Clamps at the top page and hides the next arrow; the previous arrow is always valid
        // after moving up.
        if (mCurVipPage >= mVipMaxLevel)
        {
            mCurVipPage = mVipMaxLevel;
            SetNextButtonActive(false);
        }
        SetPreButtonActive(true);

        SetPrivilegeInfo();
        SetVipGiftPackageInfo();
    }

    private void OnClickPreBtn()
    {
        // Clamps at page 1 and hides the previous arrow; the next arrow is always valid after
        // moving down.
        --mCurVipPage;
        if (mCurVipPage <= 1)
        {
            mCurVipPage = 1;
            SetPreButtonActive(false);
        }
        SetNextButtonActive(true);

        SetPrivilegeInfo();
        SetVipGiftPackageInfo();
    }

    private void OnClickRechargeButton()
    {
        if (inch.mobile.utils.FCUtils.Instance.GetPackageRegion() != PkgRegionType.CN)//只有国际渠道才有访问充值
        {
            HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mall, UI_Type_Mall.Diamond);
        }
    }

    private void ReqBuyVipGiftPackage(int cost)
    {
        // Diamonds are checked again at click time, since they may have changed since the page was
        // drawn.
        bool isEnough = GameManager.UserInfoMgr.MyResources.Diamond >= cost;
        if (!isEnough)
        {
            GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.NotEnoughRes);
            return;
        }
        if (Message_VIP.BuyVipPresetId == -1)  // 锁，防止快速点击购买
        {
            // The request is for the currently viewed page's reward, and its cost and id are kept
            // in Message_VIP statics until the reply.
            uint rewardId = mVipRewardInfoDic[mCurVipPage].id.GetValue();
            Message_VIP.BuyVipGiftPackageCost = cost;
            Message_VIP.BuyVipPresetId = (int)rewardId;
            Message_VIP.BuyVipGiftPackage(rewardId);
        }
    }

    /// <summary>
    /// Shows each reward item 0.4 seconds apart, then grants all items in one call.
    /// </summary>
    private IEnumerator OnBuyVipPresentAck(int rewadrId)
    {
        var rdInfo = DataReaderClassEx<inch.dramevo.RewardDetailInfo, RewardDetailInfo_Reader>.getInstance().getInfo(rewadrId);
        foreach (inch.dramevo.RewardContentInfo rcInfo in rdInfo.rewardDetails)
        {
            UI_Struct_ComplexItem uscItem = RewardUtils.Parse(rcInfo);
            HomelandUIMnger.ShowRewardBlackBar(ERewardBlackBarType.Reward, uscItem);
            yield return new WaitForSeconds(0.4f);
        }

        //发放奖励
        RewardUtils.GainRes(rdInfo.rewardDetails);

        // The player may have paged away during the delays, so the buy button is disabled only if
        // the acknowledged reward belongs to the page now shown.
        uint presentId = mVipRewardInfoDic[mCurVipPage].id.GetValue();
        if (rewadrId == presentId)
        {
            SetBuyButtonState(false);
        }
    }

    protected override void HideImp()
    {
        // Hiding only deactivates the object; Disappear is the path that destroys it.
        Close();
    }
}
