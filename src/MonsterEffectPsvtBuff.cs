/*
 * Buff script that shows a halo effect on the unit carrying the buff. Act registers the effect
 * under the buff ID, then shows it and makes it follow the unit for 3600. Remove does nothing
 * itself.
 */
using inch.dramevo;

public class MonsterEffectPsvtBuff : BuffScript
{
	public override void Act(BuffContext context)
	{
        CanPlacedUnit caster = context.self;
        BuffStatus buffStatus = context.buffStatus;

        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Attack_Halo_01");
        // The spawner is recorded against this buff's ID on the unit.
        caster.AddBuffEfx(buffStatus.ID, sp);
        Harmonic.PerformHandler hr = new Harmonic.PerformHandler(sp, caster.getPerformer().getGameObject());
        hr.Show(0f, caster.getPerformer().getGameObject(), new UnityEngine.Vector3(0f, 0f, 0f));
        hr.Follow(0f, 3600f);
        hr.Start();
    }
	public override void Remove(BuffContext context)
	{
		
	}
}
