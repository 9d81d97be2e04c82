/*
 * Lets the shared DataReaderClassEx machinery load ArenaParamInfo records from their config file,
 * keying each record by its id value.
 */
using inch.dramevo;

public class ArenaParamInfo_Reader : DataReaderClassEx<ArenaParamInfo, ArenaParamInfo_Reader>
{
    public ArenaParamInfo_Reader()
    {
    }

    protected override int getKey(ArenaParamInfo info)
    {
        return info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/ArenaParamInfo.dat";
    }
}
