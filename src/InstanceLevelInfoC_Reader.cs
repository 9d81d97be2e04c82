/*
 * Lets the shared DataReaderClassEx machinery load InstanceLevelInfoC records from their config
 * file, keying each record by its id value.
 */
using inch.dramevo;

public class InstanceLevelInfoC_Reader : DataReaderClassEx<InstanceLevelInfoC, InstanceLevelInfoC_Reader>
{
    public InstanceLevelInfoC_Reader()
    {
    }

    protected override int getKey(InstanceLevelInfoC info)
    {
        return info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/InstanceLevelInfoC.dat";
    }
}
