/*
 * Square-cell grid laid over the ground plane. Cells sit in a [column, row] array built once, and
 * helpers map world vectors, fixed-point Pos2D values and flat indexes to cells. Lookups return
 * null off the grid, and neighbor queries also drop cells occupied on a given layer. GetGCost
 * gives the cost of one path step.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 合并了格子的功能
/// </summary>
public class GameGridN
{
	/// <summary>
	/// Static, so each constructor call overwrites it for all grids.
	/// </summary>
	public static Vector3 m_OriginPoint = new Vector3(0, 0, 0);          // all the grid's start origin point

	public int m_Columns;
	public int m_Rows;
	public int m_CellSize; 
	public int m_maxIndex;
	
	public float Width;
	public float Length;
	public float Left;
	public float Right;
	public float Top;
	public float Bottom;
	
	private Cell[,] m_cells;
	private HashSet<CanPlacedUnit> m_units = new HashSet<CanPlacedUnit>();
	private Dictionary<CanPlacedUnit, List<Cell>> m_units_cell = new Dictionary<CanPlacedUnit, List<Cell>>();
	
	public GameGridN(Vector3 OriginPoint, int Rows, int Columns, int CellSize)
	{
		m_Rows      = Rows;
		m_Columns   = Columns;
		m_CellSize  = CellSize;

		// Bounds are in world units. With 10 columns, 20 rows and cell size 2, Width is 20, Length
		// is 40, Right is origin x + 20 and Top is origin z + 40.
		m_OriginPoint = OriginPoint;
		Width       = m_Columns * m_CellSize;
		Length      = m_Rows * m_CellSize;
		Left        = m_OriginPoint.x;
		Right       = m_OriginPoint.x + Width;
		Top         = m_OriginPoint.z + Length;
		Bottom      = m_OriginPoint.z;
	
		// create a two-dimensional array of cells
		m_cells = new Cell[Columns, Rows];

		// With 20 rows and 10 columns this is 199, the last flat index.
		m_maxIndex  = Rows * Columns - 1;
		
		for (int i = 0; i < Columns; i++)
		{
			for (int j = 0; j < Rows; j++)
			{
				m_cells[i, j] = new Cell(this, i, j);
			}
		}
	}
	
	/// <summary>
	/// Splits a flat index with x = index / rows and y = the remainder. GetCell(x, y) returns
	/// null when the result is off the grid.
	/// </summary>
	public Cell GetCell(int cellIndex)
	{
		int x = cellIndex / m_Rows;	
		int y = cellIndex - (x * m_Rows);	
		
		return GetCell(x, y);
	}
	
	public Cell GetCell(int x, int y)				
	{
		if (!isInBounds(x, y))
		{
			return null;
		}
		return m_cells[x, y];
	}


	public Cell GetCell(Pos2D pos)
	{
		//0~32767 - 0~512
		return GetCell(pos.m_x >> 6, pos.m_y >> 6);
	}
	
	public int GetColumn(int Index)
	{
		// Column and row here read a row-major index: with 10 columns, index 23 is column 3 of row
		// 2.
		return Index % m_Columns;
	}
	
	public int GetRow(int Index)
	{
		return Index / m_Columns;
	}
	
	public bool isInBounds(int Index) // Grid index
	{
		return Index > m_maxIndex ? false : true;
	}
	
	public bool isInBounds(int x, int y)
	{
		if (x < 0 || y < 0 || x >= m_Columns || y >= m_Rows)
		{
			return false;
		}
		return true;
	}


	public CellStateEnum GetObjectOnGrid(Cell Cell, ref CanPlacedUnit blockUnit, GLayerType_Enum layer)
	{
		// Looks only at the given layer of the cell; blockUnit is left untouched.
		if (Cell.GetCellUnit()[(int)layer] != null)
		{
			return CellStateEnum.CS_HasUnit;
		}

		return CellStateEnum.CS_Empty;
	}

	public void resetAll()
	{
		for (int i = 0; i < m_Columns; i++)
		{
			for (int j = 0; j < m_Rows; j++)
			{
				m_cells[i, j].reset();
			}
		}
	}

	public int GetNeighbors(Cell Cell, ref Cell[] neighbors, GLayerType_Enum layer)
	{
		// A fresh array of 8 entries, one per direction from kRight to kRightBottom. An entry is
		// null where that neighbor is off the grid or occupied on the layer.
		neighbors = new Cell[(int)eDirection.kNum];

		for (int i = 0; i < (int)eDirection.kNum; ++i)
		{
			neighbors[i] = GetNeighbor(Cell, (eDirection)i, layer);
		}
		return (int)eDirection.kNum;
	}
	
	public Cell GetNeighbor(Cell cell, eDirection neighborDirection, GLayerType_Enum layer)
	{
		Cell neibor = cell.getNeighbor(neighborDirection);
        if (neibor == null)
        {
            return null;
        }
        if (neibor.getUnitByLayer(layer) != null)
        {
            return null;
        }

        return neibor;
	}
	
	public static int GetGCost(Cell p1, Cell p2)
	{
		// A step along one column or row costs 10 and a diagonal step costs 14, close to 10 times
		// the square root of 2.
		return (p1.getX() == p2.getX() || p1.getY() == p2.getY()) ? 10/*kStraightCost*/ : 14/*kDiagCost*/;
	}

	/// <summary>
	/// Uses x * m_Rows + y.
	/// </summary>
	public int GetCellIndex(int x, int y)
	{
		// Inverse of GetCell(int): with 20 rows, cell (3, 5) is index 65, and 65 / 20 gives 3 with
		// remainder 5.
		return (x * m_Rows + y);
	}

	public int GetCellIndex(Pos2D pos)
	{
		Cell cell = GetCell(pos);
		return GetCellIndex(cell.getX(), cell.getY());
	}

	public Vector3 GetCellCenter(Vector3 vec)
	{
		Pos2D pos = CellHelp.Vec3ToPos2D(vec);
		// Snaps the point to the center of the cell that contains it.
		pos = pos.GetCellCenter();
		return CellHelp.Pos2DToVec3(pos);
	}

	public Vector3 GetCellCenter(Cell cell)
	{
		Pos2D pos_32768 = cell.getCenterPos();
		return CellHelp.Pos2DToVec3(pos_32768);
	}

	public enum eDirection
	{
		kNone = -1,
		kRight = 0,
		kRightTop,
		kTop,
		kLeftTop,
		kLeft,
		kLeftBottom,
		kBottom,
		kRightBottom,
		kNum
	};

	public enum CellStateEnum
	{
		CS_None=0,
		CS_OutOfBounds,
		CS_Empty,
		CS_HasUnit,
		CS_Num
	}

	// Enter & Leave State
	public enum EnterLeaveStateEnum
	{
		ELS_OK = 0,
		ELS_OutOfBounds,
		ELS_HasUnit,
		ELS_UnitDiff,
		ELS_HasEnter,
		ELS_HasLeave,
		ELS_Num
	}
}
