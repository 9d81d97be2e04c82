/*
 * Target selection for moving units. On enter and on each tick, unless the unit already has a
 * target and is attacking, it walks the candidates from getAttackableUnitsByPRI in heap order. It
 * sets the first live, non-BlockTree unit that passes the defender distance rule, then enters a
 * hunt. When a hunt fails, it retries over a distance-ordered list, skipping the current target
 * and every unit that failed before. Those units are kept under RegisterDataType.tempTarget until
 * a hunt succeeds. If nothing is left, it clears the target and posts SelectTargetFailed.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

namespace AI
{
	public class BaseSelectTarget : Behaviour
	{
		public BaseSelectTarget(BehaviourType type, int priority, int interval)
			: base(type, priority, interval)
		{
			registerEvent(EventType.UnitDead, onUnitDead);
			registerEvent(EventType.HuntFailed, onHuntFailed);
			registerEvent(EventType.HuntSuccessed, onHuntSuccessed);
			registerEvent(EventType.Behaviour_Enter, onEnter);
			registerEvent(EventType.Behaviour_Process, onProcess);
		}

		public void onEnter(CanPlacedUnit owner, AIContext context)
		{
			onProcess(owner, context);
		}
		
		public void onProcess(CanPlacedUnit owner, AIContext context)
		{
			AIControl AICtrl = owner.GetAICtrl();
			
			// A target is kept only while AttackAction runs. With any other action, such as moving
			// during a hunt, the candidates are walked again and the target may change.
			if (AICtrl.getTarget() != null
				&& AICtrl.getActionControl().getAction() == AttackAction.getInstance())
			{
				return;
			}

			BinaryHeap<CanPlacedUnit> units = AIFunctions.getAttackableUnitsByPRI(owner);			

			if(units == null)
			{
				return;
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

				if(CheckNeedStay(owner, unit))
				{
					continue;
				}

				AICtrl.setTarget(unit);
				changeToHunt(owner);
				break;
			}
		}
		
		private bool CheckNeedStay(CanPlacedUnit owner, CanPlacedUnit target)
		{
			// 竞技场除外
			if(GameManager.GameState == GameStateEnum.GameState_GameAttack && GameAttack.battleType == BattleType.Arena)
			{
				return false;
			}
			
			// 处于守方，并且距离很远的时候使用
			if(owner.sideType == SideTypeEnum.SideType_Defence 
			   && AIFunctions.getDistance(owner, target) > 10)
			{
				// Defenders skip candidates more than 10 away by AIFunctions.getDistance: 11 is
				// skipped, 10 is kept. The arena check above switches this rule off.
				return true;
			}

			return false;
		}
		
		public void onUnitDead(CanPlacedUnit owner, AIContext context)
		{
			if (owner.GetAICtrl().getTarget() != context.currentUnit)
			{
				return;
			}
			
			// The target is cleared first so onProcess picks a new one straight away. It is called
			// with a null context, which onProcess does not read.
			owner.GetAICtrl().setTarget(null);
			this.onProcess(owner, null);
		}
		
		
		public void onHuntSuccessed(CanPlacedUnit owner, AIContext context)
		{
			// A successful hunt resets the failed-target set, so units skipped earlier become
			// candidates again.
			owner.GetAICtrl().registerData(RegisterDataType.tempTarget, null);
		}
		
		public void onHuntFailed(CanPlacedUnit owner, AIContext context)
		{
			// This retry draws from a distance-ordered list over range 0 to 100 instead of the
			// priority list used by onProcess.
			BinaryHeap<CanPlacedUnit> units = AIFunctions.getAttackableUnitsByDistance(owner, owner.sideType, 0, 100);
			
			if (units == null)
			{
				return;
			}

			CanPlacedUnit target = owner.GetAICtrl().getTarget();

			// The skip set is created on the first failure and registered again after each
			// addition. The unit added is the one carried in the HuntFailed context.
			object tempUnits = owner.GetAICtrl().getRegisterData(RegisterDataType.tempTarget);
			
			if(tempUnits == null)
			{
				tempUnits = new HashSet<CanPlacedUnit>();
			}

			var f = tempUnits as HashSet<CanPlacedUnit>;
			f.Add(context.currentUnit);
			owner.GetAICtrl().registerData(RegisterDataType.tempTarget, f);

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
				
				if(unit == target)
				{
					continue;
				}

				if(f.Contains(unit))
				{
					continue;
				}

				owner.GetAICtrl().setTarget(unit);
				changeToHunt(owner);
				return;
			}

			// When no candidate is left, the target is cleared and SelectTargetFailed is posted;
			// Wander handles it by moving toward a unit.
			owner.GetAICtrl().setTarget(null);
			owner.GetAICtrl().getBehaviourControl().onMessage(EventType.SelectTargetFailed, null);
		}

		/// <summary>
		/// SelectTarget_Cleric overrides this to enter Hunt_Cleric instead.
		/// </summary>
		virtual protected void changeToHunt(CanPlacedUnit owner)
		{
			AIFunctions.enterBehaviour(owner, BehaviourType.Hunt);
		}
	}
	
	public class SelectTarget : BaseSelectTarget
	{
		public SelectTarget()
			: base(BehaviourType.SelectTarget, -100, 1000)
		{            
		}        
	}
	
	public class SelectTarget_Cleric : BaseSelectTarget
	{
		public SelectTarget_Cleric()
			: base(BehaviourType.SelectTarget_Cleric, -100, 1000)
		{            
		}

		protected override void changeToHunt(CanPlacedUnit owner)
		{
			AIFunctions.enterBehaviour(owner, BehaviourType.Hunt_Cleric);
		}
	}
}
