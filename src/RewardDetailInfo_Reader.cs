/*
 * Lets the shared DataReaderClassEx machinery load RewardDetailInfo records from their config
 * file, keying each record by its id value.
 */
using inch.dramevo;

public class RewardDetailInfo_Reader : DataReaderClassEx<RewardDetailInfo, RewardDetailInfo_Reader>
{
    public RewardDetailInfo_Reader()
    {
    }

    protected override int getKey(RewardDetailInfo info)
    {
        return info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/RewardDetailInfo.dat";
    }
}
