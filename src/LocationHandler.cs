/*
 * Chooses and applies grid-occupancy rules for a unit according to its footprint. getHandler hands
 * out one of three shared handler instances: the gate handler for gate units, otherwise a one-cell
 * or two-by-two handler picked by UnitVolume. The base class enters, leaves and tests a single
 * cell and centres the world position on the footprint. LocationOp_Two repeats each cell operation
 * on three neighbours, and LocationOp_Gate uses a fixed position offset.
 */
using UnityEngine;
using inch.dramevo;

public abstract class LocationHandler
{
    /// <summary>
    /// These instances are created once and returned to every caller, so a handler must not hold
    /// per-unit state.
    /// </summary>
    static private LocationHandler locationOp_One = new LocationOp_One();
    static private LocationHandler locationOp_Two = new LocationOp_Two();
    static private LocationHandler locationOp_Gate = new LocationOp_Gate();

    protected LocationHandler()
    {
    }

    virtual public void leaveCell(Cell cell, CanPlacedUnit unit)
    {
        cell.leave(unit);
    }

    virtual public bool enterCell(Cell cell, CanPlacedUnit unit)
    {
        return cell.enter(unit);
    }

    virtual public bool testEnterCell(Cell cell, CanPlacedUnit unit)
    {
        // A cell is free when nothing sits on the unit's grid layer or the occupant is the unit
        // itself, so re-testing a cell the unit already holds succeeds.
        CanPlacedUnit useingUnit = cell.getUnitByLayer(unit.unitAttribute.GridLayerType);
        if (useingUnit != null && useingUnit != unit)
        {
            return false;
        }
        return true;
    }

    virtual public Cell getNearCell(Cell currentCell, Cell targetCell)
    {
        return currentCell;
    }

    virtual public Cell getTargetNearCell(Cell currentCell, Cell targetCell)
    {
        return targetCell;
    }

    virtual public void setV3Position(Pos2D pos, CanPlacedUnit unit)
    {
        Vector3 newPos = CellHelp.Pos2DToVec3(pos);
        // Shifts by half the volume on x and z: volume 2 moves the position by 1 on each axis, and
        // volume 1 moves it by 0.5.
        float d = unit.unitAttribute.UnitVolume * 0.5f;
        newPos.x += d;
        newPos.z += d;
        unit.getPerformer().setPosition(newPos);
    }

    public static LocationHandler getHandler(CanPlacedUnit unit)
    {
        // Gate units are checked first, so their volume is ignored; any volume other than 1 or 2
        // yields null.
        if (unit.unitAttribute.unitsType == UnitsType_Enum.UnitsType_Gate) return locationOp_Gate;
        switch (unit.unitAttribute.UnitVolume)
        {
            case 1: return locationOp_One;
            case 2: return locationOp_Two;
        }
        return null;
    }
}

public class LocationOp_One : LocationHandler
{
    public LocationOp_One()
        : base()
    {
    }
}

public class LocationOp_Two : LocationHandler
{
    /// <summary>
    /// These are the three neighbours that, together with the anchor cell, make up the unit's
    /// footprint; each loop below walks all of them in this order.
    /// </summary>
    GameGridN.eDirection[] testDirection = new GameGridN.eDirection[] { GameGridN.eDirection.kRight, GameGridN.eDirection.kTop, GameGridN.eDirection.kRightTop };

    public LocationOp_Two()
        : base()
    {
    }

    override public void leaveCell(Cell cell, CanPlacedUnit unit)
    {
        base.leaveCell(cell, unit);

        Cell nb = null;
        for (int i = 0; i < 3; i++)
        {
            nb = cell.getNeighbor(testDirection[i]);
            if (nb == null) continue;
            base.leaveCell(nb, unit);
        }
    }

    /// <summary>
    /// Enters the anchor first, then each neighbour in turn, and returns false at the first missing
    /// neighbour or refused entry.
    /// </summary>
    public override bool enterCell(Cell cell, CanPlacedUnit unit)
    {
        if (!base.enterCell(cell, unit))
        {
            return false;
        }

        Cell nb = null;
        for (int i = 0; i < 3; i++)
        {
            nb = cell.getNeighbor(testDirection[i]);
            if (nb == null)
            {
                return false;
            }
            if (!base.enterCell(nb, unit))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// A footprint that runs past the grid edge fails, because a missing neighbour counts as
    /// blocked.
    /// </summary>
    override public bool testEnterCell(Cell cell, CanPlacedUnit unit)
    {
        if (!base.testEnterCell(cell, unit))
        {
            return false;
        }

        Cell nb = null;
        for (int i = 0; i < 3; i++)
        {
            nb = cell.getNeighbor(testDirection[i]);
            if (nb == null)
            {
                return false;
            }
            if (!base.testEnterCell(nb, unit))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Starting from the anchor, takes the right neighbour when the target's X is larger, then the
    /// top neighbour when the target's Y is larger than that cell's Y.
    /// </summary>
    override public Cell getNearCell(Cell currentCell, Cell targetCell)
    {
        Cell nearCell = currentCell;
        if (targetCell.getX() > nearCell.getX())
        {
            nearCell = nearCell.getNeighbor(GameGridN.eDirection.kRight);
        }
        if (targetCell.getY() > nearCell.getY())
        {
            nearCell = nearCell.getNeighbor(GameGridN.eDirection.kTop);
        }
        return nearCell;
    }

    /// <summary>
    /// Mirrors getNearCell on the target's footprint, stepping left when the current X is smaller
    /// and down when the current Y is smaller.
    /// </summary>
    override public Cell getTargetNearCell(Cell currentCell, Cell targetCell)
    {
        Cell nearCell = targetCell;
        if (currentCell.getX() < nearCell.getX())
        {
            nearCell = nearCell.getNeighbor(GameGridN.eDirection.kLeft);
        }
        if (currentCell.getY() < nearCell.getY())
        {
            nearCell = nearCell.getNeighbor(GameGridN.eDirection.kBottom);
        }
        return nearCell;
    }
}

public class LocationOp_Gate : LocationHandler
{
    public LocationOp_Gate()
        : base()
    {
    }

    /// <summary>
    /// Ignores UnitVolume and always shifts by 2.5 on x and 1.5 on z.
    /// </summary>
    override public void setV3Position(Pos2D pos, CanPlacedUnit unit)
    {
        Vector3 newPos = CellHelp.Pos2DToVec3(pos);
        newPos.x += 2.5f;
        newPos.z += 1.5f;
        unit.getPerformer().setPosition(newPos);
    }
}
