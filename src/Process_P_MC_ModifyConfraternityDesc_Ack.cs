/*
 * Raises OnModifyConfraternityDesc when the server accepts a description change. The stored
 * description is not written here; the description broadcast handler writes it.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_MC_ModifyConfraternityDesc_Ack : Process_Base
{
    public Process_P_MC_ModifyConfraternityDesc_Ack()
        : base(660, false)
    {
        P_MC_ModifyConfraternityDesc_Ack NetMsg = new P_MC_ModifyConfraternityDesc_Ack();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ModifyConfraternityDesc_Ack message = (P_MC_ModifyConfraternityDesc_Ack)NetMsg;
        if (message.code.GetValue() == 0)
        {
            HomelandUIMnger.BroadCast("OnModifyConfraternityDesc");
        }
    }
}
