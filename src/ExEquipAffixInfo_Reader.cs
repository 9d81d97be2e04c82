/*
 * Reader for ExEquipAffixInfo records built on DataReaderClassEx. getLoadFileName supplies the
 * /Config file path, and getKey casts each record's id to int to use as its key.
 */
using inch.dramevo;

public class ExEquipAffixInfo_Reader : DataReaderClassEx< inch.dramevo.ExEquipAffixInfo, ExEquipAffixInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/ExEquipAffixInfo.dat";
	
	#region implemented abstract members of FileClass
    public ExEquipAffixInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.ExEquipAffixInfo info)
    {
		return (int)info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
	
}
