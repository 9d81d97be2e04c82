/*
 * Attack behaviour for static units: when the attack ends it also clears the target, and its
 * fallback is SelectTarget_Still instead of a hunt.
 */
using UnityEngine;
using inch.dramevo;

namespace AI
{
	public class Attack_Still : BaseAttack
	{
		public Attack_Still()
			: base(BehaviourType.Attack_Still, -300, 0)
		{
		}

		public override BehaviourType getHuntType()
		{
			return BehaviourType.SelectTarget_Still;
		}
		
		public override BehaviourType getAttackType()
		{
			return BehaviourType.Attack_Still;
		}

		public override void exitAttack(CanPlacedUnit owner)
		{
			base.exitAttack(owner);
			owner.GetAICtrl().setTarget(null);
		}	
	}
}
