/*
 * Handles an achievement progress notice by passing its achievement id, object index, finished
 * value and data straight to AchievementController.UpdateProgress. It then writes a debug log
 * line; no UI broadcast is sent.
 */
using inch.dramevo;
using Message;

namespace ObraDor
{
    public class Process_P_ZC_UpdateAchievement_Ntf : Process_Base
    {
        public Process_P_ZC_UpdateAchievement_Ntf()
            : base((ushort)ProtocolConstType.TYPE_P_ZC_UpdateAchievement_Ntf, false)
        {
            P_ZC_UpdateAchievement_Ntf pMsg = new P_ZC_UpdateAchievement_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_UpdateAchievement_Ntf pMsg = NetMsg as P_ZC_UpdateAchievement_Ntf;

            AchievementController ctrl = GameManager.UserInfoMgr.GetAchievementController();
            ctrl.UpdateProgress(pMsg.achievementID.GetValue(), pMsg.objectIndex.GetValue(), pMsg.finished.GetValue(), pMsg.data);
            MyDebug.FmLogW("Process_Achievement.P_ZC_UpdateAchievement_Ntf====>");
            return;
        }
    }
}
