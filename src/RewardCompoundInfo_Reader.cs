/*
 * Lets the shared DataReaderClassEx machinery load RewardCompoundInfo records from their config
 * file, keying each record by its id value.
 */
using inch.dramevo;

public class RewardCompoundInfo_Reader : DataReaderClassEx<RewardCompoundInfo, RewardCompoundInfo_Reader>
{
    public RewardCompoundInfo_Reader()
    {
    }

    protected override int getKey(RewardCompoundInfo info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/RewardCompoundInfo.dat";
    }
}
