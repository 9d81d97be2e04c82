/*
 * Casts the reply to an alliance building upgrade request and reads its result code; this handler
 * changes no client state and raises no UI event.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_MC_upgradeConfraternityBuilding_Ack : Process_Base
{
    public Process_P_MC_upgradeConfraternityBuilding_Ack()
        : base(700, false)
    {
        new P_MC_upgradeConfraternityBuilding_Ack();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_upgradeConfraternityBuilding_Ack message = (P_MC_upgradeConfraternityBuilding_Ack)NetMsg;
        if (message.code.GetValue() == 0)
        {

        }

    }
}
