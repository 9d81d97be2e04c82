/*
 * Lets the shared DataReaderClassEx machinery load RewardItemC records from their config file,
 * keyed by id.
 */
using inch.dramevo;

public class RewardItemC_Reader : DataReaderClassEx<RewardItemC, RewardItemC_Reader>
{
    public RewardItemC_Reader()
    {
    }

    protected override int getKey(RewardItemC info)
    {
        return info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/RewardItemC.dat";
    }
}
