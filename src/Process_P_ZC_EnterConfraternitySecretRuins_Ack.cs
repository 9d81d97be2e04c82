/*
 * Sets the static GameAttack.IsAllianceSecretRuin flag when entering the alliance secret ruins
 * succeeds; a nonzero result code leaves the flag at whatever value it already had.
 */
using ObraDor;
using inch.dramevo;


public class Process_P_ZC_EnterConfraternitySecretRuins_Ack : Process_Base
{
    public Process_P_ZC_EnterConfraternitySecretRuins_Ack()
        : base(712, false)
    {
        new P_ZC_EnterConfraternitySecretRuins_Ack();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_ZC_EnterConfraternitySecretRuins_Ack message = (P_ZC_EnterConfraternitySecretRuins_Ack)NetMsg;
        if (message.code.GetValue() == 0)
        {
            GameAttack.IsAllianceSecretRuin = true;                        
        }
    }
}
