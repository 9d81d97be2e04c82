/// <summary>
/// Shows a slow effect scaled to the unit's model height and registered under the buff's ID. It
/// then applies the stat change at the buff's level, after raising that level to at least 1. Remove
/// clears the effect and reverts the stat change.
/// </summary>
public class FrostBulletBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        //播放光效
        float targetScale = self.ModelIdelHeight;
        // A height of 5 gives 5*0.3+1.5 = 3.0. Any height up to 2.1 gives 2.1.
        if (targetScale > 2.1f)
        {
            targetScale = targetScale * 0.3f + 1.5f;
        }
        else
        {
            targetScale = 2.1f;
        }

        Harmonic.Spawner efx = new Harmonic.Spawner("Efx/Skill/Buff_Slow");
        self.AddBuffEfx(buffStatus.ID, efx);
        Harmonic.PerformHandler performer = new Harmonic.PerformHandler(efx, self.getPerformer().getGameObject());
        performer.Show(0f, self.getPerformer().getGameObject(), UnityEngine.Vector3.zero);
        performer.Scale(0f, 0f, efx.GetActualObject(), Harmonic.ScaleAxis.X_Axis, targetScale, Harmonic.ScaleAxis.Y_Axis, targetScale, Harmonic.ScaleAxis.Z_Axis, targetScale, Harmonic.Scale_Op_Type.Set);
        performer.Follow(0f, 3600f);
        performer.Start();

        // Raises the level to at least 1; the stat change below is applied at the current
        // level.
        if (buffStatus.CurrLv < 1)
        {
            buffStatus.CurrLv = 1;
        }
        
        LittleWhiteLib.AttrChange(self, context,buffStatus.CurrLv);
    }
    
    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        self.RemoveBuffEfx(context.buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(context.self, context);
    }
}
