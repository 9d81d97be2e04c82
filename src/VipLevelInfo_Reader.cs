using inch.dramevo;

public class VipLevelInfo_Reader : DataReaderClassEx<vipLevelInfo, VipLevelInfo_Reader>
{
    public VipLevelInfo_Reader()
    {
    }

    /// <summary>
    /// Each row is keyed by its id value cast to int.
    /// </summary>
    protected override int getKey(vipLevelInfo info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/VipLevelInfo.dat";
    }
}
