/*
 * Computes which grid cells, and which placed units, an area effect reaches. Cells come either
 * from a center plus relative offsets or from a Bresenham-style line between two cells, widened
 * sideways. getAffectedUnits then collects the distinct units on chosen layers of those cells. All
 * methods are static and share no state, and cells for which GetCell returns null are skipped.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One relative position that getAffectedCells adds to the center cell's coordinates.
/// </summary>
public struct OffsetDataMeta
{
   
    public int offset_x;
    public int offset_y;

    public OffsetDataMeta(int x, int y)
    {
        offset_x = x;
        offset_y = y;
    }
}

public class AOEFunction
{

    public AOEFunction()
    {
    }

    /// <summary>
    /// The center always comes first, and cells are not deduplicated, so a (0,0) or repeated offset
    /// lists a cell twice.
    /// </summary>
    public static List<Cell> getAffectedCells(GameGridN grid, Cell center, OffsetDataMeta[] offsetData)
    {
        List<Cell> result = new List<Cell>();
        result.Add(center);
        foreach(OffsetDataMeta ofd in offsetData)
        {
            Cell affectCell = grid.GetCell(center.getX() + ofd.offset_x,center.getY() + ofd.offset_y);
            if(affectCell == null)
            {
                continue;
            }
            result.Add(affectCell);
        }
        return result;
    }

    /// <summary>
    /// Returns null, not an empty list, when no cells are given, and an empty list when no layers
    /// are given. The set removes duplicate units, and the list keeps first-seen order: cell by
    /// cell, then by layer order.
    /// </summary>
    public static List<CanPlacedUnit> getAffectedUnits(GameGridN grid, List<Cell> affectedCells, params GLayerType_Enum[] lockLayers)
    {
        List<Cell> aCells = affectedCells;
        if(aCells == null || aCells.Count == 0 )
        {
            return null;
        }
        List<CanPlacedUnit> result = new List<CanPlacedUnit>();
        HashSet<CanPlacedUnit> temp = new HashSet<CanPlacedUnit>();
        foreach(Cell aCell in aCells)
        {
            int i = 0;
            int count = lockLayers.Length;
            while(i < count)
            {
                GLayerType_Enum lockLayer = lockLayers[i];
                CanPlacedUnit lockUnit = aCell.getUnitByLayer(lockLayer);
                if(lockUnit == null)
                {
                    i++;
                    continue;
                }
                if(!temp.Contains(lockUnit))
                {
                    temp.Add(lockUnit);
                    result.Add(lockUnit);
                }
                i++;
            }
        }
        temp.Clear();
        temp = null;
        return result;
    }

    /// <summary>
    /// Example: (0,0) to (4,2) with width 1 gives w=4, h=2 and numerator 0, and visits (0,0),
    /// (1,1), (2,1), (3,2) and (4,2).
    /// </summary>
    public static List<Cell> getLineAffectedCells(GameGridN grid, Cell start, Cell end, int width = 1)
    {
        List<Cell> result = new List<Cell>();
        HashSet<Cell> hSetPrepare = new HashSet<Cell>();
        Cell tempStart = start;
        Cell tempEnd = end;

        int x1 = tempStart.getX();
        int y1 = tempStart.getY();

        int x2 = tempEnd.getX();
        int y2 = tempEnd.getY();

        int x = x1;
        int y = y1;

        int w = System.Math.Abs(x2 - x1);
        int h = System.Math.Abs(y2 - y1);

        // Slope is dx/dy, where 255 marks a horizontal line and 0 a vertical one. It only decides
        // which axis the extra width spreads along.
        float slope = (h != 0) ? (w * 1f)/h : 255f;

        int deltax1 = (x2 - x1 > 0) ? 1 : -1;
        int deltay1 = (y2 - y1 > 0) ? 1 : -1;
        int deltay2 = 0;

        int numerator;
        int i = 0;

        // When start equals end, only that cell is returned, whatever the width.
        if(h == 0 && w == 0)
        {
            Cell cExp = grid.GetCell(x1, y1);
            if(cExp != null)
            {
                result.Add(cExp);
            }
            return result;
        }
        // After the swap, w is the length along the major axis, and deltay2 = 1 means y advances
        // on every step.
        if (h > w)
        {
            Swap(ref w, ref h);
            deltay2 = 1;
        } else {
            deltay2 = 0;
        }

        // This is the Bresenham error term: once it reaches zero the minor axis steps, and 2*w is
        // taken off.
        numerator = 2 * h - w;

        // The loop runs w+1 times, so both endpoints are included.
        for (i=0; i<= w; i++)
        {
            for(int j = 0; j < width; j++)
            {
                Cell cExp = null;
                if(j > 0)
                {
                    bool isOdd = (j & 1) == 0 ? false : true;
                    // Offsets alternate sides: j = 1, 2, 3, 4 give +1, -1, +2, -2.
                    int _offCount = (isOdd == true) ? j + 1 : j * -1;
                    _offCount = _offCount/2;
                    if(slope > 250f)
                    {
                        cExp = grid.GetCell(x, y + _offCount);
                    } else if(slope == 0){
                        cExp = grid.GetCell(x + _offCount, y);
                    } else {
                        // For mostly vertical lines (dx < dy) the width spreads along x, otherwise
                        // along y.
                        int tempX = x + (slope < 1f ? _offCount : 0);
                        int tempY = y +  (slope >= 1f ? _offCount : 0);
                        cExp = grid.GetCell(tempX, tempY);
                    }
                }else{
                    cExp = grid.GetCell(x, y);
                }
                if(cExp != null && !hSetPrepare.Contains(cExp)){
                    hSetPrepare.Add(cExp);
                }
            }
            if(numerator >= 0)
            {
                if(deltay2 > 0)
                {
                    x += deltax1;
                }else{
                    y += deltay1;
                }
                numerator = numerator - 2 * w;
            }
            if(deltay2 > 0)
            {
                y += deltay1;
            }else{
                x += deltax1;
            }
            numerator = numerator + 2 * h;
        }
        // The result order comes from enumerating the set, not from the order of the walk along
        // the line.
        foreach(Cell c in hSetPrepare)
        {
            result.Add(c);
        }
        return result;
    }

    static void Swap(ref int x, ref int y)
    {
        int temp = x;
        x = y;
        y = temp;
    }
}
