/*
 * Handles the replies to adding a unit to a production queue and to removing one. The add reply
 * logs, and on any nonzero code it throws an Exception out of OnProcessSerMsg, so the caller must
 * handle it. The remove reply reacts only to code 42. For that code it queues a
 * RemoveLastSoilderProduce homeland action for the reply's instID and writes a Unity log line.
 */
using inch.dramevo;
using System;

namespace ObraDor
{
    public class Process_P_ZC_PushUnitToQueue_Ack : Process_Base
    {
        public Process_P_ZC_PushUnitToQueue_Ack()
            : base((ushort)225L, false)
        {
            new P_ZC_PushUnitToQueue_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_PushUnitToQueue_Ack pZCPushUnitToQueueAck = (P_ZC_PushUnitToQueue_Ack)NetMsg;
            MyDebug.FmLogW("Process_Building.P_ZC_PushUnitToQueue_Ack====>({0}){1}", new object[]{
                pZCPushUnitToQueueAck.code.GetValue(),
                (Proto_Error_Enum)pZCPushUnitToQueueAck.code.GetValue()});
            if (pZCPushUnitToQueueAck.code.GetValue() == 0)
            {
                UnityEngine.Debug.Log("Produce ack ok.");
            }
            else
            {
                // The Unity log line comes before the throw, so the failing code is recorded even
                // if the exception is caught and dropped further up.
                UnityEngine.Debug.Log("ProduceUnitError:" + pZCPushUnitToQueueAck.code.GetValue());
                throw new Exception("Building add new unit failed.");
            }
        }
    }

    public class Process_P_ZC_RemoveUnitFromQueue_Ack : Process_Base
    {
        public Process_P_ZC_RemoveUnitFromQueue_Ack()
            : base((ushort)411L, false)
        {
            new P_ZC_RemoveUnitFromQueue_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_RemoveUnitFromQueue_Ack pZCRemoveUnitFromQueueAck = (P_ZC_RemoveUnitFromQueue_Ack)NetMsg;
            MyDebug.FmLogW("Process_Building.P_ZC_RemoveUnitFromQueue_Ack====>({0}){1}", new object[]{
                pZCRemoveUnitFromQueueAck.code.GetValue(),
                (Proto_Error_Enum)pZCRemoveUnitFromQueueAck.code.GetValue()});
            if (pZCRemoveUnitFromQueueAck.code.GetValue() == 0)
            {
            }
            else if (pZCRemoveUnitFromQueueAck.code.GetValue() == 42)
            {
                // instID is cast to int for PeekCmd, and the action is wrapped with 0f like the
                // other homeland actions. Code 0 and codes other than 42 get only the FmLogW line.
                GameHomeland.gCtl.AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.RemoveLastSoilderProduce, (int)pZCRemoveUnitFromQueueAck.instID.GetValue()), 0f));
                UnityEngine.Debug.Log("ProduceSoldier error:" + pZCRemoveUnitFromQueueAck.code.GetValue());
            }
        }
    }

}
