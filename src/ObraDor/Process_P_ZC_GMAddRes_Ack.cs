/*
 * Applies a resource amount sent back after a GM add-resource command. On success the reply's
 * resNum replaces the stored diamond, Res1 or Res2 value, the two storage resources are clipped to
 * the castle's storage limits, and the resource-update flag is raised.
 */
using ObraDor;
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_ZC_GMAddRes_Ack : Process_Base
    {
        public Process_P_ZC_GMAddRes_Ack()
            : base(199, false)
        {
            new P_ZC_GMAddRes_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_GMAddRes_Ack ack = (P_ZC_GMAddRes_Ack)NetMsg;
            // Logs the raw code next to its Proto_Error_Enum name for every reply, failures
            // included.
            MyDebug.FmLogW("Process_GMCommand.P_ZC_GMAddRes_Ack====>({0}){1}", ack.code.GetValue(), (Proto_Error_Enum)(ack.code.GetValue()));

            if (ack.code.GetValue() == 0)
            {
                if (ack.resType.GetValue() == 0)  // (resType) money type: 0 diamond, 1 res1, 2 res2
                {
                    // Diamonds are set without any cap.
                    GameManager.UserInfoMgr.MyResources.Diamond = ack.resNum.GetValue();
                }
                else if (ack.resType.GetValue() == 1)
                {
                    GameManager.UserInfoMgr.MyResources.Res1 = ack.resNum.GetValue();
                    // Example: with StorageRes1Limit at 5000 and resNum 7000, Res1 is first set to
                    // 7000 and then clipped back to 5000.
                    if (GameManager.UserInfoMgr.MyResources.Res1 > (uint)GameManager.UserInfoMgr.GetCastleData(CastleData.StorageRes1Limit))
                    {
                        GameManager.UserInfoMgr.MyResources.Res1 = (uint)GameManager.UserInfoMgr.GetCastleData(CastleData.StorageRes1Limit);
                    }
                }
                else if (ack.resType.GetValue() == 2)
                {
                    GameManager.UserInfoMgr.MyResources.Res2 = ack.resNum.GetValue();
                    if (GameManager.UserInfoMgr.MyResources.Res2 > (uint)GameManager.UserInfoMgr.GetCastleData(CastleData.StorageRes2Limit))
                    {
                        GameManager.UserInfoMgr.MyResources.Res2 = (uint)GameManager.UserInfoMgr.GetCastleData(CastleData.StorageRes2Limit);
                    }
                }
                // Set for every successful reply, even when resType matches none of the three
                // branches and nothing was written.
                GameManager.UserInfoMgr.flagUpdateResource = true;
            }
        }
    }
}
