/*
 * Lets the shared DataReaderClassEx machinery load EquipExpInfo records from their config file,
 * keying each record by its id value.
 */
using inch.dramevo;

public class EquipExpInfo_Reader : DataReaderClassEx<EquipExpInfo, EquipExpInfo_Reader>
{
	public EquipExpInfo_Reader() 
        : base()
    {
    }

    protected override int getKey(EquipExpInfo info)
    {
        return info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/EquipExpInfo.dat";
    }
}
