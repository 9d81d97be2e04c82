/*
 * Target selection for units with a static move type. It keeps the current target while canAttack
 * still accepts it. Otherwise, on a tick or when that target dies, it searches units within the
 * unit's MinRadAE to MaxRadAE range. It takes the first live, non-BlockTree unit that canAttack
 * accepts and enters Attack_Still.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

namespace AI
{
	public class SelectTarget_Still : Behaviour
	{
		public SelectTarget_Still()
			: base(BehaviourType.SelectTarget_Still, -100, 1000)
		{
			registerEvent(EventType.Behaviour_Process, onProcess);
			registerEvent(EventType.UnitDead, onUnitDead);
		}
		
		public void onProcess(CanPlacedUnit owner, AIContext context)
		{
			CanPlacedUnit target = owner.GetAICtrl().getTarget();
			
			if (target != null
			    && AIFunctions.canAttack(owner, target))
			{
				return;
			}

			if (!doSearch(owner))
			{
				return;
			}
			
			changeToAttack(owner);
		}
		
		public void onUnitDead(CanPlacedUnit owner, AIContext context)
		{
			if (!isTargetUnit(owner, context.currentUnit))
			{
				return;
			}
			// The dead target is cleared before searching, so a failed search leaves the unit with
			// no target.
			owner.GetAICtrl().setTarget(null);
			
			if (!doSearch(owner))
			{
				return;
			}
			
			changeToAttack(owner);
		}
		
		private bool doSearch(CanPlacedUnit owner)
		{
			// No search happens while the running action's testStop is false. The target is left
			// as it is and no attack is entered.
			if(!owner.GetAICtrl().getActionControl().getAction().testStop(owner))
			{
				return false;
			}

			BinaryHeap<CanPlacedUnit> units = AIFunctions.getAttackableUnitsByDistance(owner, 
			                                                                           owner.sideType,
			                                                                           (int)owner.unitAttribute.MinRadAE,
			                                                                           (int)owner.unitAttribute.MaxRadAE);
			if (units == null || units.Count == 0 )
			{
				return false;
			}
			

			while(units.Count > 0)
			{
				CanPlacedUnit unit = units.Remove();
				bool isDead = unit.getUnitStateCtrl().hasState(UNIT_STATE.US_DEAD);
				
				if (unit == null || isDead)
				{
					continue;
				}

				if (unit.unitAttribute.unitsType == UnitsType_Enum.UnitsType_BlockTree)
				{
					continue;
				}

				if (!AIFunctions.canAttack(owner, unit))
				{
					continue;
				}
				
				owner.GetAICtrl().setTarget(unit);
				return true;
			}

			// When every candidate is rejected, the target is cleared so the next tick searches
			// again.
			owner.GetAICtrl().setTarget(null);
			return false;
		}


		
		private bool isTargetUnit(CanPlacedUnit owner, CanPlacedUnit currentUnit)
		{
			return owner.GetAICtrl().getTarget() == currentUnit ? true : false;
		}
		
		private void changeToAttack(CanPlacedUnit owner)
		{
			owner.GetAICtrl().getBehaviourControl().enterBehaviour(BehaviourType.Attack_Still);
		}
	}
}
