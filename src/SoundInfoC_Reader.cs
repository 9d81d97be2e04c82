/*
 * Reader for SoundInfoC records on DataReaderClassEx. It names the /Config data file to load, and
 * getKey returns each record's id as its int key.
 */
using inch.dramevo;

public class SoundInfoC_Reader : DataReaderClassEx< inch.dramevo.SoundInfoC, SoundInfoC_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/SoundInfoC.dat";
	
	#region implemented abstract members of FileClass
    public SoundInfoC_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.SoundInfoC info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
