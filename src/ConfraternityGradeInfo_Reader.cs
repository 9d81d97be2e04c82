/*
 * Reader for ConfraternityGradeInfo records built on DataReaderClassEx. getLoadFileName gives the
 * base class the /Config file to load, and getKey returns each record's id as the int key it is
 * stored under.
 */
using inch.dramevo;

public class ConfraternityGradeInfo_Reader : DataReaderClassEx< inch.dramevo.ConfraternityGradeInfo, ConfraternityGradeInfo_Reader > {

	public const string CONF_DAT_FILE_PATH = "/Config/ConfraternityGradeInfo.dat";

	public const byte OWNER_GRADER = 4;
	
	#region implemented abstract members of FileClass
    public ConfraternityGradeInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.ConfraternityGradeInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
