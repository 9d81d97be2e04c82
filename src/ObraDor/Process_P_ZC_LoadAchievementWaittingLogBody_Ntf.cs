/*
 * Handles the bulk waiting-to-finish list by marking each id in infos as waiting in the
 * AchievementController. Unlike the single-id notice, it sends no UI broadcast and does not change
 * the statue icon.
 */
using inch.dramevo;
using Message;

namespace ObraDor
{
    public class Process_P_ZC_LoadAchievementWaittingLogBody_Ntf : Process_Base
    {
        public Process_P_ZC_LoadAchievementWaittingLogBody_Ntf()
            : base((ushort)ProtocolConstType.TYPE_P_ZC_LoadAchievementWaittingLogBody_Ntf, false)
        {
            P_ZC_LoadAchievementWaittingLogBody_Ntf pMsg = new P_ZC_LoadAchievementWaittingLogBody_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_LoadAchievementWaittingLogBody_Ntf pMsg = NetMsg as P_ZC_LoadAchievementWaittingLogBody_Ntf;

            AchievementController ctrl = GameManager.UserInfoMgr.GetAchievementController();

            foreach(AchievementID id in pMsg.infos)
            {
                // Each id is unwrapped to its numeric value before being passed on.
                ctrl.SetAchieveWaitFinish(id.GetValue());
            }
            return;
        }
    }
}
