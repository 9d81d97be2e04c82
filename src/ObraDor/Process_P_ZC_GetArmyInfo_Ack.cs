/*
 * Casts the army info reply and tests its code; no field of the reply is stored, logged or
 * forwarded.
 */
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_ZC_GetArmyInfo_Ack : Process_Base
    {
        public Process_P_ZC_GetArmyInfo_Ack()
            : base((ushort)65L, false)
        {
            new P_ZC_GetArmyInfo_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_GetArmyInfo_Ack pZCGetArmyInfoAck = (P_ZC_GetArmyInfo_Ack)NetMsg;
            if (pZCGetArmyInfoAck.code.GetValue() == 0)
            {
            }
        }
    }
}
