/*
 * Reader for DonationBuildInfo records built on DataReaderClassEx. getLoadFileName hands the base
 * class the /Config file path, and getKey returns each record's id as its int key.
 */
using inch.dramevo;

public class DonationBuildInfo_Reader : DataReaderClassEx< inch.dramevo.DonationBuildInfo, DonationBuildInfo_Reader > {

	public const string CONF_DAT_FILE_PATH = "/Config/DonationBuildInfo.dat";
	
	#region implemented abstract members of FileClass
    public DonationBuildInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.DonationBuildInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
