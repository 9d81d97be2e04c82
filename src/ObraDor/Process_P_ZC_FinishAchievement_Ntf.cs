/*
 * Handles an achievement-finished notice. It logs the id, marks it finished in the
 * AchievementController, broadcasts FinishAchievement with the id to the homeland UI and passes
 * the id to JokerEventSender. It then turns the statue icon off when the homeland scene is active;
 * Process_P_ZC_WaitingFinishAchievement_Ntf turns the same icon on.
 */
using UnityEngine;
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_ZC_FinishAchievement_Ntf : Process_Base
    {
        public Process_P_ZC_FinishAchievement_Ntf()
            : base((ushort)ProtocolConstType.TYPE_P_ZC_FinishAchievement_Ntf, false)
        {
            P_ZC_FinishAchievement_Ntf pMsg = new P_ZC_FinishAchievement_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_FinishAchievement_Ntf pMsg = NetMsg as P_ZC_FinishAchievement_Ntf;

            UnityEngine.Debug.Log("FinishAchievement !!! id = " + pMsg.achievementID.GetValue());

            AchievementController ctrl = GameManager.UserInfoMgr.GetAchievementController();
            ctrl.Finish(pMsg.achievementID);
            HomelandUIMnger.BroadCast("FinishAchievement", pMsg.achievementID.GetValue());

            // 埋点
            JokerEventSender.SendFinishAchieve(pMsg.achievementID.GetValue());

            // The icon is left alone outside the homeland state or while gCtl is null.
            if (GameManager.GameState == GameStateEnum.GameState_GameHomeLand && GameHomeland.gCtl != null)
            {
                GameHomeland.gCtl.SetStatueIcon(false);
            }
        }
    }
}
