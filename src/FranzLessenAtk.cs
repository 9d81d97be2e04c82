/// <summary>
/// Applies the stat change at the buff's level and shows a weaken effect scaled to the unit's model
/// height, registered under the buff's ID. Remove reverts the stat change and clears that effect.
/// </summary>
public class FranzLessenAtk : BuffScript
{
	public override void Act(BuffContext context)
	{
		CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
		LittleWhiteLib.AttrChange(self,context,buffStatus.CurrLv );

        playEffect(self, buffStatus);
	}
	void playEffect(CanPlacedUnit self, BuffStatus buffStatus)
    {
        // Above a height of 2.1 the scale follows the height, and below it the scale is 2.1. A
        // height of 3 gives 3*0.3+1.5 = 2.4.
        float targetScale = self.ModelIdelHeight;
        if (targetScale > 2.1f)
        {
            targetScale = targetScale * 0.3f + 1.5f;
        }
        else
        {
            targetScale = 2.1f;
        }


        Harmonic.Spawner efx = new Harmonic.Spawner("Efx/Skill/Buff_Weaken");
        // Registering the effect under the buff ID lets RemoveBuffEfx in Remove find it.
        self.AddBuffEfx(buffStatus.ID, efx);
        Harmonic.PerformHandler performer = new Harmonic.PerformHandler(efx, self.getPerformer().getGameObject());
        performer.Show(0f, self.getPerformer().getGameObject(), UnityEngine.Vector3.zero);
        performer.Scale(0f, 0f, efx.GetActualObject(), Harmonic.ScaleAxis.X_Axis, targetScale, Harmonic.ScaleAxis.Y_Axis, targetScale, Harmonic.ScaleAxis.Z_Axis, targetScale, Harmonic.Scale_Op_Type.Set);
        performer.Follow(0f, 3600f);
        performer.Start();
    }
	public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        LittleWhiteLib.RemoveAttrChange(self, context);
        self.RemoveBuffEfx(context.buffStatus.ID);
    }
}
