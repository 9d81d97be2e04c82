/*
 * Plain attack: BaseAttack with type Attack, priority -300, interval 0.
 */
using UnityEngine;
using inch.dramevo;

namespace AI
{
	public class Attack : BaseAttack
	{
		public Attack()
			: base(BehaviourType.Attack, -300, 0)
		{
		}
	}
}
