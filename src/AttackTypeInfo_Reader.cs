/*
 * Reader for AttackTypeInfo records on DataReaderClassEx. getLoadFileName supplies the /Config
 * file path, and getKey returns each record's id as its int key.
 */
using inch.dramevo;

public class AttackTypeInfo_Reader : DataReaderClassEx< inch.dramevo.AttackTypeInfo, AttackTypeInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/AttackTypeInfo.dat";
	
	#region implemented abstract members of FileClass
    public AttackTypeInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.AttackTypeInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
	
}
