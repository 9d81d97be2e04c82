/*
 * Lets the shared DataReaderClassEx machinery load CurrencyInfo records from their config file,
 * keying each record by its id value.
 */
using inch.dramevo;

public class CurrencyInfo_Reader : DataReaderClassEx<CurrencyInfo, CurrencyInfo_Reader>
{
	public CurrencyInfo_Reader() 
        : base()
    {
    }

    protected override int getKey(CurrencyInfo info)
    {
        return info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/CurrencyInfo.dat";
    }
}
