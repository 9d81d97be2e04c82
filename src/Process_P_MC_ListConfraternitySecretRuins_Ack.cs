/*
 * Records how many secret ruins the alliance list holds, using the reply's total when the result
 * code is zero.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_MC_ListConfraternitySecretRuins_Ack : Process_Base
{
    public Process_P_MC_ListConfraternitySecretRuins_Ack()
        : base(706, false)
    {
        new P_MC_ListConfraternitySecretRuins_Ack();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ListConfraternitySecretRuins_Ack message = (P_MC_ListConfraternitySecretRuins_Ack)NetMsg;
        if (message.code.GetValue() == 0)
        {
            GameManager.UserInfoMgr.SetSecretRuinsCount(message.total.GetValue());
        }
        else
        {
            // Any nonzero code resets the count to 0 rather than keeping the previous count.
            GameManager.UserInfoMgr.SetSecretRuinsCount(0);
        }
    }
}
