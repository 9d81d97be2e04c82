/*
 * Lets the shared DataReaderClassEx machinery load CommodityInfoC records from their config file,
 * keying each record by its id value.
 */
using inch.dramevo;

public class CommodityInfoC_Reader : DataReaderClassEx<CommodityInfoC, CommodityInfoC_Reader>
{
	public CommodityInfoC_Reader() 
        : base()
    {
    }

    protected override int getKey(CommodityInfoC info)
    {
        return info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/CommodityInfoC.dat";
    }
}
