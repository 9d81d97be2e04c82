/*
 * Reader for UnitConsumeInfoC records built on DataReaderClassEx. getLoadFileName gives the base
 * class the /Config file to load, and getKey returns each record's id as its int key.
 */
using inch.dramevo;

public class UnitConsumeInfoC_Reader : DataReaderClassEx< inch.dramevo.UnitConsumeInfoC, UnitConsumeInfoC_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/UnitConsumeInfoC.dat";
	
	#region implemented abstract members of FileClass
    public UnitConsumeInfoC_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.UnitConsumeInfoC info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
