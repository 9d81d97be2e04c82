/*
 * Reader for EquipUpgradeInfo records built on DataReaderClassEx. getLoadFileName gives the base
 * class the /Config file to load, and getKey returns each record's id as its int key.
 */
using inch.dramevo;

public class EquipUpgradeInfo_Reader : DataReaderClassEx< inch.dramevo.EquipUpgradeInfo, EquipUpgradeInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/EquipUpgradeInfo.dat";
	
	#region implemented abstract members of FileClass
    public EquipUpgradeInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.EquipUpgradeInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
