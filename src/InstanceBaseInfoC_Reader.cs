/*
 * Loads InstanceBaseInfoC records keyed by id and turns an instance's completion condition into
 * readable goal text.
 */
using inch.dramevo;

public class InstanceBaseInfoC_Reader : DataReaderClassEx<InstanceBaseInfoC, InstanceBaseInfoC_Reader>
{
    public InstanceBaseInfoC_Reader()
    {
    }

    protected override int getKey(InstanceBaseInfoC info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/InstanceBaseInfoC.dat";
    }
    /// <summary>
    /// Follows the first completion-condition parameter to its unit id, then to that unit's name id
    /// in UnitBaseInfo, then to the Unit_Text string; the condition must have at least one
    /// parameter.
    /// </summary>
    public string GetInstanceGoal(inch.dramevo.InstanceBaseInfoC info)
    {
        CompConditionParam compConditonParam = info.CompleteCondition.conditonParams[0];
        ushort unitBaseInfoID = compConditonParam.conditonParamUnit.GetValue();
        uint unitTextId = GetUnitBaseInfoNameByID(unitBaseInfoID);
        string str = GetStringUnitTextByID(unitTextId);
        return str;
    }

    public uint GetUnitBaseInfoNameByID(int id)
    {
        UnitBaseInfo_Reader ubir = UnitBaseInfo_Reader.getInstance();
        UnitBaseInfo ubi = ubir.getInfo(id);
        uint nameId = ubi.name.GetValue();
        return nameId;
    }

    /// <summary>
    /// The uint text id is cast to int for the UI string lookup.
    /// </summary>
    public string GetStringUnitTextByID(uint id)
    {
        string str = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Unit_Text, (int)id);
        return str;
    }
}
