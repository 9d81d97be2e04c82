/*
 * Holds the static properties of one mall item, copied out of the mall goods table through
 * BuildingInfoSpot.mallGoodInfoReader when constructed from an item ID. An ID missing from the
 * table gives a value with every number set to -1, and GetPageByMallId follows the same rule for a
 * single page lookup.
 */
#region using
using UnityEngine;
using inch.dramevo;
#endregion usings

/// <summary>
/// 商城商品的基本狀態資訊
/// </summary>
public struct MallBaseStatus
{
    public int goodId;
    public int disCount;
    public int coolTime;
    public int resTypeUserSpend;
    public int resIdUserSpend;
    public int pageId;
    public bool SpdRmb;

    /// <summary>
    /// A struct constructor must assign every field, so both branches below set all seven.
    /// </summary>
    public MallBaseStatus(int goodId)
    {
        this.goodId = goodId;
        inch.dramevo.MallGoodInfoC datInfo = BuildingInfoSpot.mallGoodInfoReader.getInfo(goodId);

        if (datInfo != null)
        {
            disCount = (int)datInfo.Discount.GetValue();
            coolTime = (int)datInfo.CoolTime.GetValue();
            resIdUserSpend = (int)datInfo.NeedMoneyId.GetValue();
            resTypeUserSpend = (int)datInfo.NeedMoneyType.GetValue();

            // SpdRmb is true only when the item's money type in the table equals 2.
            if (resTypeUserSpend == 2)
            {
                SpdRmb = true;
            }
            else
            {
                SpdRmb = false;
            }

            pageId = (int)datInfo.PageId.GetValue();
        }
        else
        {
            // The passed ID is replaced with -1, so callers can spot a missing item by goodId
            // alone.
            this.goodId = -1;
            disCount = -1;
            coolTime = -1;
            resTypeUserSpend = -1;
            resIdUserSpend = -1;
            pageId = -1;
            SpdRmb = false;
        }

    }

    public static int GetPageByMallId(int mallId) 
    {
        inch.dramevo.MallGoodInfoC datInfo = BuildingInfoSpot.mallGoodInfoReader.getInfo(mallId);
        // As in the constructor, an unknown mallId gives -1.
        if (datInfo == null)
        {
            return -1;
        }
        return (int)datInfo.PageId.GetValue();
    }

}
