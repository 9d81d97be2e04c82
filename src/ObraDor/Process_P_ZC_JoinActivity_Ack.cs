/*
 * Handles the join-activity reply. Code 0 sets the lottery activity id to -1 and broadcasts
 * success with the activity id; any other code broadcasts failure with no details.
 */
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_ZC_JoinActivity_Ack : Process_Base
    {
        public Process_P_ZC_JoinActivity_Ack()
            : base((ushort)ProtocolConstType.TYPE_P_ZC_JoinActivity_Ack, false)
        {
            P_ZC_JoinActivity_Ack pMsg = new P_ZC_JoinActivity_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            // This is a direct cast, so a message of another type throws InvalidCastException
            // instead of giving null.
            P_ZC_JoinActivity_Ack pMsg = (P_ZC_JoinActivity_Ack)NetMsg;
            if (0 == pMsg.code.GetValue())
            {
                Message.Message_Activity.DrawLotterysActivityId = -1;
                HomelandUIMnger.BroadCast("OnJoinActivitySuccess",  pMsg.aitivityID.GetValue());
            }
            else
            {
                HomelandUIMnger.BroadCast("OnJoinActivityFailed");
            }
        }
    }
}
