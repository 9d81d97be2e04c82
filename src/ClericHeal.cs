/*
 * Single-target heal for a living ally that passes the DefenceType check. PlayEffect plays the
 * cast animation and a heal effect and sets the heal delay in fTime. Cast then queues DoHeal with
 * the amount from CalcHeal at the context's skill level. GetSkillEfxValues reports the skill's
 * cooldown and heal value for a given skill id and level.
 */
using inch.dramevo;
using Harmonic;

public class ClericHeal : SkillScript
{

    private float fTime;
    public ClericHeal() { }


	public override void Cast(SkillContext context)
	{
		CanPlacedUnit caster = context.caster;
		CanPlacedUnit target = context.target;
		inch.dramevo.SkillInfoC info= context.skillInfo;		
		// Enemies, dead units and units with DefenceType 7 get no heal, and no effect is played.
		if (target.healthState == HealthStateEnum.HealthState_Alive
            && target.sideType == caster.sideType
            && target.unitAttribute.DefenceType != 7)
		{
			PlayEffect(caster, target);
			
			DamageContext newContext = DamageFactory.DamageContextPool.GetObject();
			newContext.srcUnit = caster;
			newContext.target = target;
			newContext.srcSkillID = info.id.GetValue();
			float baseDmg = GetBaseHeal(newContext, context.IntvSkillLv);
			pack.PushTask(new DoHeal(fTime, caster, target, info.id.GetValue(), baseDmg));
		}
		
	}
	
	
	void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target)
	{
		caster.SetRigid(1.8f);
		// The same 0.66 delays both the heal effect and, through the field, the DoHeal queued in
		// Cast.
		fTime = 0.66f;
		caster.getPerformer().getAnimController().PlaySkill(0, true);
		Harmonic.Spawner hSpawner = new Spawner("Efx/Skill/Heal_03");
		Harmonic.PerformHandler hPerform = new PerformHandler(hSpawner, target.getPerformer().getGameObject());
		hPerform.Show(fTime, target.getPerformer().getGameObject(), UnityEngine.Vector3.zero);
		hPerform.Follow(0, 0, target.getPerformer().getGameObject());
		hPerform.Destroy(2, false);
		TelvaTorLib.startHandler(target, hSpawner, hPerform, false);
        
	}
	
	float GetBaseHeal(DamageContext context, byte Lv)
	{
	    return LittleWhiteLib.CalcHeal(context, false, false, Lv);
	}
	
	public override int[] GetSkillEfxValues(params int[] pars)
    {
        // Only pars[2], the skill id, and pars[3], the level, are read; values[0] is the cooldown
        // from the skill table and values[1] the heal amount for that level.
        ushort skillId = (ushort)pars[2];
        byte lv = (byte)pars[3];

        int[] values = new int[2];

        SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillId);
        values[0] = (int)info.CoolDown.GetValue();

        values[1] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Heal, skillId, lv);

        return values;
    }
}
