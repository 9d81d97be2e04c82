using inch.dramevo;

/// <summary>
/// Reader for hero generation rows; its itemID gives the exclusive equipment skill for each base
/// hero.
/// </summary>
public class HeroGenerateInfo_Reader : DataReaderClassEx< inch.dramevo.HeroGenerateInfo, HeroGenerateInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/HeroGenerateInfo.dat";
	
	#region implemented abstract members of FileClass
    public HeroGenerateInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.HeroGenerateInfo info)
    {
		return (int)info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
        return CONF_DAT_FILE_PATH;
	}

	#endregion

}
