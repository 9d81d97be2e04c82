/*
 * Handles one achievement reaching the waiting-to-finish state. The id is marked in the
 * AchievementController and broadcast as SetAchWaitFinish to the homeland UI. The statue icon is
 * switched on when the homeland scene is active and gCtl exists;
 * Process_P_ZC_FinishAchievement_Ntf switches it off again.
 */
using System;
using inch.dramevo;
using Message;

namespace ObraDor
{
    public class Process_P_ZC_WaitingFinishAchievement_Ntf : Process_Base
    {
        public Process_P_ZC_WaitingFinishAchievement_Ntf()
            : base((ushort)ProtocolConstType.TYPE_P_ZC_WaitingFinishAchievement_Ntf, false)
        {
            P_ZC_WaitingFinishAchievement_Ntf pMsg = new P_ZC_WaitingFinishAchievement_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_WaitingFinishAchievement_Ntf pMsg = NetMsg as P_ZC_WaitingFinishAchievement_Ntf;

            AchievementController ctrl = GameManager.UserInfoMgr.GetAchievementController();

            UInt16 achId = pMsg.achievementID.GetValue();
            ctrl.SetAchieveWaitFinish(achId);

            HomelandUIMnger.BroadCast("SetAchWaitFinish", achId);

            if (GameManager.GameState == GameStateEnum.GameState_GameHomeLand && GameHomeland.gCtl != null)
            {
                GameHomeland.gCtl.SetStatueIcon(true);
            }
        }
    }
}
