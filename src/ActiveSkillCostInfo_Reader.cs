/*
 * Reader for ActiveSkillCostInfo records built on DataReaderClassEx. getLoadFileName gives the
 * base class the /Config file to load, and getKey turns each record's id into its int key.
 */
using inch.dramevo;

public class ActiveSkillCostInfo_Reader : DataReaderClassEx< inch.dramevo.ActiveSkillCostInfo, ActiveSkillCostInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/ActiveSkillCostInfo.dat";
	
	#region implemented abstract members of FileClass
    public ActiveSkillCostInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.ActiveSkillCostInfo info)
    {
		// The id value is cast to int to match the key type getKey returns.
		return (int)(info.id.GetValue());
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
