/*
 * Idle fallback for defending units. On entering the grid it stores the unit's cell and facing.
 * Whenever the unit goes idle away from that cell, it plans a path back and starts MoveAction,
 * then restores the stored facing.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;
using static GameGridN;

namespace AI
{
	public class GoHome : Behaviour
	{
		public GoHome()
			: base(BehaviourType.GoHome, -1, 0)
		{
			registerEvent(EventType.Idle, onSelfIdle);            
			registerEvent(EventType.EnterGrid, onEnterGrid);            
		}

		public void onEnterGrid(CanPlacedUnit owner, AIContext context)
		{
			// 记录原本的位置和朝向
			owner.GetAICtrl().registerData(RegisterDataType.initCell, owner.getCell());
			owner.GetAICtrl().registerData(RegisterDataType.initDir, owner.getDir());
		}

		// 如果处于守方，而且没有发现目标，会回归自己原本的位置面向
		public void onSelfIdle(CanPlacedUnit owner, AIContext context)
		{
			AIControl AICtrl = owner.GetAICtrl();

			Cell initCell = (Cell)AICtrl.getRegisterData(RegisterDataType.initCell);
			if(initCell != owner.getCell())
			{
				AICtrl.setTargetCell((Cell)AICtrl.getRegisterData(RegisterDataType.initCell));

				// Min and max distance 0 ask for a path that ends on the stored cell itself. A
				// missing or empty path returns early, which also skips the facing reset for this
				// idle event.
				LinkedList<Cell> path = AIFunctions.findPath(owner, initCell, 0, 0);
				if(path == null || path.Count == 0)
				{
					return;
				}
				
				AICtrl.setTargetCell(path.Last.Value);
				AICtrl.setPaths(path);
				AICtrl.getActionControl().setAction(MoveAction.getInstance());
			}

			eDirection dir = (eDirection)AICtrl.getRegisterData(RegisterDataType.initDir);
			if(dir != owner.getDir())
			{
				owner.setDir(dir);
			}
		}
	}
}
