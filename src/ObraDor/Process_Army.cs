/*
 * Handles the server's hero replies and notices. Each class derives from Process_Base, casts the
 * incoming ProtocolBase to its own message type in OnProcessSerMsg, and most act only when code
 * reads 0. Results go into GameManager.UserInfoMgr or out to the UI through
 * HomelandUIMnger.BroadCast under a named event. Several handlers read a request parameter that
 * must already be stored in Message.Message_Hero before the reply arrives. Most of them reset that
 * parameter whatever the code, but the star-level handler resets it only on success.
 */
using inch.dramevo;
using System;

namespace ObraDor
{
    public class Process_P_ZC_CreateHero_Ack : Process_Base
    {

        public Process_P_ZC_CreateHero_Ack() : base(141, false)
        {
            new P_ZC_CreateHero_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            // The cast assumes the dispatcher passes exactly this message type; any other
            // ProtocolBase makes the cast throw InvalidCastException before any state changes.
            P_ZC_CreateHero_Ack obj = (P_ZC_CreateHero_Ack)NetMsg;
            if (obj.code.GetValue() == 0)
            {
                // The index is written before NewHeroComeIn is raised, so code that reacts to the
                // flag finds the new hero's unitIndex already in place.
                GameManager.UserInfoMgr.newHeroIndex = obj.heroInfo.unitIndex.GetValue();
                GameManager.UserInfoMgr.NewHeroComeIn = true;
            }
        }
    }

    public class Process_P_ZC_LoadHeroInfo_Ack : Process_Base
    {

        public Process_P_ZC_LoadHeroInfo_Ack() : base(130, false)
        {
            new P_ZC_LoadHeroInfo_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_LoadHeroInfo_Ack obj = (P_ZC_LoadHeroInfo_Ack)NetMsg;
            if (obj.code.GetValue() == 0)
            {
                // The whole vecHeroInfo list goes to updateHeroInfo, and only on code 0. A failed
                // load leaves the stored heroes as they were.
                GameManager.UserInfoMgr.updateHeroInfo(obj.vecHeroInfo);
            }
        }
    }

    /// <summary> 英雄信息改变通知(目前只有英雄技能星级改变的通知) </summary>
    public class Process_P_ZC_HeroInfoChange_Ntf : Process_Base
    {

        public Process_P_ZC_HeroInfoChange_Ntf() : base(520, false)
        {
            new P_ZC_HeroInfoChange_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_HeroInfoChange_Ntf obj = (P_ZC_HeroInfoChange_Ntf)NetMsg;
            // Unlike the acks, this notice has no code to check, so its single heroInfo is always
            // applied. It goes to updateHeroInfo, which the load ack also calls with a list.
            GameManager.UserInfoMgr.updateHeroInfo(obj.heroInfo);
        }
    }

    /// <summary>  英雄技能升级消息(暂时不用) </summary>
    public class Process_P_ZC_EnhanceHero_Ack : Process_Base
    {

        public Process_P_ZC_EnhanceHero_Ack() : base(108, false)
        {
            new P_ZC_EnhanceHero_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_EnhanceHero_Ack obj = (P_ZC_EnhanceHero_Ack)NetMsg;
            if (obj.code.GetValue() == 0)
            {
                // EnhanceReqParam must have been stored when the request was sent. If it is null,
                // reading heroAllInfo throws and the reset below is never reached.
                UI_Hero_Data.HeroDetailInfoParam state = Message.Message_Hero.EnhanceReqParam;
                HeroAllInfo allInfo = state.heroAllInfo;
                // The list index is enhanceTime minus one. For example, enhanceTime 3 selects
                // EnhanceList[2], the third entry.
                int enhaneTime = allInfo.serverHeroInfo.enhanceTime.GetValue() - 1;
                // The enhance table row is always fetched with the fixed id 1, so every hero
                // indexes the same EnhanceList.
                HeroEnhanceInfo info = DataReaderClassEx<HeroEnhanceInfo, HeroEnhanceInfo_Reader>.getInstance().getInfo(1);
                CostInfo cost = info.EnhanceList[enhaneTime].cost.DeepClone();
                // HandleCost is given the deep-cloned cost and true, so it works on the clone
                // rather than the table entry.
                CostManager.GetInstance().HandleCost(cost, true);
                HomelandUIMnger.BroadCast("OnHeroEnhanceAck", state);
            }
            // Cleared on both success and refusal, so a later enhance reply never reads a stale
            // request.
            Message.Message_Hero.EnhanceReqParam = null;
        }
    }

