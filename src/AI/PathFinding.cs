/*
 * Runs an A* search over grid cells for one unit, from a start cell to a goal cell. NodeBase holds
 * each cell's parent link and its g, h and f = g + h costs, and it serves as a heap entry keyed by
 * f. doFindPath pops the lowest-f node, closes its cell, and relaxes the neighbours the unit may
 * enter, scoring them with GetGCost and GetHCostWithAngle. When the goal is popped, it writes the
 * route into pathReturn. m_openNodes and m_openCells hold the same open nodes and are always
 * updated together.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

namespace AI
{
    //有优先级的节点
    public class NodeBase : HeapNode<NodeBase>
    {
        /// <summary>
        /// Link back toward the start, rewritten whenever a cheaper route reaches this node;
        /// constructPath follows it.
        /// </summary>
        private NodeBase m_parent;
        private Cell m_cell;
        /// <summary>
        /// Every cost setter recomputes this as m_g + m_h.
        /// </summary>
        private int m_f;
        private int m_g;
        private int m_h;

        public NodeBase(Cell cell)
        {
            m_cell = cell;
            m_g = 0;
            m_h = 0;
            m_f = 0;
        }

        public NodeBase getParent()
        {
            return m_parent;
        }

        public void setParent(NodeBase parent)
        {
            m_parent = parent;
        }

        public void setGCost(int cost)
        {
            m_g = cost;
            updateFCost();
        }
        public void setHCost(int cost)
        {
            m_h = cost;
            updateFCost();
        }

        private void updateFCost()
        {
            m_f = m_g + m_h; 
        }

        public int getFCost()
        {
            return m_f;
        }

        public int getGCost()
        {
            return m_g;
        }

        public int getHCost()
        {
            return m_h;
        }

        public Cell getCell()
        {
            return m_cell;
        }

        public int getHeapKey()
        {
            return m_f;
        }
        /// <summary>
        /// Returns 1 only when this f is larger, and equal costs give -1.
        /// </summary>
        public int CompareHeapKey(NodeBase other)
        {
            return m_f > other.m_f ? 1 : -1;
        }
    }

    public class AStarFinder
    {
        public enum HeuristicFormula
        {
            Manhattan,
            MaxDXDY,
            DiagonalShortCut,
            Euclidean,
            EuclideanNoSQR,
            Custom1,
            Custom2,
            CustomManhattan,
            CustomAngle,
            FormulaNum
        }

        private NodeBase m_startNode;
        private NodeBase m_goalNode;
        /// <summary>
        /// The heap and the dictionary mirror each other through addOpenNode and popLowestFNode, so
        /// an open cell's node can be found without searching the heap.
        /// </summary>
        public BinaryHeap<NodeBase> m_openNodes = new BinaryHeap<NodeBase>(1000);
        public Dictionary<Cell, NodeBase> m_openCells = new Dictionary<Cell, NodeBase>();

        /// <summary>
        /// Cells already expanded; doFindPath never reopens them.
        /// </summary>
        public HashSet<Cell> m_closeSets = new HashSet<Cell>();
        public CanPlacedUnit m_userUnit;

        /// <summary>
        /// Filled by constructPath from the first step to the goal, leaving out the start cell, and
        /// empty until a path is found.
        /// </summary>
        public LinkedList<Cell> pathReturn = new LinkedList<Cell>();

        /// <summary>
        /// deltaSG is the start-to-goal Y offset, forced to 1 when zero so the division never
        /// fails. expectedD is |dx*10/dy| of the straight line; for example, start (2,1) and goal
        /// (8,4) give deltaSG -3 and expectedD |-60/-3| = 20.
        /// </summary>
        private int deltaSG;
        private int expectedD;


        /// <summary>
        /// The start node gets g 0 and is put on the open list, so doFindPath can run straight
        /// away.
        /// </summary>
        public AStarFinder(CanPlacedUnit owner, Cell start, Cell goal)
        {
            m_startNode = new NodeBase(start);
            m_startNode.setGCost(0);
            m_goalNode = new NodeBase(goal);
            addOpenNode(m_startNode);
            m_userUnit = owner;

            deltaSG = start.getY() - goal.getY();
            if (deltaSG == 0)
            {
                deltaSG = 1;
            }
            expectedD = Math.Abs((start.getX() - goal.getX()) * 10 / deltaSG);
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so doFindPath calls this only for cells that
        /// are not already open.
        /// </summary>
        private void addOpenNode(NodeBase node)
        {
            m_openNodes.Add(node);
            m_openCells.Add(node.getCell(), node);
        }

        private NodeBase findOpenNode(Cell cell)
        {
            if (m_openCells.ContainsKey(cell))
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

        private bool isReachGoal(NodeBase node)
        {
            return node.getCell() == m_goalNode.getCell();
        }

        /// <summary>
        /// A step along the same row or column costs 10, and any other step costs 14.
        /// </summary>
        private static int GetGCost(Cell p1, Cell p2)
        {
            if (p1.getX() == p2.getX() || p1.getY() == p2.getY())
            {
                return 10;
            }
            return 14;
        }

        /// <summary>
        /// The formula is fixed to Custom1. For example, dx 5 and dy 2 give Diag 3 and Diag2
        /// (5+2-3)/2 = 2, so h = 10*(2+3+5+2) = 120.
        /// </summary>
        private static int GetHCost(Cell start, Cell goal)
        {
            int d = 10;
            int h = 0;
            HeuristicFormula Formula = HeuristicFormula.Custom1;
            switch (Formula)
            {
                case HeuristicFormula.Manhattan:
                    
                    h = d * (Math.Abs(start.getX() - goal.getX()) + Math.Abs(start.getY() - goal.getY()));
                    break;
                case HeuristicFormula.CustomManhattan:
                    h = d * (Math.Abs(start.getX() - goal.getX()) / 2 + Math.Abs(start.getY() - goal.getY()));
                    break;
                case HeuristicFormula.MaxDXDY:
                    h = d * Math.Max(Math.Abs(start.getX() - goal.getX()), Math.Abs(start.getY() - goal.getY()));
                    break;
                case HeuristicFormula.DiagonalShortCut:
                    int diag = Math.Min(Math.Abs(start.getX() - goal.getX()), Math.Abs(start.getY() - goal.getY()));
                    int straight = Math.Abs(start.getX() - goal.getX()) + Math.Abs(start.getY() - goal.getY());
                    h = d * 2 * diag + d * (straight - 2 * diag);
                    break;
                case HeuristicFormula.Euclidean:
                    h = (int)(d * Math.Sqrt(Math.Pow(start.getX() - goal.getX(), 2) + Math.Pow(start.getY() - goal.getY(), 2)));
                    break;
                case HeuristicFormula.EuclideanNoSQR:
                    h = (int)(d * (Math.Pow(start.getX() - goal.getX(), 2) + Math.Pow(start.getY() - goal.getY(), 2)));
                    break;
                case HeuristicFormula.Custom1:
                    int dxy = Math.Abs(goal.getX() - start.getX());
                    int OrthDist = Math.Abs(goal.getY() - start.getY());
                    int Diag = Math.Abs(dxy - OrthDist);
                    int Diag2 = Math.Abs((dxy + OrthDist - Diag) / 2);
                    h = d * (Diag2 + Diag + dxy + OrthDist);
                    break;
                case HeuristicFormula.Custom2:
                    break;
            }
            return (int)h;
        }

        /// <summary>
        /// Adds to 15 times the Manhattan distance a penalty for how far the current cell's
        /// dx*10/dy ratio strays from expectedD. For example, current (5,2) and goal (8,4) give
        /// currD |-30/-2| = 15 and h 75, so the result is |20-15| + 75 = 80. startNode is not read.
        /// </summary>
        private int GetHCostWithAngle(Cell startNode, Cell currNode, Cell goalNode)
        {

            int d = currNode.getY() - goalNode.getY();
            if (d == 0)
            {
                d = 1;
            }
            int currD = Math.Abs((currNode.getX() - goalNode.getX()) * 10 / d);

            int h = 15 * (Math.Abs(currNode.getX() - goalNode.getX()) + Math.Abs(currNode.getY() - goalNode.getY()));

            return Math.Abs(expectedD - currD) + h;
        }

        /// <summary>
        /// Walks the parents back from the last node and prepends each cell, so the list runs from
        /// start to goal without the start cell.
        /// </summary>
        private void constructPath(NodeBase lastNode)
        {
            for (NodeBase tmp = lastNode; tmp != null && tmp != m_startNode; tmp = tmp.getParent())
            {
                pathReturn.AddFirst(tmp.getCell());
            }
        }

        /// <summary>
        /// Returns true and fills pathReturn when the goal cell is popped, and false once the open
        /// list runs out. Neighbours that are null, closed or rejected by testEnterCell are
        /// skipped. A goal cell the unit cannot enter never gets onto the open list, so the search
        /// then ends false.
        /// </summary>
        public bool doFindPath()
        {
            while (m_openNodes.Count > 0)
            {
                NodeBase posNode = popLowestFNode();
                if (isReachGoal(posNode))
                {
                    constructPath(posNode);
                    return true;
                }
                m_closeSets.Add(posNode.getCell());
                //get neighbor
                foreach (Cell c in posNode.getCell().getNeighbors())
                {
                    if (c == null || m_closeSets.Contains(c))
                    {
                        continue;
                    }
                    if (!m_userUnit.testEnterCell(c))
                    {
                        continue;
                    }
                    int temp_gCost = posNode.getGCost() + GetGCost(posNode.getCell(), c);
                    NodeBase nb = findOpenNode(c);

                    bool isInOpenSet = nb == null ? false : true;
                    if (!isInOpenSet)
                    {
                        nb = new NodeBase(c);
                        
                    }
                    // New nodes always take this branch. An open node takes it only when the new
                    // route is cheaper, and then its parent and costs are rewritten in place.
                    if (!isInOpenSet || temp_gCost < nb.getGCost())
                    {
                        nb.setParent(posNode);
                        nb.setGCost(temp_gCost);
                        nb.setHCost(GetHCostWithAngle(m_startNode.getCell(), c, m_goalNode.getCell()));
                        if (!isInOpenSet)
                        {
                            addOpenNode(nb);
                        }
                    }
                }
            }
            return false;
        }
    }
}
