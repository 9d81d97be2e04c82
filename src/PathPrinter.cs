/*
 * Draws a path of grid cells as editor gizmos. A caller hands in a linked list of cells and,
 * optionally, a color. Each gizmo pass joins consecutive cells with lines and marks each cell with
 * a 0.5-unit cube.
 */
using System.Collections.Generic;
using UnityEngine;

public class PathPrinter : MonoBehaviour
{
    private LinkedList<Cell> m_pathNodes;
    private Color m_color = Color.white;

    public PathPrinter()
    {
    }

    public void setPathNodes(LinkedList<Cell> pathNodes)
    {
        m_pathNodes = pathNodes;
    }

    public void setColor(Color color)
    {
        m_color = color;
    }

    void OnDrawGizmos()
	{
        if (m_pathNodes == null || m_pathNodes.Count == 0)
            return;

        Gizmos.color = m_color;
        Vector3 cubeSize = new Vector3(0.5f,0.5f,0.5f) ; 
        LinkedListNode<Cell> current = m_pathNodes.First;
        // A lone cell only gets a cube, because the loop below reads current.Next, which would be
        // null. With cells A, B and C, the loop draws A–B and then B–C, so inner cubes are drawn
        // twice.
        if (m_pathNodes.Count == 1)
        {
            Gizmos.DrawCube(getDrawCubeCenter(current.Value), cubeSize);
            return;
        }
        
        do
        {
            LinkedListNode<Cell> next = current.Next;
            Gizmos.DrawLine(getDrawCubeCenter(current.Value), getDrawCubeCenter(next.Value));
            Gizmos.DrawCube(getDrawCubeCenter(current.Value), cubeSize) ;
            Gizmos.DrawCube(getDrawCubeCenter(next.Value), cubeSize) ;
            current = current.Next;
		}while(current.Next != null);
	}

    private Vector3 getDrawCubeCenter(Cell cell)
    {
        Vector3 result = CellHelp.Pos2DToVec3(CellHelp.CellToPos2D(cell));
        result.x += 0.5f;
        result.y += 0.5f;
        result.z += 0.5f;
        return result;
    }

    private Vector3 ConvertCell2V3(Cell cell)
    {
        return CellHelp.Pos2DToVec3(CellHelp.CellToPos2D(cell));
    }
}
