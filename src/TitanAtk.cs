/*
 * Performs a single-target melee attack: PlayEffect picks the attack animation and sets fTime from
 * it, then Cast queues physical damage on the target delayed by that time.
 */
using UnityEngine;
using Harmonic;
using inch.dramevo;

public class TitanAtk : SkillScript
{
	private float fTime = 0f;

	public override void Cast (SkillContext context)
	{
		CanPlacedUnit caster = context.caster;
		CanPlacedUnit target = context.target;
		SkillInfoC info = context.skillInfo;

		// Must run first because it sets fTime, to 0.8 s or 0.66 s depending on the animation
		// played.
		PlayEffect (caster, target);

		DamageContext dContext = DamageFactory.DamageContextPool.GetObject ();
		dContext.srcUnit = caster;
		dContext.target = target;
		dContext.srcSkillID = info.id.GetValue ();
		dContext.directDmg = LittleWhiteLib.IsIgnoreDefByPAB (caster);
		dContext.basePhysicsDmg = GetBaseDmg (dContext);

		pack.PushTask ( new DoDamage (fTime,dContext) );
	}
	private void PlayEffect (CanPlacedUnit caster, CanPlacedUnit target)
	{
		caster.SetRigid (1.7f);
		// The type PlayAttack returns decides the hit time: type 1 lands at 0.8 s with two
		// Titan_01 effects at Socket_002 and Socket_003, and any other type lands at 0.66 s with
		// no effect.
		int AtkType = caster.getPerformer().getAnimController().PlayAttack();
		//reset effect start time according to animation time
		if (AtkType == 1) {
			fTime = 0.8f;		// 虽说是画在0.8s上，但是实际上要加上0.05攻击间隔
			var eh = new Harmonic.Spawner("Efx/Skill/Titan_01");
			var ed = new PerformHandler(eh, caster.getPerformer().getGameObject());
			ed.Show(0f, caster.GetSocket("Socket_002"), Vector3.zero);
			ed.ConstraitForward(0f, 0f, caster.getPerformer().getGameObject(), FAxis.Forward);
			ed.Destroy(2.5f, false);
			pack.PushTask( new HandlerStart(fTime, ed) );
			
			eh = new Harmonic.Spawner("Efx/Skill/Titan_01");
			ed = new PerformHandler(eh, caster.getPerformer().getGameObject());
			ed.Show(0f, caster.GetSocket("Socket_003"), Vector3.zero);
			ed.ConstraitForward(0f, 0f, caster.getPerformer().getGameObject(), FAxis.Forward);
			ed.Destroy(2.5f, false);
			pack.PushTask( new HandlerStart(fTime, ed) );
		} else {
			fTime = 0.66f;
		}
		pack.MarkAsUnstoppable(1f);
		// The sound plays at 0.78 s whichever animation was chosen.
		pack.PushTask (new PlaySkillSound (caster, "Audio/Soldier/Audio_CHR_Titan_Attack", 0.78f, 1.1f));
	}
	private float GetBaseDmg (DamageContext context)
	{
		// The level is fixed at 1, so this base damage does not scale with a skill level.
		return LittleWhiteLib.CalcDmg (context, false, true, 1);
	}
}
