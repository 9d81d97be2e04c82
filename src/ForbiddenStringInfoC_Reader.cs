/*
 * Lets the shared DataReaderClassEx machinery load ForbiddenStringInfoC records from their config
 * file, keying each record by its id value.
 */
using inch.dramevo;

public class ForbiddenStringInfoC_Reader : DataReaderClassEx<ForbiddenStringInfoC, ForbiddenStringInfoC_Reader>
{
    public ForbiddenStringInfoC_Reader()
    {
    }

    protected override int getKey(ForbiddenStringInfoC info)
    {
        return info.id.GetValue();
    }
	
	public override string getLoadFileName()
    {
        return "/Config/ForbiddenStringInfoC.dat";
    }
}
