/*
 * Lets the shared DataReaderClassEx machinery load InstanceDefInfo records from their config file,
 * keying each record by its id value.
 */
using inch.dramevo;

public class InstanceDefInfo_Reader : DataReaderClassEx<InstanceDefInfo, InstanceDefInfo_Reader>
{
    public InstanceDefInfo_Reader()
    {
    }

    protected override int getKey(InstanceDefInfo info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/InstanceDefInfo.dat";
    }
}
