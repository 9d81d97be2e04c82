/*
 * Reader for HeroEnhanceInfo records built on DataReaderClassEx. getLoadFileName supplies the
 * /Config file path, and getKey returns each record's id as the int key it is stored under.
 */
using inch.dramevo;
public class HeroEnhanceInfo_Reader : DataReaderClassEx< inch.dramevo.HeroEnhanceInfo, HeroEnhanceInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/HeroEnhanceInfo.dat";
	
	#region implemented abstract members of FileClass
    public HeroEnhanceInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.HeroEnhanceInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{	
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
