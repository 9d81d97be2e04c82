using inch.dramevo;

/// <summary>
/// Reader for PRIBaseInfo rows, keyed by each row's id as loaded from PRIBaseInfo.dat.
/// </summary>
public class PRIBaseInfo_Reader : DataReaderClassEx< inch.dramevo.PRIBaseInfo, PRIBaseInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/PRIBaseInfo.dat";
	
	#region implemented abstract members of FileClass
    public PRIBaseInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.PRIBaseInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
