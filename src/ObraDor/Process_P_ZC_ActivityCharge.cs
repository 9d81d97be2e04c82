/*
 * Handles month-card and activity-table messages. Month-card load, buy and award replies become
 * HomelandUIMnger events. The version check does nothing on code 0; on code 1 it initializes
 * ActivityDataControl with a count and md5. Table chunks are then passed to
 * ActivityDataControl.Load, either from a parsed message or from raw NetMsg bytes.
 */
using inch.dramevo;
using JokerConfig;
using Message;

namespace ObraDor
{
    public class Process_P_ZC_LoadMonthCard_Ack : Process_Base
    {
        public Process_P_ZC_LoadMonthCard_Ack(): base(Proto_P_GC.Proto_P_ZC_LOAD_MONTH_CARD_ACK, false)
        {
            new P_ZC_LoadMonthCard_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_LoadMonthCard_Ack msg = NetMsg as P_ZC_LoadMonthCard_Ack;
            
            // The infos are broadcast without a code check.
            HomelandUIMnger.BroadCast("OnLoadMonthCardInfoAck",msg.infos);
        }
    }

    public class Process_P_ZC_BuyMonthCard_Ack : Process_Base
    {
        public Process_P_ZC_BuyMonthCard_Ack() : base(Proto_P_GC.Proto_P_ZC_BUY_MONTH_CARD_ACK, false)
        {
            new P_ZC_BuyMonthCard_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_BuyMonthCard_Ack msg = NetMsg as P_ZC_BuyMonthCard_Ack;

            if (msg.code.GetValue() == 0)
            {
                HomelandUIMnger.BroadCast("OnBuyMoonCardAck");
            }
        }
    }

    public class Process_P_ZC_TakeMonthCardAward_Ack : Process_Base
    {
        public Process_P_ZC_TakeMonthCardAward_Ack() : base(Proto_P_GC.Proto_P_ZC_TAKE_MONTH_CARD_AWARD_ACK,false)
        {
            new P_ZC_TakeMonthCardAward_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_TakeMonthCardAward_Ack msg = NetMsg as P_ZC_TakeMonthCardAward_Ack;

            if (msg.code.GetValue() == 0)
            {
                // Listeners receive the result of DeepClone, not msg.info itself.
                HomelandUIMnger.BroadCast("OnTakeMoonCardRewardAck",msg.info.DeepClone());
            }
        }
    }

    public class Process_P_GC_CheckActivityVersion_Ack : Process_Base
    {
        public Process_P_GC_CheckActivityVersion_Ack() : base(Proto_P_GC.Proto_P_GC_CHECK_ACTIVITY_VERSION_ACK,false)
        {
            new P_GC_CheckActivityVersion_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_GC_CheckActivityVersion_Ack msg = NetMsg as P_GC_CheckActivityVersion_Ack;

            // Code 0 needs no action, code 1 starts a table load, and any other code is ignored.
            if (msg.code.GetValue() == 0)
            {
                
            }
            else if (msg.code.GetValue() == 1)
            {
                ActivityDataControl.Init((int)msg.count.GetValue(),msg.md5.GetValue());
            }
        }
    }

    /// <summary>
    /// Handles message 549, a chunk of the activity table the version check asked for.
    /// </summary>
    public class Process_P_GC_ActivityInfoToClient_Ntf : Process_Base
    {
        public Process_P_GC_ActivityInfoToClient_Ntf() : base(P_GC_ActivityInfoToClient_Ntf.PROTO_ID, false)
        {
            new P_GC_ActivityInfoToClient_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            ActivityDataControl.Load(((P_GC_ActivityInfoToClient_Ntf)NetMsg).info.GetValue().ToArray());
        }

        /// <summary>
        /// Takes getSize() minus four bytes, starting at the read pointer; for example, a size of
        /// 104 copies 100 bytes. ConstrainedCopy throws and copies nothing if that range runs past
        /// the data. A size below four gives a negative length, which makes the array allocation
        /// throw.
        /// </summary>
        public static void OnProcessMsg(NetMsg msg)
        {
            int len = msg.getSize() - 4;
            byte[] buf = new byte[len];
            System.Array.ConstrainedCopy(msg.getData(), msg.getReadPtr(), buf, 0, len);
            ActivityDataControl.Load(buf);
        }
    }
}
