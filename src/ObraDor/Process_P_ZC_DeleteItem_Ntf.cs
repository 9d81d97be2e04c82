/*
 * Logs the item instance id from a delete-item notice and does nothing else; no item packet or UI
 * is updated here.
 */
using inch.dramevo;
namespace ObraDor
{
    public class Process_P_ZC_DeleteItem_Ntf : Process_Base
    {

        public Process_P_ZC_DeleteItem_Ntf()
            : base(P_ZC_DeleteItem_Ntf.PROTO_ID, false)
        {
            new P_ZC_DeleteItem_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_DeleteItem_Ntf recMsg = NetMsg as P_ZC_DeleteItem_Ntf;

            MyDebug.FmLogW("Process_Instance.P_ZC_DeleteItem_Ntf====>{0}", recMsg.itemInstanceId);
        }
    }
}
