/*
 * Implements the concrete unit actions: attacking or healing a target, casting a hero skill,
 * freezing, stun, idle, and stepping along a path. Each action is one shared instance, so all
 * per-unit progress is read and written through the owner's AIControl, and onStop resets the timer
 * that the next start depends on. Actions end themselves by switching to idle and then sending the
 * behaviours an event such as AttackSuccess or MoveFailed, so a handler reacting to it finds the
 * unit idle and can set the next action. Idle drives decisions by offering behaviours a chance to
 * pick a new action every frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

namespace AI
{
	//通用攻击动作，用于任何攻击
	public class BaseAttackAction : Action
	{
		protected BaseAttackAction()
		{
		}
		

		/// <summary>
		/// Uses the forced switch because testStop still returns false while the attack timer is
		/// below the recovery time, which would make setAction refuse.
		/// </summary>
		void onAttackFailed(CanPlacedUnit owner)
		{
			owner.GetAICtrl().getActionControl().forceSetAction(null);
			owner.GetAICtrl().getBehaviourControl().onMessage(EventType.AttackFailed, null);
		}

		/// <summary>
		/// Called once testStop is true, so the normal switch is accepted; onStop then resets the
		/// attack timer to 0.
		/// </summary>
		protected void onAttackSuccessed(CanPlacedUnit owner)
		{
			owner.GetAICtrl().getActionControl().setAction(null);
			owner.GetAICtrl().getBehaviourControl().onMessage(EventType.AttackSuccess, null);
		}

		public override void onStart(CanPlacedUnit owner)
		{
			
		}

		protected virtual CanPlacedUnit getTarget(CanPlacedUnit owner)
		{
			return owner.GetAICtrl().getTarget();
		}

		/// <summary>
		/// Turns toward the target first, fires the skill once, then waits out the recovery.
		/// Example with recovery 500 and frames of 100: the first frame fires and sets the timer to
		/// -1, later frames give 99, 199, 299, 399, 499, 599, and at 599 the attack succeeds.
		/// </summary>
		public override void process(CanPlacedUnit owner, int DeltaTime)
		{
			AIControl ai = owner.GetAICtrl();
			int attackTime = ai.getAttackTime();
			CanPlacedUnit target = getTarget(owner);
			if (target != null)
			{
				Cell our = owner.getLocationHandler().getNearCell(owner.getCell(), target.getCell());
				Cell others = target.getLocationHandler().getNearCell(target.getCell(), owner.getCell());
				if (owner.isRotable())
				{
					GameGridN.eDirection currentDir = AIFunctions.getDirection(our, others);
					// Turning happens at most once per rotate interval; between turns the interval
					// counts down by elapsed time.
					if (owner.getRotateInterval() <= 0)
					{
						if (AIFunctions.needRotate(owner.getDir(), currentDir))
						{
							// When canRotate refuses the full turn, the unit takes the direction
							// getNearDir gives and keeps turning on later intervals.
							if (AIFunctions.canRotate(owner.getDir(), currentDir))
							{
								owner.setDir(currentDir);
							}
							else
							{
								GameGridN.eDirection temp = AIFunctions.getNearDir(owner.getDir(), currentDir);
								owner.setDir(temp);
							}
							owner.resetRotateInterval();
						}
					}
					else
					{
						owner.setRotateInterval(owner.getRotateInterval() - DeltaTime);
					}
					// No attack progress is made while the unit is not yet facing the target.
					if (AIFunctions.needRotate(owner.getDir(), currentDir))
					{
						return;
					}
				}
			}
			else if (attackTime == 0)
			{
				// No target and nothing fired yet, so the unit drops back to idle, overriding
				// testStop.
				ai.getActionControl().forceSetAction(null);
				return;
			}
			if (attackTime == 0)
			{
				SkillInfoC skillInfo = ai.getSkill();
				if (skillInfo == null)
				{
					onAttackFailed(owner);
					return;
				}
				// Reached only with a target, since the null-target case returned above. -1 marks
				// the hit as fired, so later frames only count recovery.
				ai.setAttackTime(-1);
				owner.ApplySkill(target, skillInfo.id.GetValue());
				return;
			}

			// If the target is lost during recovery, counting simply continues.
			attackTime += DeltaTime;
			ai.setAttackTime(attackTime);
			if (testStop(owner))
			{
				onAttackSuccessed(owner);
			}
		}
		/// <summary>
		/// Resets the timer so that the next start of any attack action fires again.
		/// </summary>
		public override void onStop(CanPlacedUnit owner)
		{
			owner.GetAICtrl().setAttackTime(0);
		}

		/// <summary>
		/// A dead unit may always be switched; otherwise the action holds until the timer reaches
		/// the recovery time.
		/// </summary>
		public override bool testStop(CanPlacedUnit owner)
		{
			if (owner.getUnitStateCtrl().hasState(UNIT_STATE.US_DEAD))
			{
				return true;
			}
			AIControl ai = owner.GetAICtrl();
			int attackTime = ai.getAttackTime();
			int skillRigid = ai.getSkillRigid();
			if (attackTime < skillRigid)
			{
				return false;
			}
			return true;
		}
	}

	//普通攻击
	public class AttackAction : BaseAttackAction
	{
		protected AttackAction() { }
		/// <summary>
		/// Shared singleton; the protected constructor lets HeroSkillAction derive from it.
		/// </summary>
		static AttackAction instance = new AttackAction();
		public static AttackAction getInstance()
		{
			return instance;
		}
	}

	public class HealAction : BaseAttackAction
	{
		protected HealAction() { }
		static HealAction instance = new HealAction();
		public static HealAction getInstance()
		{
			return instance;
		}
		/// <summary>
		/// Same attack flow, aimed at the heal target instead of the attack target.
		/// </summary>
		protected override CanPlacedUnit getTarget(CanPlacedUnit owner)
		{
			return owner.GetAICtrl().getHealTarget();
		}
	}

	public class FrozeAction : Action
	{
		private FrozeAction() { }
		static FrozeAction m_instance = new FrozeAction();

		public static FrozeAction getInstance()
		{
			return m_instance;
		}

		public override void onStart(CanPlacedUnit owner)
		{
			AnimController anim = owner.getPerformer().getAnimController();
			if (anim != null && !owner.getUnitStateCtrl().hasState(UNIT_STATE.US_DEAD))
			{
				anim.PlayFixedIdle(0);
			}
		}
		/// <summary>
		/// Counts the freeze time down by elapsed time and returns to idle once it is at or below
		/// zero. Example with 250 and frames of 100: 150, 50, -50, and the fourth frame ends the
		/// freeze.
		/// </summary>
		public override void process(CanPlacedUnit owner, int DeltaTime)
		{
			AIControl ai = owner.GetAICtrl();
			int frozeTime = ai.getFrozeTime();
			if (testStop(owner))
			{
				ai.setFrozeTime(0);
				ai.getActionControl().setAction(null);
			}
			ai.setFrozeTime(frozeTime - DeltaTime);
		}

		public override bool testStop(CanPlacedUnit owner)
		{
			int frozeTime = owner.GetAICtrl().getFrozeTime();
			if (frozeTime <= 0)
			{
				return true;
			}
			return false;
		}
	}

	public class HeroSkillAction : AttackAction
	{
		private HeroSkillAction() { }
		static HeroSkillAction m_instance = new HeroSkillAction();

		public static HeroSkillAction getInstance()
		{
			return m_instance;
		}

		/// <summary>
		/// Casts immediately on start, using the skill and the cast position stored on the AI
		/// control. The owner must be an ActorHero; otherwise the as cast leaves hero null and the
		/// call throws.
		/// </summary>
		public override void onStart(CanPlacedUnit owner)
		{
			AIControl ai = owner.GetAICtrl();
			SkillInfoC skillInfo = ai.getSkill();
			ActorHero hero = owner as ActorHero;
			Pos2D pos = ai.getRegisterData(RegisterDataType.SkillCastPos) as Pos2D;
			hero.CastHeroSkill(pos, skillInfo);
		}
		/// <summary>
		/// Unlike the base attack there is no turning or firing step; the cast already happened in
		/// onStart, so only the recovery time is counted.
		/// </summary>
		public override void process(CanPlacedUnit owner, int DeltaTime)
		{
			AIControl ai = owner.GetAICtrl();
			int attackTime = ai.getAttackTime();
			
				attackTime += DeltaTime;
				ai.setAttackTime(attackTime);
				if (testStop(owner))
				{
					onAttackSuccessed(owner);
				}
			
		}

		public override bool testStop(CanPlacedUnit owner)
		{
			if (owner.getUnitStateCtrl().hasState(UNIT_STATE.US_DEAD))
			{
				return true;
			}
			AIControl ai = owner.GetAICtrl();
			int attackTime = ai.getAttackTime();
			int skillRigid = ai.getSkillRigid();
			if (attackTime < skillRigid)
			{
				return false;
			}
			return true;
		}
	}

	//Idle
	public class IdleAction : Action
	{
		private IdleAction() { }
		static IdleAction m_instance = new IdleAction();

		public static IdleAction getInstance()
		{
			return m_instance;
		}

		public override void onStart(CanPlacedUnit owner)
		{
			AnimController anim = owner.getPerformer().getAnimController();
			if (anim != null && !owner.getUnitStateCtrl().hasState(UNIT_STATE.US_DEAD))
			{
				anim.PlayFixedIdle(0);
			}
		}

		/// <summary>
		/// Sends Idle to behaviours in ascending priority-key order and stops at the first one
		/// whose handler switched the action away from idle. The keys are copied first because
		/// handlers may add or remove behaviours while this loop runs.
		/// </summary>
		public void tryChangeAction(CanPlacedUnit owner)
		{
			SortedDictionary<int, Behaviour> list = owner.GetAICtrl().getBehaviourControl().getBehavioursByPrioritys();
			ActionControl actionCtrl = owner.GetAICtrl().getActionControl();
			List<int> keys = new List<int>(list.Keys);
			foreach (int key in keys)
			{
				Behaviour behaviour = list[key];
				behaviour.onMessage(EventType.Idle, owner, null);
				if (actionCtrl.getAction() != this)
				{
					break;
				}
			}
		}

		public override void process(CanPlacedUnit owner, int DeltaTime)
		{
			tryChangeAction(owner);
		}
		
	}

	public class MoveAction : Action
	{
		private MoveAction() { }
		static MoveAction m_instance = new MoveAction();

		public static MoveAction getInstance()
		{
			return m_instance;
		}

		/// <summary>
		/// Clears the leftover step time so a new move starts from whole steps.
		/// </summary>
		public override void onStart(CanPlacedUnit owner)
		{
			owner.GetAICtrl().setMoveMakeUp(0);
			owner.getPerformer().getAnimController().PlayRun();
		}

		void onMoveFailed(CanPlacedUnit owner)
		{
			owner.GetAICtrl().getActionControl().setAction(null);
			owner.GetAICtrl().getBehaviourControl().onMessage(EventType.MoveFailed, null);
		}

		void onMoveSuccessed(CanPlacedUnit owner)
		{
			owner.GetAICtrl().getActionControl().setAction(null);
			owner.GetAICtrl().getBehaviourControl().onMessage(EventType.MoveSuccess, null);
		}

		/// <summary>
		/// A pending position exists when an earlier step left the current cell without landing in
		/// the next path cell. This returns true when such a position exists and the next step is
		/// straight, or when that position lies opposite the step on either axis; the unit then
		/// walks back toward its committed position first.
		/// </summary>
		bool needBack(CanPlacedUnit owner)
		{
			Pos2D posMakeUp = owner.getPosMakeup();
			if (posMakeUp == null) return false;
			Cell cell = owner.GetAICtrl().getPaths().First.Value;
			Cell current = owner.getCell();
			Pos2D pos = owner.getPos();
			int xDir = cell.getX() - current.getX();
			int yDir = cell.getY() - current.getY();
			int xMakeupDir = posMakeUp.m_x - pos.m_x;
			int yMakeupDir = posMakeUp.m_y - pos.m_y;
			if (xDir == 0 || yDir == 0)
			{
				return true;
			}
			if (xDir * xMakeupDir < 0)
			{
				return true;
			}
			if (yDir * yMakeupDir < 0)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// The path must hold at least one cell, and its first cell is the next one to enter. The
		/// unit turns toward it the same way the attack does, then converts elapsed time into unit
		/// steps.
		/// </summary>
		public override void process(CanPlacedUnit owner, int DeltaTime)
		{
			AIControl ai = owner.GetAICtrl();
			Cell currentCell = owner.getCell();

			Cell cell = ai.getPaths().First.Value;
			if (cell == null || !owner.testEnterCell(cell))
			{
				onMoveFailed(owner);
				return;
			}
			GameGridN.eDirection currentDir = AIFunctions.getDirection(currentCell, cell);
			if (owner.getRotateInterval() <= 0)
			{
				if (AIFunctions.needRotate(owner.getDir(), currentDir))
				{
					if (AIFunctions.canRotate(owner.getDir(), currentDir))
					{
						owner.setDir(currentDir);
					}
					else
					{
						GameGridN.eDirection temp = AIFunctions.getNearDir(owner.getDir(), currentDir);
						owner.setDir(temp);
					}
					owner.resetRotateInterval();
				}
			}
			else
			{
				owner.setRotateInterval(owner.getRotateInterval() - DeltaTime);
			}
			if (AIFunctions.needRotate(owner.getDir(), currentDir))
			{
				return;
			}

			int timeInterval = 0;
			int i = 0;

			if (!needBack(owner))
			{
				int xDir = cell.getX() - currentCell.getX();
				int yDir = cell.getY() - currentCell.getY();
				bool sameDir = xDir * yDir == 0 ? true : false;
				if (sameDir)
				{
					// Time per position unit: straight steps use 64 as the rate factor and
					// diagonal steps 42. With WalkSpeed 1, a straight step takes 1000/64 = 15 and
					// a diagonal one 1000/42 = 23 after truncation.
					timeInterval = (int)(1000 / (owner.WalkSpeed * 64f));
				}
				else
				{
					timeInterval = (int)(1000 / (owner.WalkSpeed * 42f));
				}

				// Whole steps due this frame; the remainder is carried over. Example: carry 5,
				// DeltaTime 33, step 15 gives 38 / 15 = 2 steps and a carry of 8.
				i = (ai.getMoveMakeUp() + DeltaTime) / timeInterval;
				Pos2D tempPos = owner.getPos();
				// Continues from the pending position if a previous step left one.
				if (owner.getPosMakeup() != null)
				{
					tempPos = owner.getPosMakeup();
				}
				Pos2D pos = tempPos.DeepCopy();
				int iLoop = i;
				for (i = 0; i < iLoop; i++)
				{
					pos.m_x += xDir;
					pos.m_y += yDir;
					// Still inside the current cell, so the position is committed directly.
					if (owner.getPos().isSameCell(pos))
					{
						owner.setPos(pos);
					}
					else
					{
						Cell tempCell = owner.getGrid().GetCell(pos);
						// Left the current cell but not into the path's next cell, so the position
						// is kept as pending instead of committed.
						if (tempCell != cell)
						{
							owner.setPosMakeup(pos);
						}
						else
						{
							// A refused position ends the move as failed.
							if (!owner.setPos(pos))
							{
								onMoveFailed(owner);
								return;
							}
							// Landed in the next path cell, so that cell is consumed; an empty
							// path ends the move successfully.
							ai.getPaths().RemoveFirst();
							if (ai.getPaths().Count == 0)
							{
								ai.getActionControl().setAction(null);
								onMoveSuccessed(owner);
								return;
							}
						}
					}
				}
			}
			else
			{
				Pos2D posMakeUp = owner.getPosMakeup();
				Pos2D pos = owner.getPos();
				int xMakeupDir = pos.m_x - posMakeUp.m_x;
				int yMakeupDir = pos.m_y - posMakeUp.m_y;
				// Walks back one unit per step on both axes toward the committed position.
				xMakeupDir = xMakeupDir > 0 ? 1 : -1;
				yMakeupDir = yMakeupDir > 0 ? 1 : -1;
				timeInterval = (int)(1000f / (owner.WalkSpeed * 42f));
				i = (ai.getMoveMakeUp() + DeltaTime) / timeInterval;
				Pos2D tempPos = owner.getPos();
				Pos2D tpos = posMakeUp.DeepCopy();
				int iLoop = i;
				for (i = 0; i < iLoop; i++)
				{
					tpos.m_x += xMakeupDir;
					tpos.m_y += yMakeupDir;
					if (posMakeUp.isSameCell(tpos))
					{
						owner.setPosMakeup(tpos);
					}
					else
					{
						owner.setPosMakeup(null);
						bool result = owner.setPos(tpos);
						// The break skips the loop increment, so this line counts the step that
						// left the pending cell in the carry calculation.
						i++;
						break;
					}
				}
			}

			// Subtracts the time spent on the steps taken and keeps the rest for the next frame.
			ai.setMoveMakeUp(ai.getMoveMakeUp() + DeltaTime - (i * timeInterval));
			return;
		}

		public override void onStop(CanPlacedUnit owner)
		{
			owner.GetAICtrl().setMoveMakeUp(0);
		}
	}

	public class StunAction : Action
	{
		private StunAction() { }
		static StunAction m_instance = new StunAction();

		public static StunAction getInstance()
		{
			return m_instance;
		}

		public override void onStart(CanPlacedUnit owner)
		{
			AnimController anim = owner.getPerformer().getAnimController();
			if (anim != null && !owner.getUnitStateCtrl().hasState(UNIT_STATE.US_DEAD))
			{
				anim.PlayFixedIdle(0);
			}
		}
		/// <summary>
		/// Waits until the stun state is gone. While stunned, testStop is false, so only
		/// forceSetAction can replace this action.
		/// </summary>
		public override void process(CanPlacedUnit owner, int DeltaTime)
		{
			if (testStop(owner))
			{
				owner.GetAICtrl().getActionControl().setAction(null);
			}
		}

		public override bool testStop(CanPlacedUnit owner)
		{
			return !owner.getUnitStateCtrl().hasState(UNIT_STATE.US_STUN);
		}
	}	
}
