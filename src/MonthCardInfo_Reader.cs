/*
 * Lets the shared DataReaderClassEx machinery load MonthCardInfo records from their config file,
 * keying each record by its id value.
 */
using inch.dramevo;

public class MonthCardInfo_Reader : DataReaderClassEx<MonthCardInfo, MonthCardInfo_Reader>
{
	public MonthCardInfo_Reader() 
        : base()
    {
    }

    protected override int getKey(MonthCardInfo info)
    {
        return info.id.GetValue();
    }
	
	public override string getLoadFileName()
    {
        return "/Config/MonthCardInfo.dat";
    }
}
