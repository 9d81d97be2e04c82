using ObraDor;
using inch.dramevo;

public class Process_P_ZC_BuyGoods_Ack : Process_Base
{
    public Process_P_ZC_BuyGoods_Ack()
        : base(728, false)
    {
        new P_ZC_BuyGoods_Ack();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_ZC_BuyGoods_Ack message = (P_ZC_BuyGoods_Ack)NetMsg;
        if (message.code.GetValue() == 0)
        {
            // Only code 0 raises the event; failures are not reported to the interface.
            HomelandUIMnger.BroadCast("OnBuyGoodsSuccess");
        }
    }
}
