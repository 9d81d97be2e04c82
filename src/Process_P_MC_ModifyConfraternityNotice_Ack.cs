/*
 * Raises OnModifyConfraternityNotice when the server accepts a notice change. The stored notice is
 * not written here; the notice broadcast handler writes it into detailInfo.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_MC_ModifyConfraternityNotice_Ack : Process_Base
{
    public Process_P_MC_ModifyConfraternityNotice_Ack()
        : base(661, false)
    {
        P_MC_ModifyConfraternityNotice_Ack NetMsg = new P_MC_ModifyConfraternityNotice_Ack();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ModifyConfraternityNotice_Ack message = (P_MC_ModifyConfraternityNotice_Ack)NetMsg;
        if (message.code.GetValue() == 0)
        {
            HomelandUIMnger.BroadCast("OnModifyConfraternityNotice");
        }
    }
}
