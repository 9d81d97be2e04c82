/*
 * Fires a line attack from the caster toward a live target. Cast plays the attack animation, marks
 * the task pack unstoppable and queues a ground-layer line check that reaches one unit past
 * MaxRange. LineOP then queues physical damage for each enemy the line covers.
 */
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

/***
 * 红衣男效果
 */
public class AirShootingIntv : SkillScript {
	
	public AirShootingIntv(){
	}

	public override void Cast(SkillContext context){
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC info = context.skillInfo;
		if (target.healthState != HealthStateEnum.HealthState_Alive)
		{
			return ;
		}

		caster.getPerformer().getAnimController().PlayAttack();
		caster.SetRigid(1.5f);

		float range = info.MaxRange.GetValue() + 1f;
		float tp = 0.0f;
		
		// The line check below fires at 0.8 + 0.05 = 0.85.
		tp =0.8f;
		
			pack.MarkAsUnstoppable(0.7f);
			pack.PushTask
				(new LineAOE(tp + 0.05f, caster, info, target, caster, range, (int)info.AtkRange.GetValue()
				             , LineOP
				             , new GLayerType_Enum[1]{GLayerType_Enum.GLayerType_Ground})
				             );
		return ;
	}
	
    /// <summary>
    /// 黑猫战机的主动技能的攻击范围是线性的，内部逻辑与和橙衣汉子主动技一样
    /// </summary>
	public void LineOP(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
	{
		float splashDmg = 0.0f;
		
		LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
		foreach (CanPlacedUnit unit in Units)
		{
			if (unit.sideType != caster.sideType)
			{
				DamageContext curDC = DamageFactory.DamageContextPool.GetObject();

				curDC.srcUnit = caster;
				curDC.srcSkillID = info.id.GetValue();
				curDC.target = unit;
				// Each enemy gets its own level-1 damage; unlike the other skills here, the pierce
				// flag is written to ignorePhysicsDef rather than directDmg.
				splashDmg = LittleWhiteLib.CalcDmg(curDC, false, true, 1);
				curDC.basePhysicsDmg = splashDmg;
				curDC.ignorePhysicsDef = LittleWhiteLib.IsIgnoreDefByPAB(caster);
				pack.PushTask(new DoDamage(0f, curDC));
			}
		}
	}
}
