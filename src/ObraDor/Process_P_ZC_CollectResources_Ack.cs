/*
 * Handles the resource collection reply. On code 0 it sets
 * GameManager.UserInfoMgr.flagUpdateResource and writes a marker to the Unity log. On any other
 * code it only logs the error value.
 */
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_ZC_CollectResources_Ack : Process_Base
    {
        public Process_P_ZC_CollectResources_Ack()
            : base((ushort)135L, false)
        {
            new P_ZC_CollectResources_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_CollectResources_Ack pZCCollectResourcesAck = (P_ZC_CollectResources_Ack)NetMsg;
            MyDebug.FmLogW("Process_Building.P_ZC_CollectResources_Ack====>({0}){1}", new object[]{
                pZCCollectResourcesAck.code.GetValue(),
                (Proto_Error_Enum)pZCCollectResourcesAck.code.GetValue()});
            if (pZCCollectResourcesAck.code.GetValue() == 0)
            {
                // Only a flag is raised; no amounts from the reply are read or stored by this
                // handler.
                GameManager.UserInfoMgr.flagUpdateResource = true;
                UnityEngine.Debug.Log("------ Collect Resource Ack ------");
            }
            else
            {
                UnityEngine.Debug.Log("Collect Resource error: " + pZCCollectResourcesAck.code.GetValue());
            }
        }
    }
}
