/*
 * Reader for UnitExpressionC records built on DataReaderClassEx. getLoadFileName gives the base
 * class the /Config file to load, and getKey returns each record's id as its int key.
 */
using inch.dramevo;
public class UnitExpressionC_Reader : DataReaderClassEx< inch.dramevo.UnitExpressionC, UnitExpressionC_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/UnitExpressionC.dat";
	
	#region implemented abstract members of FileClass
    public UnitExpressionC_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.UnitExpressionC info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{	
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
