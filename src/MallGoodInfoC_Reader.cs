/*
 * Lets the shared DataReaderClassEx machinery load MallGoodInfoC records from their config file,
 * keying each record by its id value.
 */
using inch.dramevo;

public class MallGoodInfoC_Reader : DataReaderClassEx<MallGoodInfoC, MallGoodInfoC_Reader>
{
    public MallGoodInfoC_Reader()
    {
    }

    protected override int getKey(MallGoodInfoC info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/MallGoodInfoC.dat";
    }
}
