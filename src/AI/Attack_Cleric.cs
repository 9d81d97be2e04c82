/*
 * Attack behaviour for cleric units. Each attack attempt first checks whether the unit's first
 * initiative skill is ready and some unit in that skill's range is below full HP. If so, it sets
 * that skill and heal target and starts HealAction. Otherwise it follows the BaseAttack steps,
 * falling back to Hunt_Cleric when the target cannot be attacked or no skill is usable. The heal
 * target, not the attack target, is what a UnitDead event is checked against, and it is cleared
 * whenever the attack ends.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

namespace AI
{
	public class Attack_Cleric : BaseAttack
	{
		public Attack_Cleric()
			: base(BehaviourType.Attack_Cleric, -300, 0)
		{
		}
		
		public override BehaviourType getHuntType()
		{
			return BehaviourType.Hunt_Cleric;
		}
		
		public override BehaviourType getAttackType()
		{
			return BehaviourType.Attack_Cleric;
		}
		
		override protected void tryAttack(CanPlacedUnit owner)
		{
			CanPlacedUnit unit = owner;
			AIControl AICtrl = unit.GetAICtrl();
			CanPlacedUnit target = AICtrl.getTarget();
			
			// A missing or dead attack target ends the behaviour even when a heal would be
			// possible, because this check runs before the heal search.
			if (target == null || target.getUnitStateCtrl().hasState(UNIT_STATE.US_DEAD))
			{
				exitAttack(owner);
				return;
			}

			SkillInfoC skillInfo = null;
			CanPlacedUnit healTarget = null;
			if(testCanHealOthers(owner, out skillInfo, out healTarget))
			{
				AICtrl.setSkill(skillInfo);
				AICtrl.setHealTarget(healTarget);
				AICtrl.getActionControl().setAction(HealAction.getInstance());
			}
			else
			{
				if (!AIFunctions.canAttack(unit, target))
				{
					AICtrl.setTargetCell(null);
					exitAttack(owner);
					AICtrl.getBehaviourControl().enterBehaviour(getHuntType());
					return;
				}
				
				SkillInfoC attackSkillInfo = AIFunctions.getAvaliableSkill(unit, target);
				
				if (attackSkillInfo == null)
				{
					AICtrl.setTargetCell(null);
					exitAttack(owner);
					AICtrl.getBehaviourControl().enterBehaviour(getHuntType());
					return;
				}
				AICtrl.setSkill(attackSkillInfo);
				AICtrl.getActionControl().setAction(AttackAction.getInstance());
			}
		}

		// 测试是否可以帮助其他人
		private bool testCanHealOthers(CanPlacedUnit owner, out SkillInfoC skillInfo, out CanPlacedUnit target)
		{
			// Only index 0 of InitiativeSkillIDList is used. Its ready state gates the whole
			// search, and its MinRange and MaxRange bound the candidate units.
			ushort sId = owner.unitAttribute.InitiativeSkillIDList[0];
			target = null;
			skillInfo = null;
			if(owner.GetSkillController().IsSkillReady(sId))
			{
				skillInfo = SkillInfoC_Reader.getInstance().getInfo(sId);
				int maxRange = (int)skillInfo.MaxRange.GetValue();
				int minRange = (int)skillInfo.MinRange.GetValue();
				BinaryHeap<CanPlacedUnit> units = AIFunctions.getAttackableUnitsByDistance(owner, 
				                                                                            AIFunctions.getOppositeSide(owner.sideType), 
				                                                                            minRange,
				                                                                            maxRange);
				if(units != null)
				{
					// Candidates are taken in heap order, and any unit whose HP equals FullHp is
					// skipped, so the first damaged unit wins. If all are at full HP, target ends
					// null and false is returned. skillInfo stays set, but tryAttack only reads it
					// on true.
					while(units.Count > 0)
					{
						target = units.Remove();
						if(target.unitAttribute.HP == target.FullHp) 
						{
							target = null;
							continue;
						}
						break;
					}

					if(target != null)
					{
						// 找到
						return true;
					}
				}

			}
			return false;
		}
		
		/// <summary>
		/// Compares against the heal target, so this override reacts only when the unit being
		/// healed dies.
		/// </summary>
		override public void onUnitDead(CanPlacedUnit owner, AIContext context)
		{
			CanPlacedUnit tar = owner.GetAICtrl().getHealTarget();
			
			if (tar != context.currentUnit)
			{
				return;
			}

			exitAttack(owner);
		}

		override public void exitAttack(CanPlacedUnit owner)
		{
			base.exitAttack(owner);
			owner.GetAICtrl().setHealTarget(null);
		}
	}
}
