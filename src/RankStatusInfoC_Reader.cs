/*
 * Lets the shared DataReaderClassEx machinery load RankStatusInfoC records from their config file,
 * keying each record by its id value.
 */
using inch.dramevo;

public class RankStatusInfoC_Reader : DataReaderClassEx<RankStatusInfoC, RankStatusInfoC_Reader>
{
    public RankStatusInfoC_Reader()
    {
    }

    protected override int getKey(RankStatusInfoC info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/RankStatusInfoC.dat";
    }
}
