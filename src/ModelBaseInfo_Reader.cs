/*
 * Lets the shared DataReaderClassEx machinery load ModelBaseInfo records from their config file,
 * keying each record by its id value.
 */
using inch.dramevo;

public class ModelBaseInfo_Reader : DataReaderClassEx<ModelBaseInfo, ModelBaseInfo_Reader>
{
    public ModelBaseInfo_Reader()
    {
    }

    protected override int getKey(ModelBaseInfo info)
    {
        return info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/ModelBaseInfo.dat";
    }
}
