/*
 * Chase behaviour. While a live target is set, each tick waits until the current action can stop.
 * It then switches to attack as soon as the target is attackable; otherwise it plans a path toward
 * the target and starts MoveAction. A failed path exits the hunt and posts HuntFailed with the
 * target, so target selection can choose another unit. A finished move, or an attackable target,
 * posts HuntSuccessed and enters the attack behaviour. Hunt and Hunt_Cleric differ in their type
 * and the attack they lead to.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

namespace AI
{
	public class BaseHunt : Behaviour
	{
		public BaseHunt(BehaviourType type, int priority, int interval)
			: base(type, priority, interval)
		{
			registerEvent(EventType.MoveFailed, onMoveFailed);
			registerEvent(EventType.MoveSuccess, onMoveSuccess);
			registerEvent(EventType.Behaviour_Process, onProcess);
			registerEvent(EventType.Behaviour_Enter, onEnter);
			registerEvent(EventType.UnitDead, onUnitDead);
		}
		
		public void onEnter(CanPlacedUnit owner, AIContext context)
		{
			onProcess(owner, context);
		}

		public void onProcess(CanPlacedUnit owner, AIContext context)
		{
			CanPlacedUnit unit = owner;
			AIControl AICtrl = unit.GetAICtrl();
			CanPlacedUnit target = AICtrl.getTarget();
			bool isDead = target != null && target.getUnitStateCtrl().hasState(UNIT_STATE.US_DEAD);

			if (target == null || isDead)
			{
				AIFunctions.exitBehaviour(unit, getHuntType());
				return;
			}
			
			ActionControl actCtrl = AICtrl.getActionControl();

			Action action = actCtrl.getAction();

			// Nothing is re-planned while the running action's testStop returns false.
			if(!action.testStop(owner))
			{
				return;
			}

			if (AIFunctions.canAttack(unit, target))
			{
				changeToAttack(unit);
				return;
			}
			
			// 如果目标和移动的目的地相同, 则不重新寻路了
			if(action == MoveAction.getInstance())
			{
				// 取得路径的最后点
				Cell targetCell = AICtrl.getPaths().Last.Value;
				if(targetCell != null && AIFunctions.canAttack(unit, targetCell, AICtrl.getTarget()))
				{
					return;
				}
			}

			LinkedList<Cell> path = AIFunctions.findPath(unit, target);

			if (path == null || path.Count == 0)
			{
				// The hunt is exited before HuntFailed is posted. The context carries the target
				// so that BaseSelectTarget.onHuntFailed can add it to its set of units to skip.
				AIFunctions.exitBehaviour(unit, getHuntType());
				AIContext context2 = new AIContext();
				context2.currentUnit = target;
				AICtrl.getBehaviourControl().onMessage(EventType.HuntFailed, context2);
				return;
			}
			
			// The stored destination is the path's final cell, which need not be the target's own
			// cell.
			AICtrl.setTargetCell(path.Last.Value);
			AICtrl.setPaths(path);
			AICtrl.getActionControl().setAction(MoveAction.getInstance());
		}
		
		public void onMoveFailed(CanPlacedUnit owner, AIContext context)
		{
			owner.GetAICtrl().setTargetCell(null);
		}
		
		public void onMoveSuccess(CanPlacedUnit owner, AIContext context)
		{
			changeToAttack(owner);
		}
		
		virtual protected void changeToAttack(CanPlacedUnit unit)
		{
			// HuntSuccessed is posted first. The hunt is then exited and the current action
			// cleared, so the attack behaviour starts with no action running.
			AIControl AICtrl = unit.GetAICtrl();
			AICtrl.getBehaviourControl().onMessage(EventType.HuntSuccessed, null);
			AICtrl.setTargetCell(null);
			AIFunctions.exitBehaviour(unit, getHuntType());
			AICtrl.getActionControl().setAction(null);
			AIFunctions.enterBehaviour(unit, BehaviourType.Attack);
		}

		private bool isTargetUnit(CanPlacedUnit owner, CanPlacedUnit currentUnit)
		{
			CanPlacedUnit tar = owner.GetAICtrl().getTarget();
			
			if(tar == null)
			{
				return false;
			}
			
			return tar == currentUnit;
		}
		
		public void onUnitDead(CanPlacedUnit owner, AIContext context)
		{
			if (!isTargetUnit(owner, context.currentUnit))
			{
				return;
			}
			owner.GetAICtrl().getBehaviourControl().exitBehaviour(getHuntType());
		}

		virtual protected BehaviourType getHuntType()
		{
			return BehaviourType.Hunt;
		}

	}
	
	public class Hunt : BaseHunt
	{
		public Hunt()
			: base(BehaviourType.Hunt, -200, 100)
		{
		}
	}
	
	public class Hunt_Cleric : BaseHunt
	{
		public Hunt_Cleric()
			: base(BehaviourType.Hunt_Cleric, -200, 100)
		{
		}

		/// <summary>
		/// Same steps as the base, but it exits Hunt_Cleric and enters Attack_Cleric, so cleric
		/// units reach the attack that can heal.
		/// </summary>
		protected override void changeToAttack(CanPlacedUnit unit)
		{
			AIControl AICtrl = unit.GetAICtrl();
			AICtrl.getBehaviourControl().onMessage(EventType.HuntSuccessed, null);
			AICtrl.setTargetCell(null);
			AIFunctions.exitBehaviour(unit, BehaviourType.Hunt_Cleric);
			AICtrl.getActionControl().setAction(null);
			AIFunctions.enterBehaviour(unit, BehaviourType.Attack_Cleric);
		}

		override protected BehaviourType getHuntType()
		{
			return BehaviourType.Hunt_Cleric;
		}		
	}
}
