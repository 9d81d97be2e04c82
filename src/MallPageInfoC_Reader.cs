/*
 * Lets the shared DataReaderClassEx machinery load MallPageInfoC records from their config file,
 * keying each record by its id value.
 */
using inch.dramevo;

public class MallPageInfoC_Reader : DataReaderClassEx<MallPageInfoC, MallPageInfoC_Reader>
{
    public MallPageInfoC_Reader()
    {
    }

    protected override int getKey(MallPageInfoC info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/MallPageInfoC.dat";
    }
}
