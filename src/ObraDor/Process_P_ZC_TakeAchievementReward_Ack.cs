/*
 * Handles the reply to a GetAchievementReward claim. The result code is always logged, and only
 * code 0 broadcasts OnTakeAchievementReward.
 */
using inch.dramevo;
using Message;

namespace ObraDor
{
    public class Process_P_ZC_TakeAchievementReward_Ack : Process_Base
    {
        public Process_P_ZC_TakeAchievementReward_Ack()
            : base((ushort)ProtocolConstType.TYPE_P_ZC_TakeAchievementReward_Ack, false)
        {
            P_ZC_TakeAchievementReward_Ack pMsg = new P_ZC_TakeAchievementReward_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_TakeAchievementReward_Ack pMsg = NetMsg as P_ZC_TakeAchievementReward_Ack;

            MyDebug.FmLogW("Process_Achievement.P_ZC_TakeAchievementReward_Ack,{0}====>", pMsg.code.GetValue());
            // A non-zero code produces no UI event, and no controller state is changed here for
            // any code.
            if(0 == pMsg.code.GetValue())
            {
                HomelandUIMnger.BroadCast("OnTakeAchievementReward");
            }

            return;
        }
    }
}
