/*
 * Passes the server time and time zone from each system-time notice to
 * TimeMgr.ResetClientBaseTime, re-basing the client's view of server time.
 */
using inch.dramevo;


namespace ObraDor
{
    public class Process_P_MC_SystemTime_Ntf : Process_Base
    {
        public Process_P_MC_SystemTime_Ntf()
            : base(P_MC_SystemTime_Ntf.PROTO_ID, false)
        {
            new P_MC_SystemTime_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_SystemTime_Ntf recMsg = NetMsg as P_MC_SystemTime_Ntf;

            GameManager.TimeMgr.ResetClientBaseTime(recMsg.time.GetValue(), recMsg.timeZone.GetValue());
        }


    }
}
