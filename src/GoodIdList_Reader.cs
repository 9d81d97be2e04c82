/*
 * Lets the shared DataReaderClassEx machinery load GoodIdList records from their config file,
 * keyed by id.
 */
using inch.dramevo;

public class GoodIdList_Reader : DataReaderClassEx<GoodIdList, GoodIdList_Reader>
{
    public GoodIdList_Reader()
    {
    }

    protected override int getKey(GoodIdList info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/GoodIdList.dat";
    }
}
