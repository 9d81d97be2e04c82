/*
 * Reader for ConfraternityMemberCountInfo records built on DataReaderClassEx. getLoadFileName
 * supplies the /Config file that the base class loads, and getKey returns each record's id as its
 * int key.
 */
using inch.dramevo;

public class ConfraternityMemberCountInfo_Reader : DataReaderClassEx< inch.dramevo.ConfraternityMemberCountInfo, ConfraternityMemberCountInfo_Reader > {

	public const string CONF_DAT_FILE_PATH = "/Config/ConfraternityMemberCountInfo.dat";
	
	#region implemented abstract members of FileClass
    public ConfraternityMemberCountInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.ConfraternityMemberCountInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
