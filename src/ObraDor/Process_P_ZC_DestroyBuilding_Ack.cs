/*
 * On a successful destroy-building reply, queues a homeland action onto GameHomeland.gCtl, built
 * from the NowSelectedSlotDestroy command.
 */
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_ZC_DestroyBuilding_Ack : Process_Base
    {
        public Process_P_ZC_DestroyBuilding_Ack()
            : base((ushort)120L, false)
        {
            new P_ZC_DestroyBuilding_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_DestroyBuilding_Ack pZCDestroyBuildingAck = (P_ZC_DestroyBuilding_Ack)NetMsg;
            MyDebug.FmLogW("Process_Building.P_ZC_DestroyBuilding_Ack====>({0}){1}", new object[]{
                pZCDestroyBuildingAck.code.GetValue(),
                (Proto_Error_Enum)pZCDestroyBuildingAck.code.GetValue()});
            if (pZCDestroyBuildingAck.code.GetValue() == 0)
            {
                // The command comes from HomelandUIMnger.PeekCmd with argument 0 and is wrapped
                // with 0f. Nothing from the reply besides its code is used.
                GameHomeland.gCtl.AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.NowSelectedSlotDestroy, 0), 0f));
            }
        }
    }
}
