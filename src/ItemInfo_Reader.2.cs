/*
 * Lets the shared DataReaderClassEx machinery load ItemInfo records from their config file, keyed
 * by id.
 */
using inch.dramevo;

public class ItemInfo_Reader : DataReaderClassEx<ItemInfo, ItemInfo_Reader>
{
    public ItemInfo_Reader()
    {
    }

    protected override int getKey(ItemInfo info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/ItemInfo.dat";
    }
}