    /// <summary> 英雄升级消息(暂时不用) </summary>
    public class Process_P_ZC_HeroLevelUp_Ntf : Process_Base
    {

        public Process_P_ZC_HeroLevelUp_Ntf() : base(109, false)
        {
            new P_ZC_HeroLevelUp_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_HeroLevelUp_Ntf obj = (P_ZC_HeroLevelUp_Ntf)NetMsg;
        }
    }

    /// <summary> 英雄进化消息(暂时不用) </summary>
    public class Process_P_ZC_EvolutionHero_Ack : Process_Base
    {

        public Process_P_ZC_EvolutionHero_Ack() : base(122, false)
        {
            new P_ZC_EvolutionHero_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_EvolutionHero_Ack obj = (P_ZC_EvolutionHero_Ack)NetMsg;
            if (obj.code.GetValue() == 0)
            {
                // The log line is written only on success, so the value it prints is always 0.
                UnityEngine.Debug.Log(string.Format("Process_Hero.P_ZC_EvolutionHero_Ack====>{0}", obj.code.GetValue()));
            }
        }
    }

    /// <summary>  礼包改变消息（英雄升级消耗变化） </summary>
    public class Process_P_ZC_HeroGiftChange_Ack : Process_Base
    {

        public Process_P_ZC_HeroGiftChange_Ack() : base(128, false)
        {
            new P_ZC_HeroGiftChange_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_HeroGiftChange_Ack obj = (P_ZC_HeroGiftChange_Ack)NetMsg;
            if (obj.code.GetValue() == 0)
            {
                // Listeners get the request parameter stored earlier, not data from the ack. The
                // reset on the next line runs whatever the code.
                HomelandUIMnger.BroadCast("OnGiftChangeAck", Message.Message_Hero.UpgradeGiftReqParam);
            }
            Message.Message_Hero.UpgradeGiftReqParam = null;
        }
    }

    /// <summary> 礼包改变消息（生产概率英雄消耗变化） </summary>
    public class Process_P_ZC_HeroGiftClear_Ack : Process_Base
    {

        public Process_P_ZC_HeroGiftClear_Ack() : base(126, false)
        {
            new P_ZC_HeroGiftClear_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_HeroGiftClear_Ack obj = (P_ZC_HeroGiftClear_Ack)NetMsg;
            if (obj.code.GetValue() == 0)
            {

            }
        }
    }

    /// <summary>  洗统率技能重置消息 </summary>
    public class Process_P_ZC_HeroPassiveSkillReset_Ack : Process_Base
    {


        public Process_P_ZC_HeroPassiveSkillReset_Ack() : base(151, false)
        {
            new P_ZC_HeroPassiveSkillReset_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_HeroPassiveSkillReset_Ack obj = (P_ZC_HeroPassiveSkillReset_Ack)NetMsg;
            // The connect dialog is closed before the code is checked, so it closes on a refusal
            // as well.
            GameManager._GMgr.ClsMsgConnectDlg();
            if (obj.code.GetValue() == 0)
            {
                UI_Hero_Data.WashSkillReqParam state = Message.Message_Hero.washSkillReqParam;
                // The cost charged comes from the stored request, not from the reply.
                CostInfo cost = state.washCost;
                CostManager.GetInstance().HandleCost(cost, true);
                Message.Message_Hero.WashSkillAckParam ackParamData = new Message.Message_Hero.WashSkillAckParam();
                ackParamData.washParam = state.washSkillParam;
                ackParamData.heroTypeIndex = state.washSkillParam.allInfo.serverHeroInfo.unitIndex.GetValue();
                // The new attributes come from a deep clone of the whole ack's PSkillVec, so
                // listeners hold their own copy.
                ackParamData.newAttrList = (obj.DeepClone().PSkillVec);
                System.Collections.Generic.List<LeadershipAttr> oldAttrList = new System.Collections.Generic.List<LeadershipAttr>();
                // The old attributes are deep-cloned one by one from the hero's current
                // leadershipSkillVec. Nothing in this handler writes the new list into the hero,
                // so the snapshot still holds the values from before the wash.
                state.washSkillParam.allInfo.serverHeroInfo.leadershipSkillVec.ForEach((System.Action<LeadershipAttr>)delegate (LeadershipAttr element)
                {
                    oldAttrList.Add(element.DeepClone());
                });
                ackParamData.oldAttrList = oldAttrList;
                HomelandUIMnger.BroadCast("OnResetLeadership", ackParamData);
            }
            // The pending request is cleared on a refusal too, so the next wash can be asked.
            Message.Message_Hero.washSkillReqParam = null;
        }
    }

