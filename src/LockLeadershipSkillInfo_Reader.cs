using inch.dramevo;

/// <summary>
/// Reader for locked leadership skill rows, keyed by each row's id as loaded from
/// LockLeadershipSkillInfo.dat.
/// </summary>
public class LockLeadershipSkillInfo_Reader : DataReaderClassEx< inch.dramevo.LockLeadershipSkillInfo, LockLeadershipSkillInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/LockLeadershipSkillInfo.dat";
	
	#region implemented abstract members of FileClass
    public LockLeadershipSkillInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.LockLeadershipSkillInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
