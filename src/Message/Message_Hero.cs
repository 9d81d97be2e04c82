/*
 * Builds and sends hero requests: evolve, finish or speed up evolution, enhance, gift upgrade,
 * active skill upgrade, passive skill reset and its confirmation, star upgrade and exchange. Most
 * senders use a static field as an in-flight marker. While that field is non-zero or non-null, the
 * call returns without sending. No sender clears its own marker, so another request of that kind
 * goes out only after other code resets the field. UpgradeStarLevel and ExchangeHero have no such
 * guard; they only record what they sent.
 */
using System;
using System.Collections.Generic;
using ObraDor;
using inch.dramevo;

namespace Message
{
    public struct Message_Hero
    {
        /// <summary>
        /// Bundles, as one value, the wash parameter, the hero type index and the leadership
        /// attribute lists from before and after a passive skill reset.
        /// </summary>
        public struct WashSkillAckParam
        {
            public UI_Hero_Data.WashSkillParam washParam;
            public UInt16 heroTypeIndex;
            public List<LeadershipAttr> oldAttrList;
            public List<LeadershipAttr> newAttrList;
        }

        /// <summary>
        /// Pending evolve marker, where 0 means no evolve request is outstanding. The unit index
        /// itself is stored, so a call with unitIndex 0 leaves the marker at 0 and does not block
        /// the next call.
        /// </summary>
        public static UInt16 ReqEolveHeroID = 0;
        public static UInt16 ReqUpgradeExEquipSkillUnitIndex;
        public static UInt16 ReqCompleteHeroEvolveHeroIndex;
        public static UI_Hero_Data.SpeedUpEvolveReqParam speedUpEvolveReqParam;
        public static UI_Hero_Data.HeroDetailInfoParam EnhanceReqParam;

        /// <summary>
        /// Each of these parameter fields is also the pending flag for its sender: null lets a
        /// request through, and non-null blocks it.
        /// </summary>
        public static UI_Hero_Data.GiftUpgradeParam UpgradeGiftReqParam;
        public static UI_Hero_Data.IntvSkillUpgradeParam IntvSkillUpgradeReqParam;
        public static UI_Hero_Data.WashSkillReqParam washSkillReqParam;

        /// <summary>
        /// Holds the hero type index of a passive skill reset confirmation that is still pending.
        /// Any non-zero value blocks SendHeroVerifyPassiveSkillReset.
        /// </summary>
        public static UInt16 ReqVeriftPsvSkillResetHeroIndex;

        /// <summary>
        /// Instance id of the hero from the latest UpgradeStarLevel call. Each call overwrites it.
        /// </summary>
        public static UInt32 LvUpStarHeroInstID;

        /// <summary>
        /// True from an ExchangeHero call until ExchangeHeroCallBack runs.
        /// </summary>
        public static bool ExchangeCallBack;

        #region 进化
        /// <summary>
        /// Sends an evolve request for one hero at the given tavern instance. unitIndex is recorded
        /// before sending, so further calls are ignored until the marker is cleared.
        /// </summary>
        public static void SendEvolveHero(UInt16 unitIndex, UInt32 tavernId)
        {
            if (Message_Hero.ReqEolveHeroID != 0)
                return;

            Message_Hero.ReqEolveHeroID = unitIndex;
            P_CZ_EvolveHero_Req req = new P_CZ_EvolveHero_Req();
            req.heroIndex.SetValue(unitIndex);
            req.instID.SetValue(tavernId);
            GameManager.NetMgr.SendNetMessage(req);
        }

        public static void EolveHeroAck(UInt16 heroID)
        {

        }

        /// <summary>
        /// Finishes an evolution by sending the tavern instance id with both the old and the new
        /// hero index. The heroIndex marker is set before the request is built.
        /// </summary>
        public static void SendCompleteHeroEvolve(UInt32 tavernId, UInt16 heroIndex)
        {
            if (Message_Hero.ReqCompleteHeroEvolveHeroIndex != 0)
                return;
            Message_Hero.ReqCompleteHeroEvolveHeroIndex = heroIndex;
            P_CZ_CompleteHeroEvolve_Req req = new P_CZ_CompleteHeroEvolve_Req();
            req.instID.SetValue(tavernId);
            // nextHeroID of the table entry for heroIndex is the index the hero becomes. For
            // example, an entry for 12 with nextHeroID 13 sends old 12 and new 13.
            HeroEvolveChangeInfo cInfo = HeroEvolveChangeInfo_Reader.getInstance().getInfo(heroIndex);
            UInt16 nextHeroId = cInfo.nextHeroID.GetValue();
            req.oldHeroIndex.SetValue(heroIndex);
            req.newHeroIndex.SetValue(nextHeroId);
            GameManager.NetMgr.SendNetMessage(req);
        }

        /// <summary>
        /// Only the tavern instance id is sent. inParam is stored after the request is built and
        /// before it is sent, and it then acts as the pending marker.
        /// </summary>
        public static void SendSpeedupEvolveHero(UInt32 tavernId, UI_Hero_Data.SpeedUpEvolveReqParam inParam)
        {
            if (Message_Hero.speedUpEvolveReqParam != null)
                return;

            P_CZ_SpeedupEvolveHero_Req req = new P_CZ_SpeedupEvolveHero_Req();
            req.instID.SetValue(tavernId);
            Message_Hero.speedUpEvolveReqParam = inParam;
            GameManager.NetMgr.SendNetMessage(req);
        }
        #endregion

