/*
 * Lets the shared DataReaderClassEx machinery load AchievementInfo records from their config file,
 * keying each record by its id value.
 */
using inch.dramevo;

public class AchievementInfo_Reader : DataReaderClassEx<AchievementInfo, AchievementInfo_Reader>
{
    public AchievementInfo_Reader()
    {
    }

    protected override int getKey(AchievementInfo info)
    {
        return info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/AchievementInfo.dat";
    }
}
