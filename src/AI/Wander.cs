/*
 * Reacts to SelectTargetFailed. If the unit still has no target, it takes the first unit of the
 * priority list and plans a path with findNearPath. A non-empty path is stored and MoveAction is
 * started toward its last cell.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

namespace AI
{
	public class Wander : Behaviour
	{
		public Wander()
			: base(BehaviourType.Wander, -1, 0)
		{
			registerEvent(EventType.SelectTargetFailed, onSelectTargetFailed);
		}
		
		public void onSelectTargetFailed(CanPlacedUnit owner, AIContext context)
		{
			
			AIControl AICtrl = owner.GetAICtrl();

			// 已有目标，不需要走位
			CanPlacedUnit firstUnit = AICtrl.getTarget();
			if(firstUnit != null)
			{
				return;
			}

			BinaryHeap<CanPlacedUnit> units = AIFunctions.getAttackableUnitsByPRI(owner);
			
			if(units == null)
			{
				return;
			}

			// FirstNode reads the top unit without removing it from the heap.
			firstUnit = units.FirstNode();

			LinkedList<Cell> path = AIFunctions.findNearPath(owner, firstUnit);
			
			if (path == null || path.Count == 0 )
			{
				return;
			}
			
			AICtrl.setTargetCell(path.Last.Value);
			AICtrl.setPaths(path);
			AICtrl.getActionControl().setAction(MoveAction.getInstance());
		}
	}
}
