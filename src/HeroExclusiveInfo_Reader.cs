using inch.dramevo;

/// <summary>
/// Reader for hero exclusive rows, keyed by each row's id as loaded from HeroExclusiveInfo.dat.
/// </summary>
public class HeroExclusiveInfo_Reader : DataReaderClassEx< inch.dramevo.HeroExclusiveInfo, HeroExclusiveInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/HeroExclusiveInfo.dat";
	
	#region implemented abstract members of FileClass
    public HeroExclusiveInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.HeroExclusiveInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
