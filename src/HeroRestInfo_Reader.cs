using inch.dramevo;

/// <summary>
/// Reader for hero rest rows, keyed by each row's id as loaded from HeroRestInfo.dat.
/// </summary>
public class HeroRestInfo_Reader : DataReaderClassEx< inch.dramevo.HeroRestInfo, HeroRestInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/HeroRestInfo.dat";
	
	#region implemented abstract members of FileClass
    public HeroRestInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.HeroRestInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
