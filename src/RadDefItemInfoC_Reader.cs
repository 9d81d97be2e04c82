/*
 * Lets the shared DataReaderClassEx machinery load RadDefItemInfoC records from their config file,
 * keying each record by its id value.
 */
using inch.dramevo;

public class RadDefItemInfoC_Reader : DataReaderClassEx<RadDefItemInfoC, RadDefItemInfoC_Reader>
{
    public RadDefItemInfoC_Reader()
    {
    }

    protected override int getKey(RadDefItemInfoC info)
    {
        return info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/RadDefItemInfoC.dat";
    }
}
