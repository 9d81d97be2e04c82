/*
 * On a zero result code, passes the reward from using an alliance treasure map to the
 * OnTreasureMapUsed UI event; a refused use raises no event.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_ZC_UseConfraternityTreasureMap_Ack : Process_Base
{
    public Process_P_ZC_UseConfraternityTreasureMap_Ack()
        : base(724, false)
    {
        new P_ZC_UseConfraternityTreasureMap_Ack();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_ZC_UseConfraternityTreasureMap_Ack message = (P_ZC_UseConfraternityTreasureMap_Ack)NetMsg;
        if (message.code.GetValue() == 0)
        {
            HomelandUIMnger.BroadCast("OnTreasureMapUsed", message.reward);
        }
    }
}
