/*
 * Plays a basic attack that alternates between two animations and schedules one damage task. Cast
 * reads how often the caster has cast this skill, and playAttack plays the sound and animation and
 * returns the hit delay. Cast then fills a pooled DamageContext through ChaosBaseValue and queues
 * DoDamage at that delay.
 */
using inch.dramevo;
using Harmonic;

public class ChaosAtk : SkillScript
{
	public ChaosAtk() { }

	public override void Cast(SkillContext context)
	{
		CanPlacedUnit caster = context.caster;
		CanPlacedUnit target = context.target;
		SkillInfoC info      = context.skillInfo;

		int n_Count = caster.GetSkillCastCount(info.id.GetValue());
		caster.getPerformer().getAnimController().PlayAttack();

		float fTime = playAttack(caster, target, info, n_Count);
					
		DamageContext dc = DamageFactory.DamageContextPool.GetObject();
		
		dc.srcUnit = caster;
		dc.target = target;
		dc.srcSkillID = info.id.GetValue();
		
		ChaosBaseValue.calcDamage(dc);
		
		pack.PushTask(new DoDamage(fTime, dc));
	}

	float playAttack(CanPlacedUnit caster, CanPlacedUnit target, SkillInfoC info, int castCount)
	{
        float fTime = 0.6f;

		int n_Skill_Index = 0;
	    
	    // Even counts, including 0, pick animation 0 and odd counts pick 1, so successive casts
	    // alternate.
	    if (castCount == 0 || castCount % 2 == 0)
	    {
	        n_Skill_Index = 0;
	    }
	    else
	    {
	        n_Skill_Index = 1;
	    }
		pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_AxVStone", 0.39F, 1.0F));
	    caster.getPerformer().getAnimController().PlayAttack(n_Skill_Index);
        caster.SetRigid(0.8f);
		return fTime;
	}
}
