/*
 * Lets the shared DataReaderClassEx machinery load FixedDictInfo_c records from their config file,
 * keying each record by its id value.
 */
using inch.dramevo;

public class FixedDictInfo_c_Reader : DataReaderClassEx<FixedDictInfo_c, FixedDictInfo_c_Reader>
{
    public FixedDictInfo_c_Reader()
    {
    }

    protected override int getKey(FixedDictInfo_c info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/FixedDictInfo_c.dat";
    }
}
