/*
 * Melee attack that plays a sped-up swing animation with a sound, a slash effect on the caster and
 * a hit effect on the target, then applies physical damage. PlayEffect leaves fTime at the
 * hit-effect delay, and Cast uses that value for DoDamage.
 */
using inch.dramevo;
using Harmonic;

public class CrusaderAtk : SkillScript
{
    private float fTime;
    public CrusaderAtk() { }

	public override void Cast(SkillContext context)
	{
		CanPlacedUnit caster = context.caster;
		CanPlacedUnit target = context.target;
		inch.dramevo.SkillInfoC info= context.skillInfo;
		if (target == null) return;
		
		
		if (target.healthState == HealthStateEnum.HealthState_Alive)
		{
			PlayEffect(caster, target);
			DamageContext newContext = DamageFactory.DamageContextPool.GetObject();
			newContext.srcUnit = caster;
			newContext.target = target;
			newContext.srcSkillID = info.id.GetValue();
			newContext.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);
			newContext.basePhysicsDmg = GetBaseDmg(newContext);
			pack.PushTask(new DoDamage(fTime, newContext));
		}
	}
	
	
	void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target)
	{
        // Plays the attack clip at 1.1 times its normal speed.
        caster.getPerformer().getGameObject().animation["Ani_Crusader_Atk_01"].speed = 1.1f;
        caster.getPerformer().getAnimController().PlayAttack();
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_SwordVStone", 0.51F, 1.0F));
        // 0.59 delays the slash effect and its material changes; the field is overwritten further
        // down.
        fTime = 0.59F;
        Harmonic.Spawner spawner = new Spawner("Efx/Skill/Crusader_01");
		Harmonic.PerformHandler phandle = new PerformHandler(spawner, caster.getPerformer().getGameObject());

        phandle.Show(0, caster.getPerformer().getGameObject(), UnityEngine.Vector3.zero);
		phandle.ConstraitForward(0f, 0, caster.getPerformer().getGameObject(), FAxis.Forward);
		phandle.Destroy(0.3f, false);
		pack.PushTask(new HandlerStart(fTime, phandle));
		
		
		

		Harmonic.MaterialHandler mhandler_2 = new MaterialHandler(spawner.GetActualObject());
		// Starts with the slash effect and changes its _Switch parameter over 0.21 seconds and,
		// from 0.10 seconds, its Intensity to 0.
		mhandler_2.MaterialParamChange(0, 0.21f, "Crusader_01", "_Switch", 2f);
		mhandler_2.MaterialParamChange(0.10f, 0.11f, "Crusader_01", "Intensity", 0f);
		pack.PushTask(new HandlerStart(fTime, mhandler_2));
		
		
		// 0.66 delays the hit effect and, as the last value written, the damage queued in Cast.
		fTime = 0.66F;
		spawner = new Spawner("Efx/Skill/Berserker_01");
		phandle = new PerformHandler(spawner, target.getPerformer().getGameObject());
		phandle.Show(0, target.GetSocket("Socket_001"), UnityEngine.Vector3.zero);
        phandle.ConstraitForward(0f, 0, caster.getPerformer().getGameObject(), FAxis.Backward);
		phandle.Destroy(1f, false);
		
		pack.PushTask(new HandlerStart(fTime, phandle));
        
        caster.SetRigid(1.5f);
		
	}
	
	float GetBaseDmg(DamageContext context)
	{
	    return LittleWhiteLib.CalcDmg(context, false, true, 1);
	}
	
}
