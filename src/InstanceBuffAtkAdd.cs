/// <summary>
/// Gives the skill library's first buff, at level 1, to each living unit on the caster's side that
/// the team lookup returns for the ground and sky layers, after removing DefenceFlag units. Before
/// queueing each AddBuff, it sets the BUFF_VALUE parameter to 1 on the unit's buff controller for
/// that buff ID. The library must list at least one buff, because index 0 is read directly.
/// </summary>
public class InstanceBuffAtkAdd : SkillScript {
    public static string BUFF_VALUE = "InstanceBuffAtk_buff_value";

    public override void Cast(SkillContext context) {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        inch.dramevo.SkillInfoC skillInfo = context.skillInfo;
        inch.dramevo.SkillLibInfoC libInfo = DataReaderClassEx<inch.dramevo.SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());
        inch.dramevo.BuffInfoC deBuff = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue());
        System.Collections.Generic.List<CanPlacedUnit> units = TelvaTorLib.getTeamUnits(caster.sideType, new GLayerType_Enum[] {GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky});
        TelvaTorLib.removeUnitByType(ref units, new inch.dramevo.UnitsType_Enum[] {inch.dramevo.UnitsType_Enum.UnitsType_DefenceFlag});
        foreach (CanPlacedUnit u in units) {
            if (u.healthState == HealthStateEnum.HealthState_Alive && u.sideType == caster.sideType) {
                u.GetBuffController().SetParamter(deBuff.id.GetValue(), BUFF_VALUE, 1);
                pack.PushTask(new AddBuff(0, caster, u, deBuff, 1));
            }
        }
    }
}
