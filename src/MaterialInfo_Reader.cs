/*
 * Lets the shared DataReaderClassEx machinery load MaterialInfo records from their config file,
 * keying each record by its id value.
 */
using inch.dramevo;

public class MaterialInfo_Reader : DataReaderClassEx<MaterialInfo, MaterialInfo_Reader>
{
	public MaterialInfo_Reader() 
        : base()
    {
    }

    protected override int getKey(MaterialInfo info)
    {
        return info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/MaterialInfo.dat";
    }
}
