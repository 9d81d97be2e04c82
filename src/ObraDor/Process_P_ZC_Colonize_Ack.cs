/*
 * Handles the reply to a colonize attempt. Only a zero code hands the message to GainColony, but
 * OnColonizeAck is broadcast with the raw code on every reply, so listeners see failures as well
 * as successes.
 */
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_ZC_Colonize_Ack : Process_Base
    {
        public Process_P_ZC_Colonize_Ack() : base(519, false)
        {
            P_ZC_Colonize_Ack value = new P_ZC_Colonize_Ack();
        }

        #region implemented abstract members of Process_Base

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_Colonize_Ack m = (P_ZC_Colonize_Ack)NetMsg;
            if (m.code == 0)
            {
                GameManager.UserInfoMgr.GainColony(m);
            }
            HomelandUIMnger.BroadCast("OnColonizeAck", m.code.GetValue());
        }

        #endregion
    }
}
