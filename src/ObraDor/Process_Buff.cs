/*
 * Handles a purchase reply and two character-buff messages. Both buff handlers feed
 * GameManager.UserInfoMgr.UpdateCharBuff. The full buff notice passes its characterBuffs field,
 * and the update notice passes its characterBuff field. The purchase reply reads only its code.
 */
using inch.dramevo;
using UnityEngine;

namespace ObraDor
{
    public class Process_P_ZC_BuyCommdity_Ack : Process_Base
    {
        public Process_P_ZC_BuyCommdity_Ack()
            : base((ushort)334L, false)
        {
            new P_ZC_BuyCommdity_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_BuyCommdity_Ack pZCBuyCommdityAck = (P_ZC_BuyCommdity_Ack)NetMsg;
            if (pZCBuyCommdityAck.code.GetValue() != 0)
            {
            }
        }
    }
    public class Process_P_ZC_BuffData_Ntf : Process_Base
    {
        public Process_P_ZC_BuffData_Ntf()
            : base((ushort)628L, false)
        {
            new P_ZC_BuffData_Ntf();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_BuffData_Ntf pZCBuffDataNtf = (P_ZC_BuffData_Ntf)NetMsg;
            // The field is handed straight to the user-info manager, with no filtering or checks
            // in this handler.
            GameManager.UserInfoMgr.UpdateCharBuff(pZCBuffDataNtf.characterBuffs);
        }
    }

    public class Process_P_ZC_UpdateCharacterBuff_Ntf : Process_Base
    {
        public Process_P_ZC_UpdateCharacterBuff_Ntf()
            : base((ushort)620L, false)
        {
            new P_ZC_UpdateCharacterBuff_Ntf();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_UpdateCharacterBuff_Ntf pZCUpdateCharBuffNtf = (P_ZC_UpdateCharacterBuff_Ntf)NetMsg;

            // This is the same manager call as the full buff notice, but its argument comes from
            // this message's characterBuff field.
            GameManager.UserInfoMgr.UpdateCharBuff(pZCUpdateCharBuffNtf.characterBuff);
        }

    }
}
