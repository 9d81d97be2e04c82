/*
 * Lets the shared DataReaderClassEx machinery load MallRadomInfoC records from their config file,
 * keying each record by its id value.
 */
using inch.dramevo;

public class MallRadomInfoC_Reader : DataReaderClassEx<MallRadomInfoC, MallRadomInfoC_Reader>
{
    public MallRadomInfoC_Reader()
    {
    }

    protected override int getKey(MallRadomInfoC info)
    {
        return (int)info.id.GetValue();
    }
	
	public override string getLoadFileName()
    {
        return "/Config/MallRadomInfoC.dat";
    }
}
