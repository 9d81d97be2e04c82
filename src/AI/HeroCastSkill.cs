/*
 * Handles a manually triggered hero skill. The running action is forced off, the context's skill
 * and cast position are stored on the AI controller, and HeroSkillAction is started to carry out
 * the cast.
 */
using UnityEngine;

namespace AI
{
	public class HeroCastSkill : Behaviour
	{
		public HeroCastSkill()
			: base(BehaviourType.HeroCastSkill, -302, 0)
		{			
			registerEvent(EventType.HeroCastSkill, onHeroCastSkill);
		}

		//主要用于手动操作使用技能
		public void onHeroCastSkill(CanPlacedUnit owner, AIContext context)
		{
			owner.GetAICtrl().getActionControl().forceSetAction(null);
			owner.GetAICtrl().setSkill(context.currentSkill);
			owner.GetAICtrl().registerData(RegisterDataType.SkillCastPos, context.currentPos);
			owner.GetAICtrl().getActionControl().setAction(HeroSkillAction.getInstance());
		}
	}
}
