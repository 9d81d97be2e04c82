/*
 * Lets the shared DataReaderClassEx machinery load InstanceUnitInfo records from their config
 * file, keying each record by its id value.
 */
using inch.dramevo;

public class InstanceUnitInfo_Reader : DataReaderClassEx<InstanceUnitInfo, InstanceUnitInfo_Reader>
{
    public InstanceUnitInfo_Reader()
    {
    }

    protected override int getKey(InstanceUnitInfo info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/InstanceUnitInfo.dat";
    }
}
