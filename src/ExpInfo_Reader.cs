/*
 * Reader for ExpInfo records on DataReaderClassEx. It names the /Config data file to load and
 * returns each record's id as its int key.
 */
using inch.dramevo;

public class ExpInfo_Reader : DataReaderClassEx< inch.dramevo.ExpInfo, ExpInfo_Reader > {

	public const string CONF_DAT_FILE_PATH = "/Config/ExpInfo.dat";
	
	#region implemented abstract members of FileClass
    public ExpInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.ExpInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
