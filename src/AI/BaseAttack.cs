/*
 * Shared attack logic. On entering, on going idle and after each successful attack, it re-checks
 * the current target. If the target is alive and attackable and a skill is available, it sets that
 * skill and starts AttackAction. A dead or missing target just exits. If the target cannot be
 * attacked or no skill is usable, the target cell is cleared, the behaviour exits and the hunt
 * type from getHuntType is entered. Subclasses change the hunt type, the attack type and the exit
 * cleanup.
 */
using UnityEngine;
using inch.dramevo;

namespace AI
{
	public class BaseAttack : Behaviour
	{
		public BaseAttack(BehaviourType type, int priority, int interval)
			: base(type, priority, interval)
		{
			registerEvent(EventType.AttackSuccess, onAttackSuccess);
			registerEvent(EventType.UnitDead, onUnitDead);
			registerEvent(EventType.Behaviour_Enter, onEnter);
			registerEvent(EventType.Idle, onIdle);
		}
		
		public void onIdle(CanPlacedUnit owner, AIContext context)
		{
			tryAttack(owner);
		}

		public void onEnter(CanPlacedUnit owner, AIContext context)
		{
			tryAttack(owner);
		}
		
		public void onAttackSuccess(CanPlacedUnit owner, AIContext context)
		{
			tryAttack(owner);
		}
		
		virtual protected void tryAttack(CanPlacedUnit owner)
		{
			CanPlacedUnit unit = owner;
			AIControl AICtrl = unit.GetAICtrl();
			CanPlacedUnit target = AICtrl.getTarget();
			
			if (target == null || target.getUnitStateCtrl().hasState(UNIT_STATE.US_DEAD))
			{
				exitAttack(owner);
				return;
			}
			
			if (!AIFunctions.canAttack(unit, target))
			{
				// The target cell is cleared before handing over to the hunt, so the hunt plans a
				// fresh route.
				AICtrl.setTargetCell(null);
				exitAttack(owner);
				AICtrl.getBehaviourControl().enterBehaviour(getHuntType());
				return;
			}
			
			SkillInfoC skillInfo = AIFunctions.getAvaliableSkill(unit, target);

			if (skillInfo == null)
			{
				AICtrl.setTargetCell(null);
				exitAttack(owner);
				AICtrl.getBehaviourControl().enterBehaviour(getHuntType());
				return;
			}
			
			AICtrl.setSkill(skillInfo);
			AICtrl.getActionControl().setAction(AttackAction.getInstance());
		}
		
		virtual public void onUnitDead(CanPlacedUnit owner, AIContext context)
		{
			CanPlacedUnit tar = owner.GetAICtrl().getTarget();
			
			if (tar != context.currentUnit)
			{
				return;
			}

			exitAttack(owner);
		}

		/// <summary>
		/// Exits by the type from getAttackType, so a subclass with its own behaviour type
		/// overrides it to make the exit match.
		/// </summary>
		virtual public void exitAttack(CanPlacedUnit owner)
		{
			AIFunctions.exitBehaviour(owner, getAttackType());
		}

		virtual public BehaviourType getHuntType()
		{
			return BehaviourType.Hunt;
		}
		
		virtual public BehaviourType getAttackType()
		{
			return BehaviourType.Attack;
		}
		
	}
}
