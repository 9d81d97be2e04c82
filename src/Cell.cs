/// <summary>
/// One cell of a GameGridN: its column (x) and row (y), and the unit standing on it in each grid
/// layer (hidden, ground, sky, trap), one unit a layer.
/// </summary>
public class Cell
{
	private GameGridN m_grid;
	private int m_x;
	private int m_y;
	private CanPlacedUnit[] m_units = new CanPlacedUnit[(int)GLayerType_Enum.GLayerType_Num];

	public Cell(GameGridN grid, int x, int y)
	{
		m_grid = grid;
		m_x = x;
		m_y = y;
	}

	public int getX()
	{
		return m_x;
	}

	public int getY()
	{
		return m_y;
	}

	public GameGridN getGrid()
	{
		return m_grid;
	}

	/// <summary>
	/// The units by layer, indexed by GLayerType_Enum; empty layers are null.
	/// </summary>
	public CanPlacedUnit[] GetCellUnit()
	{
		return m_units;
	}

	/// <summary>
	/// GLayerType_Num gives the unit of the lowest layer that holds one.
	/// </summary>
	public CanPlacedUnit getUnitByLayer(GLayerType_Enum layer)
	{
		if (layer == GLayerType_Enum.GLayerType_Num)
		{
			for (int i = 0; i < m_units.Length; ++i)
			{
				if (m_units[i] != null)
				{
					return m_units[i];
				}
			}
			return null;
		}
		return m_units[(int)layer];
	}

	/// <summary>
	/// True when a unit stands on the layer; GLayerType_Num asks whether any layer holds one.
	/// </summary>
	public bool isBlocked(GLayerType_Enum layer)
	{
		if (layer == GLayerType_Enum.GLayerType_Num)
		{
			for (int i = 0; i < m_units.Length; ++i)
			{
				if (m_units[i] != null)
				{
					return true;
				}
			}
			return false;
		}
		return m_units[(int)layer] != null;
	}

	/// <summary>
	/// True when the unit could not stand here: another unit holds its layer.
	/// </summary>
	public bool isBlocked(CanPlacedUnit unit)
	{
		return !testEnter(unit);
	}

	/// <summary>
	/// True when the unit may take its layer of this cell (the layer is free or already its own).
	/// With no unit given, the cell must be free on every layer.
	/// </summary>
	public bool testEnter(CanPlacedUnit unit)
	{
		if (unit == null)
		{
			return !isBlocked(GLayerType_Enum.GLayerType_Num);
		}
		CanPlacedUnit holder = m_units[(int)unit.unitAttribute.GridLayerType];
		return holder == null || holder == unit;
	}

	/// <summary>
	/// Puts the unit on its layer; fails, changing nothing, when another unit holds it.
	/// </summary>
	public bool enter(CanPlacedUnit unit)
	{
		if (!testEnter(unit))
		{
			return false;
		}
		m_units[(int)unit.unitAttribute.GridLayerType] = unit;
		return true;
	}

	/// <summary>
	/// Frees the unit's layer if the unit is the one holding it.
	/// </summary>
	public void leave(CanPlacedUnit unit)
	{
		int layer = (int)unit.unitAttribute.GridLayerType;
		if (m_units[layer] == unit)
		{
			m_units[layer] = null;
		}
	}

	public void reset()
	{
		for (int i = 0; i < m_units.Length; ++i)
		{
			m_units[i] = null;
		}
	}

	/// <summary>
	/// The cell's lower-left corner as a Pos2D.
	/// </summary>
	public Pos2D toPos()
	{
		return new Pos2D(m_x * Pos2D.CELL_STEPS, m_y * Pos2D.CELL_STEPS);
	}

	public Pos2D getCenterPos()
	{
		return new Pos2D(m_x * Pos2D.CELL_STEPS + Pos2D.CELL_STEPS / 2, m_y * Pos2D.CELL_STEPS + Pos2D.CELL_STEPS / 2);
	}

	/// <summary>
	/// The next cell in the direction (kTop is y + 1, kRight x + 1); null past the grid's edge.
	/// </summary>
	public Cell getNeighbor(GameGridN.eDirection dir)
	{
		int dx = 0;
		int dy = 0;
		switch (dir)
		{
			case GameGridN.eDirection.kRight: dx = 1; break;
			case GameGridN.eDirection.kRightTop: dx = 1; dy = 1; break;
			case GameGridN.eDirection.kTop: dy = 1; break;
			case GameGridN.eDirection.kLeftTop: dx = -1; dy = 1; break;
			case GameGridN.eDirection.kLeft: dx = -1; break;
			case GameGridN.eDirection.kLeftBottom: dx = -1; dy = -1; break;
			case GameGridN.eDirection.kBottom: dy = -1; break;
			case GameGridN.eDirection.kRightBottom: dx = 1; dy = -1; break;
			default: return null;
		}
		return m_grid.GetCell(m_x + dx, m_y + dy);
	}

	/// <summary>
	/// The eight cells around, in eDirection order; entries past the grid's edge are null.
	/// </summary>
	public Cell[] getNeighbors()
	{
		Cell[] ret = new Cell[(int)GameGridN.eDirection.kNum];
		for (int i = 0; i < ret.Length; ++i)
		{
			ret[i] = getNeighbor((GameGridN.eDirection)i);
		}
		return ret;
	}

	/// <summary>
	/// The 24 cells within two steps, for units larger than one cell whose footprints touch from
	/// farther away; entries past the grid's edge are null.
	/// </summary>
	public Cell[] getNeighbors2()
	{
		Cell[] ret = new Cell[24];
		int n = 0;
		for (int dx = -2; dx <= 2; ++dx)
		{
			for (int dy = -2; dy <= 2; ++dy)
			{
				if (dx == 0 && dy == 0)
				{
					continue;
				}
				ret[n++] = m_grid.GetCell(m_x + dx, m_y + dy);
			}
		}
		return ret;
	}
}
