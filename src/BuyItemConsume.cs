/// <summary>
/// The black-market purchase being made: the slot, what it costs and what it gives, copied from
/// the server's item so the local charge and credit can be done at once.
/// </summary>
public class BuyItemConsume
{
	public int nowSelectIndex;
	public byte buyMoneyType;
	public int buyNeedMoneyNum;
	public int sellGoodsID;
	public byte sellGoodsType;
	public int sellGoodsNum;

	public static BuyItemConsume NewItemInit()
	{
		return new BuyItemConsume();
	}
}
