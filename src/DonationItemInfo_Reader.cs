/*
 * Reader for DonationItemInfo records built on DataReaderClassEx. getLoadFileName supplies the
 * /Config file path, and getKey casts each record's id to int to serve as its key.
 */
using inch.dramevo;

public class DonationItemInfo_Reader : DataReaderClassEx< inch.dramevo.DonationItemInfo, DonationItemInfo_Reader > {

	public const string CONF_DAT_FILE_PATH = "/Config/DonationItemInfo.dat";
	
	#region implemented abstract members of FileClass
    public DonationItemInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.DonationItemInfo info)
    {
		return (int)info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
