/*
 * Lets the shared DataReaderClassEx machinery load BuildingModelInfo records from their config
 * file, keying each record by its id value.
 */
using inch.dramevo;

public class BuildingModelInfo_Reader : DataReaderClassEx<BuildingModelInfo, BuildingModelInfo_Reader>
{
    public BuildingModelInfo_Reader()
    {
    }

    protected override int getKey(BuildingModelInfo info)
    {
        return info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/BuildingModelInfo.dat";
    }
}
