/*
 * Lets the shared DataReaderClassEx machinery load RadDefAreaInfoC records from their config file,
 * keying each record by its id value.
 */
using inch.dramevo;

public class RadDefAreaInfoC_Reader : DataReaderClassEx<RadDefAreaInfoC, RadDefAreaInfoC_Reader>
{
    public RadDefAreaInfoC_Reader()
    {
    }

    protected override int getKey(RadDefAreaInfoC info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/RadDefAreaInfoC.dat";
    }
}
