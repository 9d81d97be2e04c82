/*
 * Lets the shared DataReaderClassEx machinery load ArenaShopInfo records from their config file,
 * keying each record by its id value.
 */
using inch.dramevo;

public class ArenaShopInfo_Reader : DataReaderClassEx<ArenaShopInfo, ArenaShopInfo_Reader>
{
    public ArenaShopInfo_Reader()
    {
    }

    protected override int getKey(ArenaShopInfo info)
    {
        return info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/ArenaShopInfo.dat";
    }
}
