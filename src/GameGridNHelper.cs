/*
 * Footprint tests for units on a GameGridN. A unit of volume 1 covers the cell under it, and a
 * unit of volume 2 covers a 2x2 block; placement and entry are judged over those cells. Placement
 * fails on any blocked or off-grid cell. Entry ignores off-grid cells and fails only on a cell
 * held by another unit. PrintCells flashes a short-lived effect over a list of cells.
 */
using System.Collections.Generic;
using UnityEngine;


/*
 * 统一管理用到 GameGrid 和 Cell 的地方
 */
public struct GameGridNHelper
{
    /// <summary>
    /// 测试是否可以放置
    /// </summary>
    static public bool testUnitPutOnGrid(GameGridN grid, inch.dramevo.UnitBaseInfo info, Cell cell)
    {
        return  !isCellBlocked(grid, info.unitVolume.GetValue(),cell);
    }

    /// <summary>
    /// 测试是否可以放置
    /// </summary>
    static public bool testUnitPutOnGrid(GameGridN grid, CanPlacedUnit unit, Cell cell)
    {
        return !isCellBlocked(grid, unit.unitAttribute.UnitVolume, cell);
    }

    static bool isCellBlocked(GameGridN grid, int size, Cell cell)
    {
        // A volume other than 1 or 2, or a null base cell, gives no footprint, and that counts as
        // blocked.
        Cell[] impactedCells = getUnitImpactedCells(grid, size, cell);
        if (impactedCells == null)
            return true;

        foreach (Cell curCell in impactedCells)
        {
            if (curCell == null)
                return true;

            if (curCell.isBlocked(GLayerType_Enum.GLayerType_Num))
            {
                return true;
            }
        }
        
        return false;
    }

    //反正不是障碍物都是可以进入的
    /// <summary>
    /// 测试是否可以进入,GLayer_Num 这是测试所有的层
    /// </summary>
	public static bool testUnitEnterCell(GameGridN grid, Cell cell, CanPlacedUnit unit, GLayerType_Enum gLayer)
	{
        int size = unit.unitAttribute.UnitVolume;
		Cell[] impactedCells = getUnitImpactedCells(grid, size, cell);
        if (impactedCells == null)
            return false;

		// 用于判断是否可以进入的时候
		if (gLayer == GLayerType_Enum.GLayerType_Num)
		{
            int typeNum = (int)GLayerType_Enum.GLayerType_Num;

			foreach (Cell curCell in impactedCells)
			{
                // Off-grid parts of the footprint are skipped here, while during placement they
                // block.
                if (curCell == null)
                    continue;

                for (int i = 0; i < typeNum; ++i )
                {
                    CanPlacedUnit curUnit = curCell.getUnitByLayer((GLayerType_Enum)i);
                    // A cell held by the unit itself does not block, so a unit can move within its
                    // own footprint.
                    if (curUnit != null && curUnit != unit)
                        return false;
                }
			}
		}
		else
		{
			foreach (Cell curCell in impactedCells)
			{
                if (curCell == null)
                    continue;

				CanPlacedUnit curUnit = curCell.getUnitByLayer(gLayer);
				if (curUnit == null)
				{
					continue;
				}
				if (curUnit != unit)
				{
					return false;
				}
			}
		}
		
		return true;
	}


    static public Pos2D getUnitPos2D(Vector3 position, int unitSize)
    {
        // Shifts from the center to the lower corner by half the size: size 2 at (10, 0, 10)
        // becomes (9, 0, 9) before conversion.
        float halfSize = unitSize * 0.5f;
        position.x -= halfSize;
        position.z -= halfSize;

        return CellHelp.Vec3ToPos2D(position);
    }

    /// <summary>
    /// 获得单位范围
    /// </summary>
    /// <param name="baseCell">鼠标打到的格子</param>
    public static Cell[] getUnitImpactedCells(GameGridN grid, int size, Cell baseCell)
    {
        if (baseCell == null)
            return null;
        Cell[] ret = null;

        switch (size)
        {
            case 1:     // +
                ret = new Cell[1];
                ret[0] = baseCell;
                return ret;
            case 2:     //0
                // The block grows toward +x and +y from the base cell; parts past the grid edge
                // come back as null entries.
                ret = new Cell[4];

                int dx = baseCell.getX();
                int dy = baseCell.getY();

                ret[0] = baseCell;
                ret[1] = grid.GetCell(dx + 1, dy);
                ret[2] = grid.GetCell(dx + 1, dy + 1);
                ret[3] = grid.GetCell(dx, dy + 1);
                return ret;
        }
        return ret;
    }
    
    /// <summary>
    /// 改变Cell的效果
    /// </summary>
    public static void PrintCells(GameGridN grid, List<Cell> Cells)
    {
        foreach (Cell curCell in Cells)
        {
            // Each cell gets its own spawned effect at its center; the second tint change drops
            // the alpha to near zero, fading the effect out.
            Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/Skill/Grid");
            Harmonic.PerformHandler performer = new Harmonic.PerformHandler(spawner, spawner.GetActualObject());
            performer.Show(0, grid.GetCellCenter(curCell));	//格子的中心坐标
            performer.Destroy(3, false);
            performer.Start();
            Harmonic.MaterialHandler materialHandler = new Harmonic.MaterialHandler(spawner.GetActualObject());
            materialHandler.MaterialParamChange(0, 0.3f, "Body", "_TintColor", new Vector4(68, 115, 255, 120) / 255f);
            materialHandler.MaterialParamChange(2.5f, 0.25f, "Body", "_TintColor", new Vector4(68, 115, 255, 0.01f) / 255f);
            materialHandler.Start();
        }
    }
}
