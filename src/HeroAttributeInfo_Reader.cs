/*
 * Reader for HeroAttributeInfo records built on DataReaderClassEx. getLoadFileName gives the base
 * class the /Config file to load, and getKey returns each record's id as its int key.
 */
using inch.dramevo;

public class HeroAttributeInfo_Reader : DataReaderClassEx< inch.dramevo.HeroAttributeInfo, HeroAttributeInfo_Reader > {

	public const string CONF_DAT_FILE_PATH = "/Config/HeroAttributeInfo.dat";
	
	#region implemented abstract members of FileClass

    public HeroAttributeInfo_Reader()
        : base()
	{

	}

    protected override int getKey(inch.dramevo.HeroAttributeInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
