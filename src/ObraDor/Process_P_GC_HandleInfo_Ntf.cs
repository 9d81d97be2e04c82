/*
 * Copies the handle from each handle-info notification into GameManager.UserInfoMgr.LastSHandle,
 * overwriting the previously stored value.
 */
using inch.dramevo;


namespace ObraDor
{
    public class Process_P_GC_HandleInfo_Ntf : Process_Base
    {

        public Process_P_GC_HandleInfo_Ntf()
            : base(P_GC_HandleInfo_Ntf.PROTO_ID, false)
        {
            new P_GC_HandleInfo_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_GC_HandleInfo_Ntf recMsg = NetMsg as P_GC_HandleInfo_Ntf;

            GameManager.UserInfoMgr.LastSHandle = recMsg.handle;
        }

    }
}
