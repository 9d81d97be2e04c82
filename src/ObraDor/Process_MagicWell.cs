/*
 * Handles four queue-related replies: pushing an item to a queue, making a wish, removing an item
 * from a queue and popping an item from it. Each handler casts the message, then logs its code
 * both as a number and as a Proto_Error_Enum name through FmLogW. None of them stores data, calls
 * another component or writes a separate error line, so the log is the only trace of each reply.
 */
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_ZC_PushItemToQueue_Ack : Process_Base
    {
        public Process_P_ZC_PushItemToQueue_Ack()
            : base((ushort)218L, false)
        {
            new P_ZC_PushItemToQueue_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_PushItemToQueue_Ack pZCPushItemToQueueAck = (P_ZC_PushItemToQueue_Ack)NetMsg;
            // The code is read twice, once as a raw number and once cast to Proto_Error_Enum, so
            // the log line shows both the value and its enum name.
            MyDebug.FmLogW("Process_Building.P_ZC_PushItemToQueue_Ack====>({0}){1}", new object[]{
                pZCPushItemToQueueAck.code.GetValue(),
                (Proto_Error_Enum)pZCPushItemToQueueAck.code.GetValue()});
            if (pZCPushItemToQueueAck.code.GetValue() == 0)
            {
            }
        }
    }

    public class Process_P_ZC_MakeAWish_Ack : Process_Base
    {
        public Process_P_ZC_MakeAWish_Ack()
            : base((ushort)207L, false)
        {
            new P_ZC_MakeAWish_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_MakeAWish_Ack pZCMakeAWishAck = (P_ZC_MakeAWish_Ack)NetMsg;
            // This follows the same pattern as the push reply: the reply's only visible effect is
            // this log line.
            MyDebug.FmLogW("Process_Building.P_ZC_MakeAWish_Ack====>({0}){1}", new object[]{
                pZCMakeAWishAck.code.GetValue(),
                (Proto_Error_Enum)pZCMakeAWishAck.code.GetValue()});
            if (pZCMakeAWishAck.code.GetValue() == 0)
            {
            }
        }
    }

    public class Process_P_ZC_RemoveItemFromQueue_Ack : Process_Base
    {
        public Process_P_ZC_RemoveItemFromQueue_Ack()
            : base((ushort)145L, false)
        {
            new P_ZC_RemoveItemFromQueue_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_RemoveItemFromQueue_Ack pZCRemoveItemFromQueueAck = (P_ZC_RemoveItemFromQueue_Ack)NetMsg;
            // No queue data from the reply is read here; only the code is logged.
            MyDebug.FmLogW("Process_Building.P_ZC_RemoveItemFromQueue_Ack====>({0}){1}", new object[]{
                pZCRemoveItemFromQueueAck.code.GetValue(),
                (Proto_Error_Enum)pZCRemoveItemFromQueueAck.code.GetValue()});
            if (pZCRemoveItemFromQueueAck.code.GetValue() == 0)
            {
            }
        }
    }

    public class Process_P_ZC_PopItemFromQueue_Ack : Process_Base
    {
        public Process_P_ZC_PopItemFromQueue_Ack()
            : base((ushort)200L, false)
        {
            new P_ZC_PopItemFromQueue_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_PopItemFromQueue_Ack pZCPopItemFromQueueAck = (P_ZC_PopItemFromQueue_Ack)NetMsg;
            // The pop reply is treated exactly like the other three: log the code and stop.
            MyDebug.FmLogW("Process_Building.P_ZC_PopItemFromQueue_Ack====>({0}){1}", new object[]{
                pZCPopItemFromQueueAck.code.GetValue(),
                (Proto_Error_Enum)pZCPopItemFromQueueAck.code.GetValue()});
            if (pZCPopItemFromQueueAck.code.GetValue() == 0)
            {
            }
        }
    }
}
