using inch.dramevo;
using UnityEngine;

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
	/// Ignores the given name and loads from the activity data path, as a file URL on Android,
	/// where LoadDat reads through WWW, and as a file path elsewhere.
	/// </summary>
	public override void LoadDataFile(string fileName)
    {
		string pathName = (Application.platform == RuntimePlatform.Android ? "file://" : string.Empty) + JokerConfig.ActivityDataControl.datFilePath;
        LoadDat(pathName);
    }

    public override string getLoadFileName()
    {
        return "/Config/ActivityInfo.dat";
    }
}
