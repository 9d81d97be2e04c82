/*
 * Lets a hero cast its preferred skill by itself on each Behaviour_Process event. It takes the
 * hero's initial preferred skill and current target, and casts only if canAttack accepts that
 * skill against that target. AI_Cast_Type picks the aim point: NowTarget aims at the target's cell
 * centre. SafetyArea picks a summon placement for summon skills and the first attackable cell for
 * other skills.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

namespace AI
{
	public class HeroSelectSkillAI : Behaviour
	{
		public HeroSelectSkillAI()
			: base(BehaviourType.HeroSelectSkillAI, -301, 1000)
		{
			registerEvent(EventType.Behaviour_Process, onProcess);
		}

		public void onProcess(CanPlacedUnit owner, AIContext context)
		{
			AIControl AICtrl = owner.GetAICtrl();

			SkillInfoC skillInfo = owner.GetInitPreferredSkill(owner);
			CanPlacedUnit target = AICtrl.getTarget();

			if(skillInfo != null && target != null)
			{
				if(!AIFunctions.canAttack(owner, target, skillInfo))
				{
					return;
				}

				// The cast calls ActorHero methods, so the owner has to be an ActorHero whenever
				// one of the handled cast types is reached.
				ActorHero hero = owner as ActorHero;
				AI_Cast_Type cast_type = (AI_Cast_Type)skillInfo.AICastType.GetValue();
				Skill_Target_Type_Enum target_type = (Skill_Target_Type_Enum)skillInfo.TargetType.GetValue();
				Vector3 pos = CellHelp.Pos2DToVec3(target.getCell().getCenterPos());

				switch(cast_type)
				{
					case AI_Cast_Type.NowTarget:
					{
						hero.ApplyHeroSkill(pos);
					}
					break;
					case AI_Cast_Type.SafetyArea:
					{ 
						if(target_type == Skill_Target_Type_Enum.Summon)
						{
							// 获得召唤的物体
							UnitBaseInfo ubi = hero.GetSummonUnitInfo(skillInfo);
							GLayerType_Enum gLayer_type = (GLayerType_Enum)ubi.layer.GetValue();
							Cell centerCell = null;
							int castDis = (int)skillInfo.MaxRange.GetValue();

							// GetSummonPlace writes its chosen cell to centerCell. When it finds
							// none, centerCell stays null and nothing is cast.
							AIFunctions.GetSummonPlace(hero.getCell(), 
							                           target.getCell(), 
							                           castDis, 
							                           true, 
							                           gLayer_type,
							                           out centerCell);

							if(centerCell != null)
							{
								pos = CellHelp.Pos2DToVec3(centerCell.getCenterPos());
								hero.ApplyHeroSkill(pos);
							}
						}
						else
						{
							List<Cell> cells = AIFunctions.getAttackableCell(hero, target);
							// Only the first attackable cell is used, and an empty list means no
							// cast. Cast types other than these two fall through the switch
							// without casting.
							if(cells.Count > 0)
							{
								Cell centerCell = cells[0];
								pos = CellHelp.Pos2DToVec3(centerCell.getCenterPos());
								hero.ApplyHeroSkill(pos);
							}
						}
					}
					break;
				}
			}
		}
	}
}
