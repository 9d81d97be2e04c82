/*
 * On a zero result code, charges the enhancement cost and tells the smithy UI; any nonzero code
 * leaves resources and UI untouched.
 */
using ObraDor;
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_ZC_EnhenceEquip_Ack : Process_Base
    {
        public Process_P_ZC_EnhenceEquip_Ack()
            : base(736, false)
        {
            new P_ZC_EnhenceEquip_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_EnhenceEquip_Ack ack = (P_ZC_EnhenceEquip_Ack)NetMsg;
            if (ack.code.GetValue() == 0)
            {
                // UI_Smithy_Data.mEnhanceCost is read when this reply arrives, not when the
                // request was sent.
                GameManager.UserInfoMgr.Res1SpendNoCheck(UI_Smithy_Data.mEnhanceCost, true);
                HomelandUIMnger.BroadCast("OnEquipEnhanceAck");
            }
        }
    }
}
