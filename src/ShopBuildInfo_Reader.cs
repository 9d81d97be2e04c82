/*
 * Reader for ShopBuildInfo records on DataReaderClassEx. getLoadFileName hands the base class the
 * /Config file path, and getKey casts each record's id to int as its key.
 */
using inch.dramevo;

public class ShopBuildInfo_Reader : DataReaderClassEx< inch.dramevo.ShopBuildInfo, ShopBuildInfo_Reader > {

	public const string CONF_DAT_FILE_PATH = "/Config/ShopBuildInfo.dat";
	
	#region implemented abstract members of FileClass
    public ShopBuildInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.ShopBuildInfo info)
    {
		return (int)info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
