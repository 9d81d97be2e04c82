/*
 * Holds an item's changing mall counters and a time vector as public fields with no behaviour;
 * timeWorking starts at zero.
 */
#region using
using UnityEngine;
using inch.dramevo;
#endregion usings

/// <summary>
/// 商城商品的變動狀態資訊
/// </summary>
public class MallChangeStatus
{
    public int goodId;
    public int numGoodSell;
    public int numUserSpend;
    public int ViewsBePurchased;
    public int purchasedTime;
    public Vector2 timeWorking = Vector2.zero;
}
