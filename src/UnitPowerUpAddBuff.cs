/// <summary>
/// When it acts, picks the nearest teammate on the ground or sky layer that is neither a hero nor a
/// boss and whose defence type is neither 7 nor 8. It then queues onto that teammate the buff named
/// by the first parameter of the first effect in this buff's library entry, and shows an effect on
/// the target. If no teammate qualifies or the buff id is unknown, nothing is added; removal does
/// nothing.
/// </summary>
public class UnitPowerUpAddBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

        System.Collections.Generic.List<CanPlacedUnit> team = TelvaTorLib.getTeamUnits(self.sideType, new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky });
        System.Collections.Generic.List<CanPlacedUnit> availableTargets =new System.Collections.Generic.List<CanPlacedUnit>();

        foreach (CanPlacedUnit t in team)
        {
            if (t.unitAttribute.unitsType != inch.dramevo.UnitsType_Enum.UnitsType_Hero &&
                t.unitAttribute.unitsType != inch.dramevo.UnitsType_Enum.UnitsType_Boss &&
                t.unitAttribute.DefenceType != 7 && //7 is tower

                t.unitAttribute.DefenceType != 8)
            {
                availableTargets.Add(t);
            }
        }

        if (availableTargets.Count > 0)
        {
            CanPlacedUnit target = AI.AIFunctions.getNearestUnit(self, availableTargets);

            inch.dramevo.BuffLibInfoC buffLibInfo = DataReaderClassEx<inch.dramevo.BuffLibInfoC,
            BuffLibInfoC_Reader>.getInstance().getInfo(buffStatus.LibID);
            // The buff to hand on is not in a skill buff list; its id is read from the first
            // parameter of this buff's first library effect.
            int buffId = (int)buffLibInfo.EffectList[0].EffectParamList[0].Param.GetValue();
            inch.dramevo.BuffInfoC buffInfo = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(buffId);

            if (buffInfo == null)
                return;
                                   
            playEffectUp(self);
            playEffectDown(target);
                       
            // The holder of this buff, not the chosen teammate, becomes the caster of the new
            // buff.
            pack.PushTask(new AddBuff(0, self, target, buffInfo, 1));
        }
        else
            return;
    }

    private void playEffectUp(CanPlacedUnit unit)
    {
    }

    private void playEffectDown(CanPlacedUnit unit)
    {
        Harmonic.Spawner efx = new Harmonic.Spawner("Efx/PropertyEquipment/Excitation");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(efx, efx.GetActualObject());

        handler.Show(0, unit.getPerformer().getPosition(), UnityEngine.Vector3.zero);
        handler.Destroy(2, false);
        handler.Start();
    }

    public override void Remove(BuffContext context)
    {
    }
}
