/// <summary>
/// On the buff's first act, shows a shock effect scaled to the unit's model height. On every act,
/// adds to the unit each further buff listed in this buff's configured data, at this buff's level.
/// Remove clears only the shock effect and leaves the added buffs alone.
/// </summary>
public class ElectricityTrapBuff : BuffScript
{
	public override void Act(BuffContext context)
	{
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        // The effect is created only on the first act, so repeated acts do not spawn more effects
        // under the same ID.
        if (buffStatus.ActCount == 1)
        {
            float targetScale = self.ModelIdelHeight;
            // Taller models scale with height, and shorter ones get 2.1. A height of 4 gives
            // 4*0.3+1.5 = 2.7, and a height of 1.5 gives 2.1.
            if (targetScale > 2.1f)
            {
                targetScale = targetScale * 0.3f + 1.5f;
            }
            else
            {
                targetScale = 2.1f;
            }
            Harmonic.Spawner efx = new Harmonic.Spawner("Efx/Skill/Buff_Shock");
            self.AddBuffEfx(buffStatus.ID, efx);
            Harmonic.PerformHandler performer = new Harmonic.PerformHandler(efx, self.getPerformer().getGameObject());
            performer.Show(0f, self.getPerformer().getGameObject(), UnityEngine.Vector3.zero);
            performer.Scale(0f, 0f, efx.GetActualObject(), Harmonic.ScaleAxis.X_Axis, targetScale, Harmonic.ScaleAxis.Y_Axis, targetScale, Harmonic.ScaleAxis.Z_Axis, targetScale, Harmonic.Scale_Op_Type.Set);
            performer.Follow(0f, 3600f);
            performer.Start();
        }
        var ls = LittleWhiteLib.GetBuffIdListByAddBuffType(DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(buffStatus.ID));

        foreach (ushort bufID in ls)
        {
            var bufferinfo = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(bufID);
            // An ID of 0, or an ID with no configured data, is skipped.
            if (bufID != 0 && bufferinfo != null)
            {
                self.TryAddBuff(self, bufferinfo, buffStatus.CurrLv);
            }
        }
	}
	
	public override void Remove(BuffContext context)
    {
        context.self.RemoveBuffEfx(context.buffStatus.ID);
    }
}
