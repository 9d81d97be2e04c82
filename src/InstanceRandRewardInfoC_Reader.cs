/*
 * Lets the shared DataReaderClassEx machinery load InstanceRandRewardInfoC records from their
 * config file, keying each record by its id value.
 */
using inch.dramevo;

public class InstanceRandRewardInfoC_Reader : DataReaderClassEx<InstanceRandRewardInfoC, InstanceRandRewardInfoC_Reader>
{
    public InstanceRandRewardInfoC_Reader()
    {
    }

    protected override int getKey(InstanceRandRewardInfoC info)
    {
        return info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/InstanceRandRewardInfoC.dat";
    }
}
