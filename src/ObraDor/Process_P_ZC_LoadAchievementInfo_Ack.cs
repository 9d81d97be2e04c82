/*
 * Handles the achievement info reply. On code 0, the AchievementController is reset and reloaded
 * from vecAchievementInfo; a non-zero code leaves it untouched.
 */
using inch.dramevo;
using Message;

namespace ObraDor
{
    public class Process_P_ZC_LoadAchievementInfo_Ack : Process_Base
    {
        public Process_P_ZC_LoadAchievementInfo_Ack()
            : base((ushort)ProtocolConstType.TYPE_P_ZC_LoadAchievementInfo_Ack, false)
        {
            P_ZC_LoadAchievementInfo_Ack pMsg = new P_ZC_LoadAchievementInfo_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_LoadAchievementInfo_Ack pMsg = NetMsg as P_ZC_LoadAchievementInfo_Ack;

            AchievementController ctrl = GameManager.UserInfoMgr.GetAchievementController();

            if(0 == pMsg.code.GetValue())
            {
                ctrl.ResetData();
                ctrl.LoadData(pMsg.vecAchievementInfo);
                // Loading is marked done here only when finishCount is 0. Otherwise
                // isAchievementInfoLoaded is set by Process_P_ZC_LoadAchievementLogBody_Ntf.
                if(0 == pMsg.finishCount.GetValue())
                {
                    Message.Message_Achievement.isAchievementInfoLoaded = true;
                }
            }
            
            return;
        }
    }
}
