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
            HomelandUIMnger.BroadCast("OnBuyGoodsSuccess");
        }
        else
        {
            // The shop waits for an answer before the next purchase, a refusal too.
            HomelandUIMnger.BroadCast("OnBuyGoodsFailed");
        }
    }
}
