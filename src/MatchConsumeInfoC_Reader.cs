/*
 * Lets the shared DataReaderClassEx machinery load MatchConsumeInfoC records from their config
 * file, keying each record by its id value.
 */
using inch.dramevo;

public class MatchConsumeInfoC_Reader : DataReaderClassEx<MatchConsumeInfoC, MatchConsumeInfoC_Reader>
{
    public MatchConsumeInfoC_Reader()
    {
    }
    protected override int getKey(MatchConsumeInfoC info)
    {
        return info.id.GetValue();
    }
	
	public override string getLoadFileName()
    {
        return "/Config/MatchConsumeInfoC.dat";
    }
}
