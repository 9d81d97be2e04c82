using ObraDor;
using inch.dramevo;

public class Process_P_ZC_CharacterDonation_Ack : Process_Base
{
    public Process_P_ZC_CharacterDonation_Ack()
        : base(721, false)
    {
        new P_ZC_CharacterDonation_Ack();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_ZC_CharacterDonation_Ack message = (P_ZC_CharacterDonation_Ack)NetMsg;
        // The donation screen charges the pending item on success and shows the refusal otherwise.
        HomelandUIMnger.BroadCast("OnDonationAck", message.code.GetValue());

    }
}
