/*
 * Handles the replies to starting a building upgrade and to completing one. Both handlers log the
 * code and its Proto_Error_Enum name through FmLogW. They then write a success or error line to
 * the Unity log depending on whether the code is 0. Neither handler changes any stored game data.
 */
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_ZC_UpgradeBuilding_Ack : Process_Base
    {
        public Process_P_ZC_UpgradeBuilding_Ack()
            : base((ushort)132L, false)
        {
            new P_ZC_UpgradeBuilding_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_UpgradeBuilding_Ack pZCUpgradeBuildingAck = (P_ZC_UpgradeBuilding_Ack)NetMsg;
            MyDebug.FmLogW("Process_Building.P_ZC_UpgradeBuilding_Ack====>({0}){1}", new object[]{
                pZCUpgradeBuildingAck.code.GetValue(),
                (Proto_Error_Enum)pZCUpgradeBuildingAck.code.GetValue()});
            // In the Unity log a nonzero code appears only as a raw number; its enum name is in
            // the FmLogW line above.
            if (pZCUpgradeBuildingAck.code.GetValue() == 0)
            {
                UnityEngine.Debug.Log("---------upgrade building ack-----------");
            }
            else
            {
                UnityEngine.Debug.Log("upgrade building error: " + pZCUpgradeBuildingAck.code.GetValue());
            }
        }
    }

    public class Process_P_ZC_CompleteUpgradeBuilding_Ack : Process_Base
    {
        public Process_P_ZC_CompleteUpgradeBuilding_Ack()
            : base((ushort)18L, false)
        {
            new P_ZC_CompleteUpgradeBuilding_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_CompleteUpgradeBuilding_Ack pZCCompleteUpgradeBuildAck = (P_ZC_CompleteUpgradeBuilding_Ack)NetMsg;
            MyDebug.FmLogW("Process_Building.P_ZC_CompleteUpgradeBuilding_Ack====>({0}){1}", new object[]{
                pZCCompleteUpgradeBuildAck.code.GetValue(),
                (Proto_Error_Enum)pZCCompleteUpgradeBuildAck.code.GetValue()});
            // This uses the same success test as the upgrade reply: zero is success and any other
            // value goes to the error line.
            if (pZCCompleteUpgradeBuildAck.code.GetValue() == 0)
            {
                UnityEngine.Debug.Log("--------complete upgrade ack---------");
            }
            else
            {
                UnityEngine.Debug.Log("complete upgrade error:" + pZCCompleteUpgradeBuildAck.code.GetValue());
            }
        }
    }
}
