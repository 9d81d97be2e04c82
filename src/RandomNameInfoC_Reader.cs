/*
 * Lets the shared DataReaderClassEx machinery load RandomNameInfoC records from their config file,
 * keying each record by its id value.
 */
using inch.dramevo;

public class RandomNameInfoC_Reader  : DataReaderClassEx<RandomNameInfoC, RandomNameInfoC_Reader>
{
    public RandomNameInfoC_Reader()
    {
    }

    protected override int getKey(RandomNameInfoC info)
    {
        return (int) info.id.GetValue();
    }
	
	public override string getLoadFileName()
    {
        return "/Config/RandomNameInfoC.dat";
    }
}
