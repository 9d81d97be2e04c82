/*
 * Reader for ExclusiveEquipSkillInfo records built on DataReaderClassEx. getLoadFileName names the
 * /Config file to load, and getKey casts each record's id to int to serve as its key.
 */
using inch.dramevo;

public class ExclusiveEquipSkillInfo_Reader : DataReaderClassEx< inch.dramevo.ExclusiveEquipSkillInfo, ExclusiveEquipSkillInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/ExclusiveEquipSkillInfo.dat";
	
	#region implemented abstract members of FileClass
    public ExclusiveEquipSkillInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.ExclusiveEquipSkillInfo info)
    {
		return (int)info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
