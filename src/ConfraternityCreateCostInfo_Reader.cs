/*
 * Reader for ConfraternityCreateCostInfo records built on DataReaderClassEx. getLoadFileName
 * supplies the /Config file that the base class loads, and getKey returns each record's id as its
 * int key.
 */
using inch.dramevo;

public class ConfraternityCreateCostInfo_Reader : DataReaderClassEx< inch.dramevo.ConfraternityCreateCostInfo, ConfraternityCreateCostInfo_Reader > {

	public const string CONF_DAT_FILE_PATH = "/Config/ConfraternityCreateCostInfo.dat";
	
	#region implemented abstract members of FileClass
    public ConfraternityCreateCostInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.ConfraternityCreateCostInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
