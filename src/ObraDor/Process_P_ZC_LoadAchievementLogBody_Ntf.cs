/*
 * Handles the finished-achievement list. It clears the controller's finished list, collects every
 * id in infos and then marks achievement info as loaded.
 */
using inch.dramevo;
using Message;

namespace ObraDor
{
    public class Process_P_ZC_LoadAchievementLogBody_Ntf : Process_Base
    {
        public Process_P_ZC_LoadAchievementLogBody_Ntf()
            : base((ushort)ProtocolConstType.TYPE_P_ZC_LoadAchievementLogBody_Ntf, false)
        {
            P_ZC_LoadAchievementLogBody_Ntf pMsg = new P_ZC_LoadAchievementLogBody_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_LoadAchievementLogBody_Ntf pMsg = NetMsg as P_ZC_LoadAchievementLogBody_Ntf;

            AchievementController ctrl = GameManager.UserInfoMgr.GetAchievementController();
            ctrl.ClearFinAchList();

            foreach (AchievementID id in pMsg.infos)
            {
                ctrl.CollectFinishedAch(id);
            }

            // Set even when infos is empty. Besides a LoadAchievementInfo reply with finishCount
            // 0, this is the only place shown that sets the flag.
            Message.Message_Achievement.isAchievementInfoLoaded = true;
            MyDebug.FmLogW("Process_Achievement.P_ZC_UpdateAchievement_Ntf====>");
            return;
        }
    }
}
