/*
 * Reader for ConfraternityAuthorityInfo records keyed by id. It adds a check of whether the record
 * for a grade grants every access in a requested list.
 */
using inch.dramevo;


public class ConfraternityAuthorityInfo_Reader : DataReaderClassEx< inch.dramevo.ConfraternityAuthorityInfo, ConfraternityAuthorityInfo_Reader > {

	public const string CONF_DAT_FILE_PATH = "/Config/ConfraternityAuthorityInfo.dat";
	
	#region implemented abstract members of FileClass

    public ConfraternityAuthorityInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.ConfraternityAuthorityInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion

    /// <summary>
    /// Builds one bit mask from the record's authority ids and one from the requested accesses,
    /// each masked with 0x1F so shifts stay within 0..31. It passes only when every requested bit
    /// is also in the authority mask, so an empty accessList always passes. Example: authority ids
    /// 1 and 3 give 0b1010, a request for 3 gives 0b1000, and 0b1000 &amp; 0b1010 keeps 0b1000, so
    /// it passes.
    /// </summary>
    public bool TestAuthority(int gradation, params inch.dramevo.ConfraternityAccess[] accessList)
    {
        inch.dramevo.ConfraternityAuthorityInfo authorInfo = getInfo(gradation);

        int authority = 0;
        foreach(inch.dramevo.BYTE powerID in authorInfo.authority) {
            authority = authority | (1<<(powerID.GetValue()&0x1F)); // 设置对应位为1
        }
        int powerStack = 0;
        foreach (inch.dramevo.ConfraternityAccess access in accessList) {
            powerStack = powerStack | (1 << ((byte)access & 0x1F));
        }

        return powerStack == (powerStack & authority);
    }


}
