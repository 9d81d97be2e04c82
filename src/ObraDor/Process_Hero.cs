/*
 * Handles the hero evolution replies and a black market purchase reply. The two evolve handlers
 * read a hero value held in a static field of Message.Message_Hero and act on it when the code is
 * 0. They then reset that field to 0 whatever the outcome, so each reply consumes one stored
 * value. Results reach the UI through HomelandUIMnger.BroadCast under string event names. The
 * black market handler only logs.
 */
using inch.dramevo;
using System;
using UnityEngine;

namespace ObraDor
{
    public class Process_P_ZC_EvolveHero_Ack : Process_Base
    {
        public Process_P_ZC_EvolveHero_Ack()
            : base((ushort)194L, false)
        {
            new P_ZC_EvolveHero_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_EvolveHero_Ack pZCEvolveHeroAck = (P_ZC_EvolveHero_Ack)NetMsg;
            if (pZCEvolveHeroAck.code.GetValue() == 0)
            {
                // The hero ID is taken from the stored request field, not from the reply, so that
                // field must hold the right ID when this reply arrives.
                UInt16 eolveHeroID = Message.Message_Hero.ReqEolveHeroID;
                Message.Message_Hero.EolveHeroAck(eolveHeroID);
                HomelandUIMnger.BroadCast("OnEolveHeroAck", eolveHeroID);
            }
            else
            {
                // The failure path logs the code's Proto_Error_Enum name and skips both the
                // EolveHeroAck call and the broadcast.
                Debug.LogError(string.Format("Process_P_ZC_EvolveHero_Ack failure ({0})", (Proto_Error_Enum)pZCEvolveHeroAck.code.GetValue()));
            }
            // This runs on success and failure alike, so a second reply without a new stored ID
            // would read 0.
            Message.Message_Hero.ReqEolveHeroID = 0;
        }
    }

    public class Process_P_ZC_CompleteHeroEvolve_Ack : Process_Base
    {
        public Process_P_ZC_CompleteHeroEvolve_Ack()
            : base((ushort)220L, false)
        {
            new P_ZC_CompleteHeroEvolve_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_CompleteHeroEvolve_Ack pZCCompleteHeroEvolveAck = (P_ZC_CompleteHeroEvolve_Ack)NetMsg;
            if (pZCCompleteHeroEvolveAck.code.GetValue() == 0)
            {
                ushort heroIndex = Message.Message_Hero.ReqCompleteHeroEvolveHeroIndex;
                // Looks up the evolution table row for the stored hero index and reads its
                // nextHeroID. The player's heroes are then searched for that unit index.
                ushort nextHeroID = HeroEvolveChangeInfo_Reader.getInstance().getInfo(heroIndex).nextHeroID.GetValue();
                HeroAllInfo heroAllInfo = null;
                bool found = GameManager.UserInfoMgr.getHeroAllInfoByUnitIndex(nextHeroID, out heroAllInfo, false);
                // If no hero with that index is found, no broadcast is sent, but the stored index
                // is still cleared below.
                if (found)
                {
                    HomelandUIMnger.BroadCast("OnHeroEvolveCompleteAck", heroAllInfo);
                }
            }
            // The index is cleared on every reply, including nonzero codes, which broadcast
            // nothing.
            Message.Message_Hero.ReqCompleteHeroEvolveHeroIndex = 0;
        }
    }

    public class Process_P_ZC_BuyBlackMarketItem_Ack : Process_Base
    {
        public Process_P_ZC_BuyBlackMarketItem_Ack()
            : base((ushort)206L, false)
        {
            new P_ZC_BuyBlackMarketItem_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_BuyBlackMarketItem_Ack pZCBuyBlackMarketItemAck = (P_ZC_BuyBlackMarketItem_Ack)NetMsg;
            // Logging the code and its enum name is the only thing this handler does with the
            // reply.
            MyDebug.FmLogW("Process_Building.P_ZC_BuyBlackMarketItem_Ack====>({0}){1}", new object[]{
                pZCBuyBlackMarketItemAck.code.GetValue(),
                (Proto_Error_Enum)pZCBuyBlackMarketItemAck.code.GetValue()});
            if (pZCBuyBlackMarketItemAck.code.GetValue() == 0)
            {
            }
        }
    }
}
