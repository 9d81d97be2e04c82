/*
 * Reader for ConfraternitySecretRuinsInfo records built on DataReaderClassEx. getLoadFileName
 * gives the base class the /Config file to load, and getKey returns each record's id as its int
 * key.
 */
using inch.dramevo;

public class ConfraternitySecretRuinsInfo_Reader : DataReaderClassEx< inch.dramevo.ConfraternitySecretRuinsInfo, ConfraternitySecretRuinsInfo_Reader > {

	public const string CONF_DAT_FILE_PATH = "/Config/ConfraternitySecretRuinsInfo.dat";
	
	#region implemented abstract members of FileClass
    public ConfraternitySecretRuinsInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.ConfraternitySecretRuinsInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
