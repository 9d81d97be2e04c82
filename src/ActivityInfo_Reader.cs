using inch.dramevo;

public class ActivityInfo_Reader : DataReaderClassEx<ActivityInfo, ActivityInfo_Reader>
{
    public ActivityInfo_Reader()
    {
    }

    protected override int getKey(ActivityInfo info)
    {
        return info.id.GetValue();
    }
	
	
	/// <summary>
	/// Ignores the given name and loads from the activity data path as a file URL.
	/// </summary>
	public override void LoadDataFile(string fileName)
    {
		string pathName = "file://" + JokerConfig.ActivityDataControl.datFilePath;
        LoadDat(pathName);
    }

    public override string getLoadFileName()
    {
        return "/Config/ActivityInfo.dat";
    }
}
