/*
 * Reader for ExclusiveEquipSkillCostInfo records built on DataReaderClassEx. getLoadFileName gives
 * the base class the /Config file to load, and getKey returns each record's id as the int key it
 * is stored under.
 */
using inch.dramevo;

public class ExclusiveEquipSkillCostInfo_Reader : DataReaderClassEx< inch.dramevo.ExclusiveEquipSkillCostInfo, ExclusiveEquipSkillCostInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/ExclusiveEquipSkillCostInfo.dat";
	
	#region implemented abstract members of FileClass
    public ExclusiveEquipSkillCostInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.ExclusiveEquipSkillCostInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
