using inch.dramevo;

public class VipRewardInfo_Reader : DataReaderClassEx<vipRewardInfo, VipRewardInfo_Reader>
{
    public VipRewardInfo_Reader()
    {
    }

    /// <summary>
    /// Each row is keyed by its id value cast to int.
    /// </summary>
    protected override int getKey(vipRewardInfo info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/VipRewardInfo.dat";
    }
}
