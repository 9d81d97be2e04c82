/*
 * Lets the shared DataReaderClassEx machinery load RadDefAreaEleInfoC records from their config
 * file, keying each record by its id value.
 */
using inch.dramevo;

public class RadDefAreaEleInfoC_Reader : DataReaderClassEx<RadDefAreaEleInfoC, RadDefAreaEleInfoC_Reader>
{
	public RadDefAreaEleInfoC_Reader() 
        : base()
    {
    }

    protected override int getKey(RadDefAreaEleInfoC info)
    {
        return info.id.GetValue();
    }   
	
	public override string getLoadFileName()
    {
        return "/Config/RadDefAreaEleInfoC.dat";
    }
}
