/*
 * Handles three battle messages from the server, each by casting the incoming ProtocolBase to its
 * concrete message type in OnProcessSerMsg. The result handler passes DeepClone() of the whole
 * message to GameAttack.OnMessage under the key "OnBattleResultNtf". The serial-number handler
 * passes only the unwrapped serialNo value under "OnBattleSerialNoAck". The battle-start handler
 * casts the message and does nothing else with it.
 */
using inch.dramevo;
using UnityEngine;

namespace ObraDor
{
    public class Process_P_ZC_BattleStart_Ntf : Process_Base
    {
        public Process_P_ZC_BattleStart_Ntf()
            : base((ushort)166L, false)
        {
            new P_ZC_BattleStart_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_BattleStart_Ntf recvMsg = (P_ZC_BattleStart_Ntf)NetMsg;
        }
    }
    public class Process_P_ZC_BattleResult_Ntf : Process_Base
    {
        public Process_P_ZC_BattleResult_Ntf()
            : base((ushort)23L, false)
        {
            new P_ZC_BattleResult_Ntf();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_BattleResult_Ntf pZCBattleResultNtf = (P_ZC_BattleResult_Ntf)NetMsg;
            // The receiver gets the DeepClone() result rather than the NetMsg reference that was
            // passed into this handler.
            GameAttack.OnMessage("OnBattleResultNtf", pZCBattleResultNtf.DeepClone());
        }
    }

    public class Process_P_ZC_BattleSerialNo_Ack : Process_Base
    {
        public Process_P_ZC_BattleSerialNo_Ack()
            : base((ushort)117L, false)
        {
            new P_ZC_BattleSerialNo_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_BattleSerialNo_Ack pZCBattleSerialNoAck = (P_ZC_BattleSerialNo_Ack)NetMsg;
            // GetValue() unwraps the field, so the receiver gets a plain value and not the
            // protocol wrapper.
            GameAttack.OnMessage("OnBattleSerialNoAck", pZCBattleSerialNoAck.serialNo.GetValue());
        }
    }
}
