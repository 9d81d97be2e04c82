using inch.dramevo;

/// <summary>
/// Reader for ConfraternityIconInfo records on DataReaderClassEx. getLoadFileName hands the base
/// class the /Config file path, and getKey returns each record's id as its int key.
/// </summary>
public class ConfraternityIconInfo_Reader : DataReaderClassEx< inch.dramevo.ConfraternityIconInfo, ConfraternityIconInfo_Reader > {

	public const string CONF_DAT_FILE_PATH = "/Config/ConfraternityIconInfo.dat";
	
	#region implemented abstract members of FileClass
    public ConfraternityIconInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.ConfraternityIconInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
