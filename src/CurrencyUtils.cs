/*
 * Reads icon, name and description ids of currencies from the CurrencyInfo table, finding the
 * record either by currency id or by a reward content type translated to a fixed currency id, and
 * maps reward content types to resource types.
 */
using inch.dramevo;

public struct CurrencyUtils
{
    /// <summary>
    /// Each getter resolves the record first and reads one field from it; the int and enum
    /// overloads differ only in how the record is found.
    /// </summary>
    public static ushort GetIconID(RewardContentType type)
    {
        CurrencyInfo info = GetCurrencyInfo(type);
        return info.iconID.GetValue();
    }

    public static ushort GetIconID(int id)
    {
        CurrencyInfo info = GetCurrencyInfo(id);
        return info.iconID.GetValue();
    }

    public static ushort GetNameID(RewardContentType type)
    {
        CurrencyInfo info = GetCurrencyInfo(type);
        return info.nameID.GetValue();
    }

    public static ushort GetNameID(int id)
    {
        CurrencyInfo info = GetCurrencyInfo(id);
        return info.nameID.GetValue();
    }

    public static ushort GetDescID(RewardContentType type)
    {
        CurrencyInfo info = GetCurrencyInfo(type);
        return info.descID.GetValue();
    }

    public static ushort GetDescID(int id)
    {
        CurrencyInfo info = GetCurrencyInfo(id);
        return info.descID.GetValue();
    }

    /// <summary>
    /// Passes the id straight to the reader, so it must be a CurrencyInfo record key.
    /// </summary>
    private static CurrencyInfo GetCurrencyInfo(int id)
    {
        CurrencyInfo_Reader reader = CurrencyInfo_Reader.getInstance();
        CurrencyInfo info = reader.getInfo(id);
        return info;
    }

    /// <summary>
    /// Crystal maps to id 2, gold to 1, diamond to 0 and wine resource to 3; any other type leaves
    /// id at 0 and so returns the diamond record.
    /// </summary>
    private static CurrencyInfo GetCurrencyInfo(RewardContentType type)
    {
        CurrencyInfo_Reader reader = CurrencyInfo_Reader.getInstance();
        CurrencyInfo info = null;
        int id = 0;
        switch (type)
        {
            case RewardContentType.RCT_CRYSTAL:
                id = 2;
                break;
            case RewardContentType.RCT_GOLD:
                id = 1;
                break;
            case RewardContentType.RCT_DIAMOND:
                id = 0;
                break;
            case RewardContentType.RCT_WINERES:
                id = 3;
                break;
        }
        info = reader.getInfo(id);
        return info;

    }

    /// <summary>
    /// Any reward type other than the four currency types yields ResourceType_Num.
    /// </summary>
    public static ResourceType_Enum GetResType(RewardContentType type)
    {
        CurrencyInfo_Reader reader = CurrencyInfo_Reader.getInstance();
        switch (type)
        {
            case RewardContentType.RCT_CRYSTAL:
                return ResourceType_Enum.ResourceType_Res2;
            case RewardContentType.RCT_GOLD:
                return ResourceType_Enum.ResourceType_Res1;
            case RewardContentType.RCT_DIAMOND:
                return ResourceType_Enum.ResourceType_Diamond;
            case RewardContentType.RCT_WINERES:
                return ResourceType_Enum.ResourceType_Wine;
            default:
                return ResourceType_Enum.ResourceType_Num;
        }
    }
}
