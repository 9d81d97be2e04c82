/*
 * Passive that heals every living unit on the caster's side in the ground and sky layers, except
 * defence flags. For each such unit it plays a heal effect on the target and computes the amount
 * with CalcHeal at the passive's level. It then queues DoHeal with no delay.
 */
using System.Collections.Generic;
using inch.dramevo;
using Harmonic;

public class ClericAllHealPsvt : SkillScript
{

    
    public ClericAllHealPsvt() { }


	public override void Cast(SkillContext context)
	{
		CanPlacedUnit caster = context.caster;
		inch.dramevo.SkillInfoC info= context.skillInfo;
		
		List<CanPlacedUnit> targetList = TelvaTorLib.getTeamUnits(caster.sideType, new GLayerType_Enum[]{ GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky});
		
		foreach (CanPlacedUnit target in targetList)
		{
			if (target.healthState == HealthStateEnum.HealthState_Alive && target.unitAttribute.unitsType != UnitsType_Enum.UnitsType_DefenceFlag)
			{
				playEffect(caster, target);
				// Runs after playEffect has set 1.65, so each iteration leaves the caster's rigid
				// time at 1.
				caster.SetRigid(1f);
				DamageContext newContext = DamageFactory.DamageContextPool.GetObject();
				
				newContext.srcUnit = caster;
				newContext.target = target;
				newContext.srcSkillID = info.id.GetValue();
				
				float baseDmg = GetBaseDmg(newContext, context.psvSkillItem.lv);
				
				pack.PushTask(new DoHeal(0, caster, target, info.id.GetValue(), baseDmg));
				
			}
		}
	}
	
	
	void playEffect(CanPlacedUnit caster, CanPlacedUnit target)
	{
		
		caster.SetRigid(1.65f);
		caster.getPerformer().getAnimController().PlaySkill(0, true);
		Harmonic.Spawner hSpawner = new Spawner("Efx/Skill/Heal_03");
		Harmonic.PerformHandler hPerform = new PerformHandler(hSpawner, target.getPerformer().getGameObject());
		hPerform.Show(0, target.getPerformer().getGameObject(), UnityEngine.Vector3.zero);
		hPerform.Follow(0, 0, target.getPerformer().getGameObject());
		hPerform.Destroy(1, false);
		TelvaTorLib.startHandler(target, hSpawner, hPerform, false);
        
	}
	
	float GetBaseDmg(DamageContext context, byte Lv)
	{
		return LittleWhiteLib.CalcHeal(context, false, false, Lv);
	}
	
}
