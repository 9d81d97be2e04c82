/*
 * Base behaviour that reacts to Init and SelfDead. On Init, land and flying units enter
 * SelectTarget, or SelectTarget_Cleric for clerics, and static units enter SelectTarget_Still.
 * Heroes also get HeroCastSkill, plus HeroSelectSkillAI in arena battles or on the defending side.
 * Defenders then get GoHome and everyone else Wander as the idle fallback. BlockTree units return
 * before any of this.
 */
using UnityEngine;
using inch.dramevo;

namespace AI
{
	public class Default : Behaviour
	{
		public Default()
			: base(BehaviourType.Default, 0, 0)
		{
			registerEvent(EventType.Init, onInit);
			registerEvent(EventType.SelfDead, onSelfDead);
		}

		//初始化的时候，如果是建筑物要根据范围做判断
		public void onInit(CanPlacedUnit owner, AIContext context)
		{
			if(owner.unitAttribute.unitsType == UnitsType_Enum.UnitsType_BlockTree)
			{
				return;
			}
			switch((Move_Type_Enum)owner.unitAttribute.MoveType)
			{
				case Move_Type_Enum.MoveType_Land:
				case Move_Type_Enum.MoveType_Fly:
					{
						if(owner.unitAttribute.unitsType == UnitsType_Enum.UnitsType_Cleric)
						{
							AIFunctions.enterBehaviour(owner, BehaviourType.SelectTarget_Cleric);
						}
						else
						{
							AIFunctions.enterBehaviour(owner, BehaviourType.SelectTarget);
							
						}
					}
					break;
				case Move_Type_Enum.MoveType_Static:
					{
						AIFunctions.enterBehaviour(owner, BehaviourType.SelectTarget_Still);
					}
					break;
				default:
					break;
			}

			if(owner.IsHero)
			{
				AIFunctions.enterBehaviour(owner, BehaviourType.HeroCastSkill);

				if(GameAttack.battleType == BattleType.Arena)
				{
					AIFunctions.enterBehaviour(owner, BehaviourType.HeroSelectSkillAI);
				}
				else if(owner.sideType == SideTypeEnum.SideType_Defence)// 默认进入守方地痞
				{
					AIFunctions.enterBehaviour(owner, BehaviourType.HeroSelectSkillAI);
				}
			}

			// 没有发现任何目标就移动吧
			// 让守方的单位没事做的时候回归自己的位置
			if(owner.sideType == SideTypeEnum.SideType_Defence)
			{
				AIFunctions.enterBehaviour(owner, BehaviourType.GoHome);
			}
			else
			{
				AIFunctions.enterBehaviour(owner, BehaviourType.Wander);
			}
		}

		// 处理死亡
		public void onSelfDead(CanPlacedUnit owner, AIContext context)
		{
			// The current action is forced off and all behaviours are cleared first. Only then
			// does the unit leave the grid and drop its path, before it is recorded as dead and
			// handed to DelayUnspawnUnit.
			AIControl AICtrl = owner.GetAICtrl();
			AICtrl.getActionControl().forceSetAction(null);
			AICtrl.getBehaviourControl().clear();
			owner.leaveGrid();
			AICtrl.setPaths(null);
			AIFunctions.addDeadUnit(owner);

			GameAttack.gCtl.GetUnitMgr().DelayUnspawnUnit(owner); // 紧接着就会被回收
		}
	}
}