        #region 强化
        /// <summary>
        /// The hero type index is read from inParam.heroAllInfo.serverHeroInfo, so inParam must
        /// carry server hero info. The whole parameter is stored as the pending marker.
        /// </summary>
        public static void SendEnhanceHero(UI_Hero_Data.HeroDetailInfoParam inParam)
        {
            if (Message_Hero.EnhanceReqParam != null)
                return;

            Message_Hero.EnhanceReqParam = inParam;
            P_CZ_EnhanceHero_Req req = new P_CZ_EnhanceHero_Req();
            UInt16 heroTypeIndex = inParam.heroAllInfo.serverHeroInfo.unitIndex.GetValue();
            req.heroTypeIndex.SetValue(heroTypeIndex);
            GameManager.NetMgr.SendNetMessage(req);
        }
        #endregion

        #region 天赋强化
        /// <summary>
        /// Sends the target gift id and gift level for one hero type. reqParam becomes the pending
        /// marker.
        /// </summary>
        public static void SendHeroGiftChange(UInt16 unitIndex, UInt16 giftId, byte giftLevel,UI_Hero_Data.GiftUpgradeParam reqParam)
        {
            if (Message_Hero.UpgradeGiftReqParam != null)
                return;
            P_CZ_HeroGiftChange_Req req = new P_CZ_HeroGiftChange_Req();
            req.heroTypeIndex.SetValue(unitIndex);
            req.gift.GiftID.SetValue(giftId);
            req.gift.GiftLevel.SetValue(giftLevel);
            Message_Hero.UpgradeGiftReqParam = reqParam;
            GameManager.NetMgr.SendNetMessage(req);
        }
        #endregion

        #region 技能强化
        /// <summary>
        /// Active skill upgrades are addressed by hero instance id, not by type index. The id comes
        /// from reqParam.allInfo.serverHeroInfo.
        /// </summary>
        public static void SendIntvSkillUpgrade(UI_Hero_Data.IntvSkillUpgradeParam reqParam)
        {
            if (Message_Hero.IntvSkillUpgradeReqParam != null)
                return;
            UInt32 instanceId = reqParam.allInfo.serverHeroInfo.heroInstanceId.GetValue();

            P_CZ_UpgradeActiveSkill_Req req = new P_CZ_UpgradeActiveSkill_Req();
            req.heroID.SetValue(instanceId);
            Message_Hero.IntvSkillUpgradeReqParam = reqParam;
            GameManager.NetMgr.SendNetMessage(req);
        }
        #endregion

        #region 洗炼

        /// <summary>
        /// Resets the passive skills of a hero type and sends slotID as the locked slot.
        /// </summary>
        public static void SendHeroPassiveSkillReset(UInt16 unitindex, byte slotID, int costType, UI_Hero_Data.WashSkillReqParam inParam)
        {
            if (Message_Hero.washSkillReqParam != null)
                return;
            P_CZ_HeroPassiveSkillReset_Req req = new P_CZ_HeroPassiveSkillReset_Req();
            req.heroTypeIndex.SetValue(unitindex);
            req.lockSlotID.SetValue(slotID);
            // costType is sent one higher than given, so 0 goes out as 1 and 1 as 2. The Byte cast
            // keeps only the low 8 bits, so 255 becomes 0.
            req.costType.SetValue((Byte)(costType + 1));
            Message_Hero.washSkillReqParam = inParam;
            GameManager.NetMgr.SendNetMessage(req);
        }

        /// <summary>
        /// isVerify tells the server whether to accept the reset. unitIndex is stored only after
        /// the request is built, and a unitIndex of 0 never blocks later calls.
        /// </summary>
        public static void SendHeroVerifyPassiveSkillReset(UInt16 unitIndex, Byte isVerify)
        {
            if (Message_Hero.ReqVeriftPsvSkillResetHeroIndex != 0)
                return;
            P_CZ_HeroVerifyPassiveSkillReset_Req req = new P_CZ_HeroVerifyPassiveSkillReset_Req();
            req.heroTypeIndex.SetValue(unitIndex);
            req.isVerify.SetValue(isVerify);
            Message_Hero.ReqVeriftPsvSkillResetHeroIndex = unitIndex;
            GameManager.NetMgr.SendNetMessage(req);
        }
        #endregion

        #region 升级

        /// <summary>
        /// There is no pending check, so every call sends. The hero instance id is recorded in
        /// LvUpStarHeroInstID after sending.
        /// </summary>
        public static void UpgradeStarLevel(UInt32 heroInstanceID)
        {
            P_CZ_UpgradeStarLevel_Req req = new P_CZ_UpgradeStarLevel_Req();
            req.heroID.SetValue(heroInstanceID);
            GameManager.NetMgr.SendNetMessage(req);
            LvUpStarHeroInstID = heroInstanceID;
        }

        #endregion 


        /// <summary>
        /// Notifies homeland UI listeners with OnExchangeHeroAck and lowers ExchangeCallBack.
        /// </summary>
        public static void ExchangeHeroCallBack()
        {
            HomelandUIMnger.BroadCast("OnExchangeHeroAck");
            ExchangeCallBack = false;
        }

        /// <summary>
        /// Sends the exchange index and raises ExchangeCallBack, which ExchangeHeroCallBack lowers
        /// again.
        /// </summary>
        public static void ExchangeHero(UInt32 heroExchangeID)
        {
            P_CZ_ExchangeHero_Req req = new P_CZ_ExchangeHero_Req();
            req.exchangeIndex.SetValue(heroExchangeID);
            GameManager.NetMgr.SendNetMessage(req);
            ExchangeCallBack = true;
        }
    }
}
