/*
 * Handles technology and unit-upgrade replies. On code 0 the technology info reply replaces
 * GameManager.UserInfoMgr.MyTechnologyList with the reply's vecTechnologyInfo. The technology
 * notice only logs. On code 0 the unit technology and unit skill upgrade replies call
 * Message.Message_Homeland.OnUpgradeUnitTechOK and OnUpgradeUnitSkillOK respectively. On any other
 * code those two handlers do nothing, not even log.
 */
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_ZC_GetTechnologyInfo_Ack : Process_Base
    {
        public Process_P_ZC_GetTechnologyInfo_Ack()
            : base((ushort)332L, false)
        {
            new P_ZC_GetTechnologyInfo_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_GetTechnologyInfo_Ack pZCGetTechnologyInfoAck = (P_ZC_GetTechnologyInfo_Ack)NetMsg;
            MyDebug.FmLogW("Process_Building.P_ZC_GetTechnologyInfo_Ack====>({0}){1}", new object[]{
                pZCGetTechnologyInfoAck.code.GetValue(),
                (Proto_Error_Enum)pZCGetTechnologyInfoAck.code.GetValue()});
            if (pZCGetTechnologyInfoAck.code.GetValue() == 0)
            {
                UnityEngine.Debug.Log("------ get tech ack ------");
                // The stored list is swapped wholesale for the reply's list; on an error code the
                // previous list stays.
                GameManager.UserInfoMgr.MyTechnologyList = pZCGetTechnologyInfoAck.vecTechnologyInfo;
            }
            else
            {
                UnityEngine.Debug.Log("get tech error : " + pZCGetTechnologyInfoAck.code.GetValue());
            }
        }
    }

    public class Process_P_ZC_GetTechnologyInfo_Ntf : Process_Base
    {
        public Process_P_ZC_GetTechnologyInfo_Ntf()
            : base((ushort)104L, false)
        {
            new P_ZC_GetTechnologyInfo_Ntf();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_GetTechnologyInfo_Ntf pZCGetTechnologyInfoNtf = (P_ZC_GetTechnologyInfo_Ntf)NetMsg;
            // An empty argument array is passed because the format string has no placeholders.
            MyDebug.FmLogW("Process_Building.P_ZC_GetTechnologyInfo_Ntf====>", new object[0]);
        }
    }

    public class Process_P_ZC_UpgradeUnitTechnology_Ack : Process_Base
    {
        public Process_P_ZC_UpgradeUnitTechnology_Ack()
            : base((ushort)195L, false)
        {
            new P_ZC_UpgradeUnitTechnology_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_UpgradeUnitTechnology_Ack pZCUpgradeUnitTechAck = (P_ZC_UpgradeUnitTechnology_Ack)NetMsg;
            // On a nonzero code there is no callback and no log, so this handler gives the
            // homeland side no failure signal.
            if (pZCUpgradeUnitTechAck.code.GetValue() == 0)
            {
                Message.Message_Homeland.OnUpgradeUnitTechOK();
            }
        }
    }

    public class Process_P_ZC_UpgradeUnitSkill_Ack : Process_Base
    {
        public Process_P_ZC_UpgradeUnitSkill_Ack()
            : base((ushort)403L, false)
        {
            new P_ZC_UpgradeUnitSkill_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase netMsg)
        {
            P_ZC_UpgradeUnitSkill_Ack pZCUpgradeUnitSkillAck = (P_ZC_UpgradeUnitSkill_Ack)netMsg;
            // This follows the same pattern as the technology upgrade: on code 0 the matching
            // callback is called, and any other code is ignored.
            if (pZCUpgradeUnitSkillAck.code.GetValue() == 0)
            {
                Message.Message_Homeland.OnUpgradeUnitSkillOK();
            }
        }
    }
}
