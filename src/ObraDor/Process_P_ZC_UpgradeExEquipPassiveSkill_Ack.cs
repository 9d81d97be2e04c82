/*
 * Handles the reply to an exclusive-equipment passive skill upgrade by telling the UI which unit
 * was upgraded, using the index stored when the request was made.
 */
using ObraDor;
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_ZC_UpgradeExEquipPassiveSkill_Ack : Process_Base
    {
        public Process_P_ZC_UpgradeExEquipPassiveSkill_Ack()
            : base(750, false)
        {
            new P_ZC_UpgradeExEquipPassiveSkill_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_UpgradeExEquipPassiveSkill_Ack message = (P_ZC_UpgradeExEquipPassiveSkill_Ack)NetMsg;

            if (message.code.GetValue() == 0)
            {
                // Sends the unit index saved at request time, then resets it to 0.
                HomelandUIMnger.BroadCast("OnUpgradeExEquipPassiveSkillAck", Message.Message_Hero.ReqUpgradeExEquipSkillUnitIndex);
            }
            // This also runs on failure, so a refused upgrade leaves the stored unit index at 0 as
            // well.
            Message.Message_Hero.ReqUpgradeExEquipSkillUnitIndex = 0;
        }
    }
}
