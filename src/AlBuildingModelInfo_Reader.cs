/*
 * Lets the shared DataReaderClassEx machinery load AlBuildingModelInfo records from their config
 * file, keying each record by its id value.
 */
using inch.dramevo;

public class AlBuildingModelInfo_Reader : DataReaderClassEx<AlBuildingModelInfo, AlBuildingModelInfo_Reader>
{
	public AlBuildingModelInfo_Reader() 
    {
    }

    protected override int getKey(AlBuildingModelInfo info)
    {
        return info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/AlBuildingModelInfo.dat";
    }
}
