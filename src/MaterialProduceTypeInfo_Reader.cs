/*
 * Lets the shared DataReaderClassEx machinery load MaterialProduceTypeInfo records from their
 * config file, keying each record by its id value.
 */
using inch.dramevo;

public class MaterialProduceTypeInfo_Reader : DataReaderClassEx<MaterialProduceTypeInfo, MaterialProduceTypeInfo_Reader>
{
	public MaterialProduceTypeInfo_Reader() 
        : base()
    {
    }

    protected override int getKey(MaterialProduceTypeInfo info)
    {
        return info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/MaterialProduceTypeInfo.dat";
    }
}
