/*
 * Handles the replies to hero construction and to completing it. Each handler logs the reply first
 * and then tests the code against 0 and 1. Only code 1 writes a Unity log line. Any other nonzero
 * code leaves nothing but the first log entry.
 */
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_ZC_ConstructHero_Ack : Process_Base
    {
        public Process_P_ZC_ConstructHero_Ack()
            : base((ushort)131L, false)
        {
            new P_ZC_ConstructHero_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_ConstructHero_Ack pZCConstructHeroAck = (P_ZC_ConstructHero_Ack)NetMsg;
            // Only the code and heroIndex come from the message; the herostat slot is filled with
            // the constant (byte)0.
            MyDebug.FmLogW("Process_Building.P_ZC_ConstructHero_Ack====>{0},heroID:{1},herostat:{2}", new object[]{
                pZCConstructHeroAck.code.GetValue(),
                pZCConstructHeroAck.heroIndex.GetValue(),
                (byte)0});
            if (pZCConstructHeroAck.code.GetValue() == 0)
            {
            }
            else if (pZCConstructHeroAck.code.GetValue() == 1)
            {
                UnityEngine.Debug.Log("req Construct Error From Server Now");
            }
        }
    }

    public class Process_P_ZC_CompleteHeroConstruct_Ack : Process_Base
    {
        public Process_P_ZC_CompleteHeroConstruct_Ack()
            : base((ushort)133L, false)
        {
            new P_ZC_CompleteHeroConstruct_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_CompleteHeroConstruct_Ack pZCCompleteHeroConstructAck = (P_ZC_CompleteHeroConstruct_Ack)NetMsg;
            // Unlike the construct reply, this log shows the code's Proto_Error_Enum name instead
            // of a hero index.
            MyDebug.FmLogW("Process_Building.P_ZC_CompleteHeroConstruct_Ack====>({0}){1}", new object[]{
                pZCCompleteHeroConstructAck.code.GetValue(),
                (Proto_Error_Enum)pZCCompleteHeroConstructAck.code.GetValue()});
            if (pZCCompleteHeroConstructAck.code.GetValue() == 0)
            {
            }
            else if (pZCCompleteHeroConstructAck.code.GetValue() == 1)
            {
                UnityEngine.Debug.Log("Complete Error From Server Now");
            }
        }
    }
}
