/*
 * Reader for AffixInfo records on DataReaderClassEx. It names the /Config data file to load and
 * uses each record's id as its int key.
 */
using inch.dramevo;

public class AffixInfo_Reader : DataReaderClassEx< inch.dramevo.AffixInfo, AffixInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/AffixInfo.dat";
	
	#region implemented abstract members of FileClass
    public AffixInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.AffixInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
