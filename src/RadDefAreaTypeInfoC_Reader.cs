/*
 * Lets the shared DataReaderClassEx machinery load RadDefAreaTypeInfoC records from their config
 * file, keying each record by its id value.
 */
using inch.dramevo;

public class RadDefAreaTypeInfoC_Reader : DataReaderClassEx<RadDefAreaTypeInfoC, RadDefAreaTypeInfoC_Reader>
{
    public RadDefAreaTypeInfoC_Reader()
    {
    }
    protected override int getKey(RadDefAreaTypeInfoC info)
    {
        return info.id.GetValue();
    }
    
    public override string getLoadFileName()
    {
        return "/Config/RadDefAreaTypeInfoC.dat";
    }
}