    public class Process_P_ZC_HeroVerifyPassiveSkillReset_Ack : Process_Base
    {

        public Process_P_ZC_HeroVerifyPassiveSkillReset_Ack() : base(311, false)
        {
            new P_ZC_HeroVerifyPassiveSkillReset_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_HeroVerifyPassiveSkillReset_Ack obj = (P_ZC_HeroVerifyPassiveSkillReset_Ack)NetMsg;
            if (obj.code.GetValue() == 0)
            {
                // show wash result
                HomelandUIMnger.BroadCast("OnHeroVerifyPassiveSkillReset_Ack", Message.Message_Hero.ReqVeriftPsvSkillResetHeroIndex);
            }
            // The stored hero index returns to 0 whatever the code, ready for the next verify
            // request.
            Message.Message_Hero.ReqVeriftPsvSkillResetHeroIndex = 0;
        }
    }

    /// <summary> 英雄专属武器升级后消息 </summary>
    public class Process_P_ZC_UpgradeStarLevel_Ack : Process_Base
    {

        public Process_P_ZC_UpgradeStarLevel_Ack() : base(500, false)
        {
            new P_ZC_UpgradeStarLevel_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_UpgradeStarLevel_Ack obj = (P_ZC_UpgradeStarLevel_Ack)NetMsg;
            if (obj.code.GetValue() == 0)
            {
                // The broadcast carries the stored hero instance id and then resets it. Both
                // happen only on success, so after a refusal LvUpStarHeroInstID keeps its value.
                HomelandUIMnger.BroadCast("OnUpgradeStarLevelAck", Message.Message_Hero.LvUpStarHeroInstID);
                Message.Message_Hero.LvUpStarHeroInstID = 0;
            }
        }
    }

    /// <summary>  兑换英雄消息 </summary>
    public class Process_P_ZC_ExchangeHero_Ack : Process_Base
    {
        public Process_P_ZC_ExchangeHero_Ack() : base(487, false)
        {
            new P_ZC_ExchangeHero_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_ExchangeHero_Ack obj = (P_ZC_ExchangeHero_Ack)NetMsg;
            if (obj.code.GetValue() == 0)
            {
            }
        }
    }

    /// <summary>  升级英雄主动技能消息 </summary>
    public class Process_P_ZC_UpgradeActiveSkill_Ack : Process_Base
    {


        public Process_P_ZC_UpgradeActiveSkill_Ack() : base(748, false)
        {
            new P_ZC_UpgradeActiveSkill_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_UpgradeActiveSkill_Ack obj = (P_ZC_UpgradeActiveSkill_Ack)NetMsg;
            if (obj.code.GetValue() == 0)
            {
                UI_Hero_Data.IntvSkillUpgradeParam state = Message.Message_Hero.IntvSkillUpgradeReqParam;
                Hero curHero = state.allInfo.serverHeroInfo;
                // The level is raised on the local hero object and narrowed to byte, so a level of
                // 255 would wrap to 0. The UI is then told through the broadcast with the same
                // request state.
                curHero.activeSkillLevel.SetValue((byte)(curHero.activeSkillLevel.GetValue() + 1));
                HomelandUIMnger.BroadCast("OnUpgradeActiveSkillACK", state);
            }
            // Cleared on both paths. The UI already got the state object before the reset.
            Message.Message_Hero.IntvSkillUpgradeReqParam = null;
        }
    }
}
