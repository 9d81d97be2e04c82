/*
 * Reader for UnitBaseInfo records keyed by id, with helpers that classify units. testIsTrap checks
 * a type against five trap types, GetDefType sorts a type into tower, trap or other unit, and two
 * accessors return a record's headIcon and its defenceType as DefenceTypeEnum.
 */
using inch.dramevo;

public class UnitBaseInfo_Reader : DataReaderClassEx< inch.dramevo.UnitBaseInfo, UnitBaseInfo_Reader > {

	public const string CONF_DAT_FILE_PATH = "/Config/UnitBaseInfo.dat";

    /// <summary>
    /// Coarse categories returned by GetDefType; any type not listed there as a tower or a trap
    /// falls into Unit.
    /// </summary>
    public enum DefUnitType {
        Tower = 0,
        Trap,
        Unit,
    }

	#region implemented abstract members of FileClass
    public UnitBaseInfo_Reader()
        : base()
	{
        
	}

    protected override int getKey(inch.dramevo.UnitBaseInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion

	/// <summary>
	/// Looks up the record, casts its unitType to UnitsType_Enum and passes it to the enum
	/// overload.
	/// </summary>
	public bool	testIsTrap(ushort unitIndex)
	{
		inch.dramevo.UnitBaseInfo info = getInfo(unitIndex);
        bool ret = testIsTrap((inch.dramevo.UnitsType_Enum)info.unitType.GetValue());
		return ret;
	}

    /// <summary>
    /// These five trap types are the same ones GetDefType maps to Trap, so the two lists must
    /// change together for the two methods to keep agreeing.
    /// </summary>
    public bool testIsTrap(inch.dramevo.UnitsType_Enum unitType) {
        bool ret = false;
        ret = (unitType == UnitsType_Enum.UnitsType_AcidTrap || unitType == UnitsType_Enum.UnitsType_ElectricityTrap)
            || (unitType == UnitsType_Enum.UnitsType_MineTrap || unitType == UnitsType_Enum.UnitsType_ShockTrap)
            || (unitType == UnitsType_Enum.UnitsType_TrackTrap);

        return ret;
    }
    public uint GetHeadIconID(int id)
     {
         inch.dramevo.UnitBaseInfo info = getInfo(id);
         return info.headIcon.GetValue();
     }

     public inch.dramevo.DefenceTypeEnum GetUnitTypeById(int id)
     {
         inch.dramevo.UnitBaseInfo info = getInfo(id);
         // The stored byte is cast straight to DefenceTypeEnum with no range check.
         byte tempType = info.defenceType.GetValue();
         DefenceTypeEnum ret = (DefenceTypeEnum)tempType;
         return ret;
     }

     /// <summary>
     /// Static and independent of the loaded data. Wall and BlockTree are grouped with the towers,
     /// and every type not named in a case returns Unit.
     /// </summary>
     public static UnitBaseInfo_Reader.DefUnitType GetDefType(UnitsType_Enum uType) {
         switch (uType) {
             case UnitsType_Enum.UnitsType_Wall:
             case UnitsType_Enum.UnitsType_CrossbowTower:
             case UnitsType_Enum.UnitsType_AirTower:
             case UnitsType_Enum.UnitsType_SniperTower:
             case UnitsType_Enum.UnitsType_AtomTower:
             case UnitsType_Enum.UnitsType_BlockTree:
                 return DefUnitType.Tower;
             case UnitsType_Enum.UnitsType_MineTrap:
             case UnitsType_Enum.UnitsType_ShockTrap:
             case UnitsType_Enum.UnitsType_TrackTrap:
             case UnitsType_Enum.UnitsType_AcidTrap:
             case UnitsType_Enum.UnitsType_ElectricityTrap:
                 return DefUnitType.Trap;
             default:
                 return DefUnitType.Unit;
         }
     }
}
