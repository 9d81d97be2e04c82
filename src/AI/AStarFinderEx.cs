/*
 * Runs an A* search over grid cells, starting from a unit's cell. The search stops at the first
 * popped cell whose distance to the goal lies inside a minimum–maximum range, and the route is
 * written to pathReturn. A constructor fixes the goal cell and seeds the open set with the start
 * node at G cost 0. doFindPath then pops nodes, closes their cells and scores each enterable
 * neighbour. Step costs are 10 or 14, and the heuristic is biased toward the straight
 * start-to-goal line. If saveNearPath is called before the search, the node closest to the goal
 * range is tracked so that getNearPath can return a partial route after a failed search.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using inch.dramevo;

namespace AI
{
	public class AStarFinderEx
	{
		public AStarFinderEx(CanPlacedUnit fromUnit, CanPlacedUnit targetUnit, int minDistance, int maxDistance)
		{
			m_fromUnit = fromUnit;
			m_targetUnit = targetUnit;

			Cell fromCell = fromUnit.getCell();

			// The goal cell is refined twice: first by the target unit's location handler relative
			// to the start cell, then by the mover's own handler.
			m_targetCell = targetUnit.getLocationHandler().getNearCell(targetUnit.getCell(), fromCell);
			m_targetCell = fromUnit.getLocationHandler().getTargetNearCell(fromCell, m_targetCell);

			m_minDistance = minDistance;
			m_maxDistance = maxDistance;

			m_startNode = new NodeBase(fromCell);
			m_startNode.setGCost(0);
			addOpenNode(m_startNode);

			// deltaSG is the Y gap from start to goal. It is forced to 1 when zero so the division
			// below cannot divide by zero.
			deltaSG = fromCell.getY() - m_targetCell.getY();
			if(deltaSG == 0)
			{
				deltaSG = 1;
			}
			
			// expectedD is the scaled X-per-Y slope of the start-to-goal line. Example: start
			// (2,3), goal (8,0) gives deltaSG 3 and |(-6)*10/3| = 20. With a horizontal line,
			// deltaSG is 1, so dx 4 gives 40.
			expectedD = Math.Abs((fromCell.getX() - m_targetCell.getX()) * 10 / deltaSG);
		}
		
		public AStarFinderEx(CanPlacedUnit fromUnit, Cell targetCell, int minDistance, int maxDistance)
		{
			m_fromUnit = fromUnit;
			m_targetUnit = null;

			Cell fromCell = fromUnit.getCell();
			m_targetCell = targetCell; 
			m_minDistance = minDistance;
			m_maxDistance = maxDistance;
			
			m_startNode = new NodeBase(fromCell);
			m_startNode.setGCost(0);
			addOpenNode(m_startNode);
			
			deltaSG = fromCell.getY() - m_targetCell.getY();			
			if(deltaSG == 0)
			{
				deltaSG = 1;
			}

			expectedD = Math.Abs((fromCell.getX() - m_targetCell.getX()) * 10 / deltaSG);
		}
		
		private int deltaSG;
		
		private int expectedD;
		
		/// <summary>
		/// The heap and m_openCells must hold the same open nodes. This method and popLowestFNode
		/// update both together.
		/// </summary>
		private void addOpenNode(NodeBase node)
		{
			m_openNodes.Add(node);
			m_openCells.Add(node.getCell(), node);
		}		
		
		private NodeBase findOpenNode(Cell cell)
		{
			if(m_openCells.ContainsKey(cell))
			{
				return m_openCells[cell];
			}
			return null;
		}
		
		private NodeBase popLowestFNode()
		{
			NodeBase node = m_openNodes.Remove();
			m_openCells.Remove(node.getCell());
			return node;
		}

		/// <summary>
		/// Returns how far the node's distance lies outside [m_minDistance, m_maxDistance], or 0
		/// inside it. Example with min 1 and max 3: distance 5 gives 2, distance 2 gives 0. A
		/// distance of 0 to a plain cell gives 1. When chasing a unit, a distance of 0 is raised to
		/// 1 first, so it counts as in range.
		/// </summary>
		private int getGoalDistance(NodeBase node)
		{
			int offset = 0;

			// 取技能可释放位置需要使用 m_targetCell
			// 移动目的地则使用 目标的Cell
			if(m_targetUnit != null)
			{
				offset = AIFunctions.getDistance(m_fromUnit, node.getCell(), m_targetUnit);
			}
			else
			{
				offset = AIFunctions.getCellDistance(node.getCell(), m_targetCell);
			}


			if(m_targetUnit != null && offset == 0)
			{
				offset = 1;
			}

			if (offset > m_maxDistance)
			{
				return Math.Abs(offset - m_maxDistance);
			}
			
			if (offset < m_minDistance)
			{
				return Math.Abs(offset - m_minDistance);
			}
	
			return 0;
		}

		private bool isReachGoal(NodeBase node)
		{
			int dis = getGoalDistance(node);

			if(dis != 0)
			{
				return false;
			}

			return true;
		}
				
		static private int GetGCost(Cell p1, Cell p2)
		{
			if (p1.getX() == p2.getX() || p1.getY() == p2.getY())// keep straight cost 10
				return 10;
			
			return 14; // 1.4 * 10
		}

		private int GetHCostWithAngle(Cell startNode, Cell currNode, Cell goalNode)
		{
			// The heuristic is 15 times the Manhattan distance plus how far this cell's slope to
			// the goal strays from expectedD. Example: current (5,2), goal (8,0), expectedD 20: dv
			// = 15*5 = 75, actualD = |(-3)*10/2| = 15, so H = 5 + 75 = 80.
			int dv = 15 * (Math.Abs(currNode.getX() - goalNode.getX()) + Math.Abs(currNode.getY() - goalNode.getY()));
					
			int deltaCG = currNode.getY() - goalNode.getY();
			if (deltaCG == 0)
			{
				  deltaCG = 1;
			}
			
			int actualD = Math.Abs((currNode.getX() - goalNode.getX()) * 10 / deltaCG);
						
			return Math.Abs(this.expectedD - actualD) + dv;			
		}

		private void constructPath(NodeBase lastNode)
		{
			// Walks the parent links back from the goal and prepends each cell, stopping before
			// the start node. The start cell is never in the path, and reaching the goal at the
			// start leaves the path empty.
			for (NodeBase currNode = lastNode; currNode != null && currNode != m_startNode; currNode = currNode.getParent())
			{
				pathReturn.AddFirst(currNode.getCell());
			}
		}

		/// return true:success; return false:failed; 
		public bool doFindPath()
		{
			while (m_openNodes.Count > 0)
			{
				//select next target node with least F value
				NodeBase node = popLowestFNode();
				if (isReachGoal(node))// goal
				{
					constructPath(node);
					return true;
				}
				
				m_closeSets.Add(node.getCell());
				foreach (Cell neighborCell in node.getCell().getNeighbors())
				{
					if (neighborCell == null || m_closeSets.Contains(neighborCell))
					{
						continue;
					}
					// Cells the unit cannot enter are never opened, so they are never searched and
					// never become the nearest node.
					if(!m_fromUnit.testEnterCell(neighborCell))
					{
						continue;
					}
					int tentativeGScore = node.getGCost() + GetGCost(node.getCell() , neighborCell);
					
					NodeBase testNode = findOpenNode(neighborCell);
					
					bool bFind = testNode == null ? false :true;
					if (!bFind)
					{
						testNode = new NodeBase(neighborCell);
					}
					// A new cell, or an open cell reached more cheaply, gets this node as its
					// parent plus fresh G and H. H always measures toward m_targetCell, even when
					// a target unit is set.
					if (!bFind || tentativeGScore < testNode.getGCost())
					{
						testNode.setParent(node);
						testNode.setGCost(tentativeGScore);
						testNode.setHCost(GetHCostWithAngle(m_startNode.getCell(), neighborCell, m_targetCell));
						if (!bFind)
						{
							addOpenNode(testNode);
						}
						
						tryUpdateNearestNode(testNode);
					}
				}
			}
			return false;
		}

		public LinkedList<Cell> pathReturn = new LinkedList<Cell>();
		/// <summary>
		/// 1000 is passed to the heap's constructor.
		/// </summary>
		public BinaryHeap<NodeBase> m_openNodes = new BinaryHeap<NodeBase>(1000);
		public Dictionary<Cell, NodeBase> m_openCells = new Dictionary<Cell, NodeBase>();
		public HashSet<Cell> m_closeSets = new HashSet<Cell>();
		
		private NodeBase m_startNode;
		
		private CanPlacedUnit m_fromUnit;
		private CanPlacedUnit m_targetUnit;		
		private int m_minDistance;
		private int m_maxDistance;
		private Cell m_targetCell;

		// 找出最接近的方法
		private NodeBase m_nearestNode;
		private LinkedList<Cell> m_nearPath;
		private bool m_saveNearPath;
		private int m_minGoalDistance;

		public void saveNearPath()
		{
			this.m_saveNearPath = true;
		}

		/// <summary>
		/// Runs only after saveNearPath. On first use the nearest node starts as the start node
		/// with its own goal distance. A node replaces it when its goal distance is smaller, or
		/// equal with G not larger. Example: the nearest has distance 2 and G 30; a node with
		/// distance 2 and G 24 replaces it, one with G 40 does not.
		/// </summary>
		private void tryUpdateNearestNode(NodeBase testNode)
		{
			if(m_saveNearPath == false)
			{
				return;
			}

			int dis = getGoalDistance(testNode);
			if(m_nearestNode == null)
			{
				m_nearestNode = m_startNode;
				m_minGoalDistance = getGoalDistance(m_startNode);
			}

			if(m_minGoalDistance < dis)	
			{
				return;
			}
			
			if(m_minGoalDistance == dis && m_nearestNode.getGCost() < testNode.getGCost())
			{
				return;
			}
			
			m_nearestNode = testNode;
			m_minGoalDistance = dis;
		}

		/// <summary>
		/// The list is built once and cached. If no nearest node was ever recorded, it stays empty.
		/// </summary>
		public LinkedList<Cell> getNearPath()
		{
			if(m_nearPath != null)
			{
				return m_nearPath;
			}

			m_nearPath = new LinkedList<Cell>();

			for (NodeBase currNode = m_nearestNode; currNode != null && currNode != m_startNode; currNode = currNode.getParent())
			{
				m_nearPath.AddFirst(currNode.getCell());
			}

			return m_nearPath;
		}
	}	
}
