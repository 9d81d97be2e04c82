/*
 * Tower attack that fires a bolt at a living target and applies physical damage when it lands.
 * PlayEffect schedules the bolt flight and a blood splash and advances fTime by the flight time.
 * Cast then uses fTime to delay DoDamage, so PlayEffect must run first.
 */
using inch.dramevo;
using Harmonic;

public class CrossbowTowerAtk : SkillScript
{
    /// <summary>
    /// Each cast has its own instance (SkillLib makes a new one), so fTime starts at 0 and
    /// PlayEffect adds the flight time to it.
    /// </summary>
    private float fTime;
    public CrossbowTowerAtk() { }

	public override void Cast(SkillContext context)
	{
		CanPlacedUnit caster = context.caster;
		CanPlacedUnit target = context.target;
		SkillInfoC info = context.skillInfo;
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
		float distance = UnityEngine.Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition());
		// Flight time is distance over 20: a target 10 units away gives 0.5 seconds. The bolt is
		// scaled over the first quarter of that, 0.125 seconds, hidden on arrival at 0.5 and
		// destroyed at 1.0.
		float fTime2 = distance / 20.0f;
		Harmonic.Spawner spawner = new Spawner("Efx/Skill/ArcherTower_01");
		Harmonic.PerformHandler handle = new PerformHandler(spawner, caster.getPerformer().getGameObject());

		handle.Show(0f, caster.GetSocket("Socket_002"), UnityEngine.Vector3.zero);
		handle.Scale(0f, fTime2*0.25f, GameHelper.FindGameObjectRecursive(spawner.GetActualObject(),"ArcherTower_01_I"), ScaleAxis.X_Axis, 1f, ScaleAxis.Y_Axis, 1f, ScaleAxis.Z_Axis, 10f, Scale_Op_Type.Additive);
        handle.PointAt(0f, target.GetSocket("Socket_001"), UnityEngine.Vector3.zero, 0, 0);
		handle.LinearMove(0f, fTime2, target.GetSocket("Socket_001"), UnityEngine.Vector3.zero, false, 0.8f);
		handle.SetEnable(fTime2, GameHelper.FindGameObjectRecursive(spawner.GetActualObject(),"ArcherTower_01_I"), false);
		handle.Destroy(fTime2 + 0.5f, false);
		pack.PushTask(new HandlerStart(fTime, handle));
		// From here fTime equals the flight time, which delays both the blood splash and the
		// damage.
		fTime = fTime + fTime2;
		spawner = new Spawner("Efx/SheetAni/Frame_BloodSplash_01");
		handle = new PerformHandler(spawner, target.getPerformer().getGameObject());
		handle.Show(0, target.GetSocket("Socket_001"), UnityEngine.Vector3.zero);
		pack.PushTask(new HandlerStart(fTime, handle));
		pack.MarkAsUnstoppable(0f);
        pack.PushTask(new PlaySkillSound(caster, "Audio/Defense/Audio_Unit_CrossbowTower_Attack", 0, 3.0F));
        caster.SetRigid(1f);
	}
	
	float GetBaseDmg(DamageContext context)
	{
	    return LittleWhiteLib.CalcDmg(context, false, true, 1);
	}
	
}
