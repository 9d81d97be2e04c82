/*
 * Handles the accepted-achievements notice. Each listed id is passed to the
 * AchievementController's Accept, then homeland UI listeners get at most one AcceptAchievement
 * broadcast.
 */
using inch.dramevo;
using Message;

namespace ObraDor
{
    public class Process_P_ZC_AcceptAchievementsList_Ntf : Process_Base
    {
        public Process_P_ZC_AcceptAchievementsList_Ntf()
            : base((ushort)ProtocolConstType.TYPE_P_ZC_AcceptAchievementsList_Ntf, false)
        {
            P_ZC_AcceptAchievementsList_Ntf pMsg = new P_ZC_AcceptAchievementsList_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_AcceptAchievementsList_Ntf pMsg = NetMsg as P_ZC_AcceptAchievementsList_Ntf;

            AchievementController ctrl = GameManager.UserInfoMgr.GetAchievementController();
            foreach (AchievementID id in pMsg.achievementIDList)
            {
                ctrl.Accept(id);
            }

            // More than one id broadcasts 0 instead of an id, and exactly one id broadcasts that
            // id; an empty list broadcasts nothing. For example, [4, 8] sends 0 and [4] sends 4.
            if (pMsg.achievementIDList.Count > 1)
            {
                HomelandUIMnger.BroadCast("AcceptAchievement", 0);
            }
            else if (pMsg.achievementIDList.Count == 1)
            {
                HomelandUIMnger.BroadCast("AcceptAchievement", pMsg.achievementIDList[0].GetValue());
            }
        }
    }
}
