using System.Collections.Generic;
using System.Reflection;
using AI;
using Xunit;

/// <summary>
/// The battle grid's path finder and the AI's choice of the nearest enemy, on units placed the way
/// CanPlacedUnit.InitUnit and enterGrid place them: a grid layer and a volume from the unit's
/// attributes, the location handler of that volume, and the cells the handler enters.
/// </summary>
public class BattleGridTests
{
	private static CanPlacedUnit MakeUnit(int volume)
	{
		CanPlacedUnit unit = new CanPlacedUnit();
		unit.unitAttribute.UnitVolume = (byte)volume;
		unit.unitAttribute.GridLayerType = GLayerType_Enum.GLayerType_Ground;
		// InitUnit reads these tables first and then takes its handler this way.
		typeof(CanPlacedUnit).GetField("m_locHandler", BindingFlags.NonPublic | BindingFlags.Instance)
			.SetValue(unit, LocationHandler.getHandler(unit));
		return unit;
	}

	private static CanPlacedUnit PlaceUnit(GameGridN grid, int x, int y, int volume)
	{
		CanPlacedUnit unit = MakeUnit(volume);
		Cell cell = grid.GetCell(x, y);
		Assert.True(unit.getLocationHandler().enterCell(cell, unit));
		// enterGrid records the cell the same way once the handler has entered it.
		typeof(CanPlacedUnit).GetField("m_curCell", BindingFlags.NonPublic | BindingFlags.Instance)
			.SetValue(unit, cell);
		return unit;
	}

	[Fact]
	public void PathGoesAroundABlockedCell()
	{
		GameGridN grid = new GameGridN(UnityEngine.Vector3.zero, 5, 5, 1);
		CanPlacedUnit walker = MakeUnit(1);
		// A wall across the middle column, open only at its top.
		PlaceUnit(grid, 2, 0, 1);
		PlaceUnit(grid, 2, 1, 1);
		PlaceUnit(grid, 2, 2, 1);
		PlaceUnit(grid, 2, 3, 1);

		AStarFinder finder = new AStarFinder(walker, grid.GetCell(0, 1), grid.GetCell(4, 1));

		Assert.True(finder.doFindPath());
		List<Cell> path = new List<Cell>(finder.pathReturn);
		Assert.Same(grid.GetCell(4, 1), path[path.Count - 1]);
		Cell previous = grid.GetCell(0, 1);
		foreach (Cell cell in path)
		{
			Assert.Null(cell.getUnitByLayer(GLayerType_Enum.GLayerType_Ground));
			Assert.True(System.Math.Abs(cell.getX() - previous.getX()) <= 1 && System.Math.Abs(cell.getY() - previous.getY()) <= 1);
			previous = cell;
		}
		Assert.Contains(grid.GetCell(2, 4), path);
	}

	[Fact]
	public void NoPathToAWalledInGoal()
	{
		GameGridN grid = new GameGridN(UnityEngine.Vector3.zero, 5, 5, 1);
		CanPlacedUnit walker = MakeUnit(1);
		foreach (Cell neighbour in grid.GetCell(3, 3).getNeighbors())
		{
			if (neighbour != null)
			{
				PlaceUnit(grid, neighbour.getX(), neighbour.getY(), 1);
			}
		}

		AStarFinder finder = new AStarFinder(walker, grid.GetCell(0, 0), grid.GetCell(3, 3));

		Assert.False(finder.doFindPath());
		Assert.Empty(finder.pathReturn);
	}

	[Fact]
	public void NearestEnemyIsMeasuredToTheNearEdgeOfALargeUnit()
	{
		GameGridN grid = new GameGridN(UnityEngine.Vector3.zero, 12, 12, 1);
		CanPlacedUnit attacker = PlaceUnit(grid, 5, 5, 1);
		// Both anchors are three cells away, but the large unit's 2x2 body reaches to (3, 5).
		CanPlacedUnit small = PlaceUnit(grid, 8, 5, 1);
		CanPlacedUnit large = PlaceUnit(grid, 2, 4, 2);

		CanPlacedUnit nearest = AIFunctions.getNearestUnit(attacker, new List<CanPlacedUnit> { small, large });

		Assert.Same(large, nearest);
	}
}
