/*
 * Runs delayed area-of-effect skill steps on the game grid. AoeBase.Execute fetches the grid from
 * the AI manager, resets the per-run unit and cell lists, asks the subclass for the affected cells
 * or units, and passes them to whichever handler was given at construction. DiamondAOE applies the
 * RoyDiamondCells shape around a unit, point, transform or the caster's cell. GenericAOE applies a
 * caller-supplied offset table around a cell or transform. LineAOE builds a band from a head cell
 * along a heading, clipped to the grid. RobotAOE returns the lists Execute has just reset. In the
 * three shaped subclasses, units are found from the cell list, filtered by the lock layers.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Base for AOE tasks. The delay goes to SkillTask, and a subclass only supplies the two lookups
/// that Execute calls.
/// </summary>
public abstract class AoeBase : SkillTask
{
    /// <summary>
    /// Handler that receives the caster, the skill info and the units found; Execute never passes
    /// it a null list.
    /// </summary>
    public delegate void AoeOpType(CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info, List<CanPlacedUnit> Units);
    /// <summary>
    /// Handler that receives the caster, the skill info and the cells found; Execute replaces a
    /// null result with an empty list before calling it.
    /// </summary>
    public delegate void AoeGridOpType(CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info, List<Cell> Cells);
    public AoeGridOpType AoeGridOpHanlder;
    public AoeOpType AoeOpHandler;
    /// <summary>
    /// Recreated as empty lists at the start of each Execute and then filled by the subclass
    /// lookups; set to null when Execute finds no AI manager.
    /// </summary>
    protected List<CanPlacedUnit> AffectedUnits;
    protected List<Cell> AffectecCells;
    /// <summary>
    /// Assigned by Execute before any lookup runs, so subclasses that read it, such as LineAOE,
    /// depend on Execute having set it first.
    /// </summary>
    protected GameGridN mGrid;
    CanPlacedUnit mCaster;
    inch.dramevo.SkillInfoC mInfo;
    /// <summary>
    /// Layers handed to AOEFunction.getAffectedUnits to filter units; exposed through Lock_Layers.
    /// </summary>
    GLayerType_Enum[] mLockLayers;

    /// <summary>
    /// Caster, info and lock layers are stored only when a handler is supplied. With a null handler
    /// they stay null, so Execute skips every callback.
    /// </summary>
    public AoeBase(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info, AoeOpType OpFunc,params GLayerType_Enum[] LockLayers)
        : base(Delay)
    {
        if (OpFunc != null)
        {
            AoeOpHandler = OpFunc;
            mCaster = Caster;
            mInfo = Info;
            mLockLayers = LockLayers;
        }
    }

    /// <summary>
    /// Each constructor sets just one of the two handlers; this one registers the cell handler.
    /// </summary>
    public AoeBase(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info, AoeGridOpType GridOpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay)
    {
        if (GridOpFunc != null)
        {
            AoeGridOpHanlder = GridOpFunc;
            mCaster = Caster;
            mInfo = Info;
            mLockLayers = LockLayers;
        }
    }

    public GLayerType_Enum[] Lock_Layers
    {
        get { return mLockLayers; }
    }

    /// <summary>
    /// Returns false without calling anything when there is no AI manager. Otherwise it runs the
    /// unit handler and then the cell handler, each only if it is set. Every call triggers a fresh
    /// lookup, so moving centers are read at run time, not at construction.
    /// </summary>
    public override bool Execute()
    {
        if (GameAttack.gCtl.GetAIManager() == null)
        {
            AffectedUnits = null;
            AffectecCells = null;
            mGrid = null;
            return false;
        }
        mGrid = GameAttack.gCtl.GetAIManager().GetGameGridN();
        AffectedUnits = new List<CanPlacedUnit>();
        AffectecCells = new List<Cell>();
        if (AoeOpHandler != null && mCaster != null)
        {
            List<CanPlacedUnit> UnitList = GetAffectedUnits();
            if (UnitList == null)//可以为空, 用于攻击障碍物
                UnitList = new List<CanPlacedUnit>();
            AoeOpHandler(mCaster, mInfo, UnitList);
        }

        if (AoeGridOpHanlder != null && mCaster != null)
        {
            List<Cell> CellList = GetAffectedCells();
            // A null cell list becomes an empty one, so the grid handler is never given null.
            if (CellList == null)
                CellList = new List<Cell>();
            AoeGridOpHanlder(mCaster, mInfo, CellList);
        }
        return true;
    }

    protected abstract List<Cell> GetAffectedCells();
    protected abstract List<CanPlacedUnit> GetAffectedUnits();
}

/// <summary>
/// Affects the cells of the RoyDiamondCells offset table around a center. The center is a unit's
/// cell, the cell under a world position or transform, or else the caster's cell.
/// </summary>
public class DiamondAOE : AoeBase
{
    private ushort mRange;
    private byte mCutOff;
    private CanPlacedUnit mCenterUnit;
    private CanPlacedUnit mCaster;
    private Transform mCenterT;
    private Vector3 mCenter;
    private bool IsVector;
    private byte mSize;
    /// <summary>
    /// The caster's cell, taken at construction. It is the fallback center and the grid source for
    /// position lookups.
    /// </summary>
    private Cell m_centerCell;

    /// <summary>
    /// Unit-centered form with IsVector false: the center follows CenterUnit's current cell, or
    /// uses the caster's construction cell if CenterUnit is null.
    /// </summary>
    public DiamondAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        ushort Range, byte CutOff, byte size, CanPlacedUnit CenterUnit, AoeOpType OpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, OpFunc, LockLayers)
    {
        mCaster = Caster;
        mRange = Range;
        mCutOff = CutOff;
        mCenterUnit = CenterUnit;
        IsVector = false;
        mSize = size;
        mCenterT = null;
        // Dereferences Caster, so every DiamondAOE constructor needs a non-null caster.
        m_centerCell = Caster.getCell();
    }

    public DiamondAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        ushort Range, byte CutOff, byte size, CanPlacedUnit CenterUnit, AoeGridOpType GridOpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, GridOpFunc, LockLayers)
    {
        mCaster = Caster;
        mRange = Range;
        mCutOff = CutOff;
        mCenterUnit = CenterUnit;
        IsVector = false;
        mSize = size;
        mCenterT = null;
        m_centerCell = Caster.getCell();
    }

    /// <summary>
    /// Fixed-point form with IsVector true and no center unit, so each lookup uses the cell under
    /// CenterPos.
    /// </summary>
    public DiamondAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        ushort Range, byte CutOff, byte size, Vector3 CenterPos, AoeOpType OpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, OpFunc, LockLayers)
    {
        mCaster = Caster;
        mRange = Range;
        mCutOff = CutOff;
        mCenter = CenterPos;
        IsVector = true;
        mSize = size;
        mCenterT = null;
        m_centerCell = Caster.getCell();
    }

    /// <summary>
    /// Transform form. The transform's position is read at lookup time, so the area follows it
    /// between construction and the delayed run.
    /// </summary>
    public DiamondAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        ushort Range, byte CutOff, byte size, Transform CenterT, AoeOpType OpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, OpFunc, LockLayers)
    {
        mCaster = Caster;
        mRange = Range;
        mCutOff = CutOff;
        mCenterT = CenterT;
        IsVector = true;
        mSize = size;
        m_centerCell = Caster.getCell();
    }

    public DiamondAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        ushort Range, byte CutOff, byte size, Vector3 CenterPos, AoeGridOpType GridOpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, GridOpFunc, LockLayers)
    {
        mCaster = Caster;
        mRange = Range;
        mCutOff = CutOff;
        mCenter = CenterPos;
        IsVector = true;
        mSize = size;
        mCenterT = null;
        m_centerCell = Caster.getCell();
    }

    public DiamondAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        ushort Range, byte CutOff, byte size, Transform CenterT, AoeGridOpType GridOpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, GridOpFunc, LockLayers)
    {
        mCaster = Caster;
        mRange = Range;
        mCutOff = CutOff;
        mCenterT = CenterT;
        IsVector = true;
        mSize = size;
        m_centerCell = Caster.getCell();
    }

    /// <summary>
    /// The center picked here only supplies the grid. The area itself comes from GetAffectedCells,
    /// which also handles the position and transform centers. The units are those AOEFunction finds
    /// in those cells under the lock layers.
    /// </summary>
    protected override List<CanPlacedUnit> GetAffectedUnits()
    {
        Cell cell = null;
        if (mCenterUnit != null)
        {
            cell = mCenterUnit.getCell();
            //如果中心单位已经死亡了, 则取出死亡前的中心单位cell
            bool isDead = mCenterUnit.getUnitStateCtrl().hasState(UNIT_STATE.US_DEAD);
            if (isDead)
            {
                // The unit's position is resolved on the grid of the caster's construction cell,
                // not through getCell.
                cell = m_centerCell.getGrid().GetCell(mCenterUnit.getPos());
            }
        }
        else
        {
            cell = m_centerCell;
        }
        AffectedUnits = AOEFunction.getAffectedUnits(cell.getGrid(), GetAffectedCells(), this.Lock_Layers);
        return AffectedUnits;
    }

    protected override List<Cell> GetAffectedCells()
    {
        Cell cell = null;
        if (mCenterUnit != null)
        {
            cell = mCenterUnit.getCell();
            //如果中心单位已经死亡了, 则取出死亡前的中心单位cell
            bool isDead = mCenterUnit.getUnitStateCtrl().hasState(UNIT_STATE.US_DEAD);
            if (isDead)
            {
                cell = m_centerCell.getGrid().GetCell(mCenterUnit.getPos());
            }
        }
        else if (IsVector)
        {
            // A position or transform center is the cell under it, looked up on every call.
            cell = m_centerCell.getGrid().GetCell(CellHelp.Vec3ToPos2D(mCenterT != null ? mCenterT.position : mCenter));
        }
        else
        {
            cell = m_centerCell;
        }
        // Applies the RoyDiamondCells offset table around the chosen cell on that cell's grid.
        AffectecCells = AOEFunction.getAffectedCells(cell.getGrid(), cell, AOE_Range_Define.RoyDiamondCells);
        return AffectecCells;
    }
}

/// <summary>
/// Applies an arbitrary offset table around a fixed cell, or around the cell under a transform.
/// </summary>
public class GenericAOE : AoeBase
{
    private Cell m_baseCell;
    private CanPlacedUnit m_caster;
    private Transform m_centerT;
    private OffsetDataMeta[] m_aoeRange;

    public GenericAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        Cell baseCell, OffsetDataMeta[] AoeRange, AoeOpType OpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, OpFunc, LockLayers)
    {
        m_caster = Caster;
        m_baseCell = baseCell;
        m_aoeRange = AoeRange;
    }

    /// <summary>
    /// Transform form: m_baseCell stays null until GetAffectedCells resolves it from the
    /// transform's position.
    /// </summary>
    public GenericAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        Transform target, OffsetDataMeta[] AoeRange, AoeOpType OpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, OpFunc, LockLayers)
    {
        var gridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
        m_caster = Caster;
        m_centerT = target;
        m_aoeRange = AoeRange;
    }

    /// <summary>
    /// Grid-handler form. The argument named OpFunc is an AoeGridOpType, so it selects the base's
    /// cell-handler constructor.
    /// </summary>
    public GenericAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        Cell baseCell, OffsetDataMeta[] AoeRange, AoeGridOpType OpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, OpFunc, LockLayers)
    {
        m_caster = Caster;
        m_baseCell = baseCell;
        m_aoeRange = AoeRange;
    }

    public GenericAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        Transform target, OffsetDataMeta[] AoeRange, AoeGridOpType OpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, OpFunc, LockLayers)
    {
        var gridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
        m_caster = Caster;
        m_centerT = target;
        m_aoeRange = AoeRange;
    }

    /// <summary>
    /// Calls GetAffectedCells first, because in the transform form that call is what sets
    /// m_baseCell, whose grid is then used for the unit lookup.
    /// </summary>
    protected override List<CanPlacedUnit> GetAffectedUnits()
    {
        List<Cell> cellList = GetAffectedCells();
        AffectedUnits = AOEFunction.getAffectedUnits(m_baseCell.getGrid(), cellList, this.Lock_Layers);
        return AffectedUnits;
    }

    protected override List<Cell> GetAffectedCells()
    {
        // Re-resolves the transform's cell on each call, so the area follows its latest position.
        // When m_baseCell is null, AffectecCells is returned unchanged; during Execute that is the
        // empty list it just created.
        var gridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
        if (m_centerT != null)
        {
            m_baseCell = gridN.GetCell(CellHelp.Vec3ToPos2D(m_centerT.position));
        }

        if (m_baseCell != null)
        {
            AffectecCells = AOEFunction.getAffectedCells(m_baseCell.getGrid(), m_baseCell, m_aoeRange);
        }

        return AffectecCells;
    }
}

/// <summary>
/// Affects a band of cells, mWidth wide, running mLen world units from a line-head unit's cell
/// along a heading. The band can be shifted by a cell offset.
/// </summary>
public class LineAOE : AoeBase
{
    private CanPlacedUnit mCaster;
    private CanPlacedUnit mTarget;
    private CanPlacedUnit mLineHead;
    private Cell mCasterCell;
    private Cell mTargetCell;
    private Cell mLineHeadCell;
    private inch.dramevo.SkillInfoC mInfo;

    private float mLen;
    private int mWidth;
    private bool isAppointted;
    /// <summary>
    /// Unit vector in the x–z plane. It is fixed when isAppointted is true; otherwise it is
    /// recomputed from the caster and target cells on each lookup.
    /// </summary>
    private Vector3 mHeading;

    /// <summary>
    /// Cell offsets added to every result cell. Both default to zero, which skips the shift
    /// entirely.
    /// </summary>
    private int mOffsetX;
    private int mOffsetY;

    public LineAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        CanPlacedUnit Target, CanPlacedUnit LineHead, float Len, int Width, AoeOpType OpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, OpFunc, LockLayers)
    {
        InitData(Caster, Info, Target, LineHead, Len, Width);
    }

    public LineAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        Vector3 Heading, CanPlacedUnit LineHead, float Len, int Width, AoeOpType OpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, OpFunc, LockLayers)
    {
        InitData(Caster, Info, Heading, LineHead, Len, Width);
    }

    public LineAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        CanPlacedUnit Target, CanPlacedUnit LineHead, float Len, int Width, AoeGridOpType GridOpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, GridOpFunc, LockLayers)
    {
        InitData(Caster, Info, Target, LineHead, Len, Width);
    }

    public LineAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        Vector3 Heading, CanPlacedUnit LineHead, float Len, int Width, AoeGridOpType GridOpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, GridOpFunc, LockLayers)
    {
        InitData(Caster, Info, Heading, LineHead, Len, Width);
    }


    //支持偏移量
    public LineAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        CanPlacedUnit Target, CanPlacedUnit LineHead, float Len, int Width, int offsetX, int offsetY, AoeOpType OpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, OpFunc, LockLayers)
    {
        InitData(Caster, Info, Target, LineHead, Len, Width, offsetX, offsetY);
    }

    public LineAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        Vector3 Heading, CanPlacedUnit LineHead, float Len, int Width, int offsetX, int offsetY, AoeOpType OpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, OpFunc, LockLayers)
    {
        InitData(Caster, Info, Heading, LineHead, Len, Width, offsetX, offsetY);
    }

    public LineAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        Vector3 Heading, CanPlacedUnit LineHead, float Len, int Width, int offsetX, int offsetY, AoeGridOpType GridOpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, GridOpFunc, LockLayers)
    {
        InitData(Caster, Info, Heading, LineHead, Len, Width, offsetX, offsetY);
    }

    public LineAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        CanPlacedUnit Target, CanPlacedUnit LineHead, float Len, int Width, int offsetX, int offsetY, AoeGridOpType GridOpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, GridOpFunc, LockLayers)
    {
        InitData(Caster, Info, Target, LineHead, Len, Width, offsetX, offsetY);
    }

    private void InitData(CanPlacedUnit Caster, inch.dramevo.SkillInfoC info, CanPlacedUnit Target, CanPlacedUnit LineHead, float len, int width, int offsetX, int offsetY)
    {
        InitData(Caster, info, Target, LineHead, len, width);
        mOffsetX = offsetX;
        mOffsetY = offsetY;
    }

    private void InitData(CanPlacedUnit Caster, inch.dramevo.SkillInfoC info, Vector3 Heading, CanPlacedUnit LineHead, float len, int width, int offsetX, int offsetY)
    {
        InitData(Caster, info, Heading, LineHead, len, width);
        mOffsetX = offsetX;
        mOffsetY = offsetY;
    }

    /// <summary>
    /// Caches the cells now, so a unit that later dies or leaves its cell still has a last known
    /// cell. Caster, Target and LineHead must be non-null here.
    /// </summary>
    private void InitData(CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info, CanPlacedUnit Target, CanPlacedUnit LineHead, float Len, int Width)
    {
        mInfo = Info;
        mCaster = Caster;
        mTarget = Target;
        mLineHead = LineHead;
        mCasterCell = Caster.getCell();
        mTargetCell = Target.getCell();
        mLineHeadCell = LineHead.getCell();
        mLen = Len;
        mWidth = Width;
        isAppointted = false;
    }

    /// <summary>
    /// The heading is normalized once here. Setting isAppointted to true means the direction never
    /// changes and no target is needed.
    /// </summary>
    private void InitData(CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info, Vector3 Heading, CanPlacedUnit LineHead, float Len, int Width)
    {
        mInfo = Info;
        mCaster = Caster;
        mHeading = Heading.normalized;
        mLineHead = LineHead;
        mCasterCell = Caster.getCell();
        mLineHeadCell = LineHead.getCell();
        mLen = Len;
        mWidth = Width;
        isAppointted = true;
    }

    /// <summary>
    /// A unit counts only if it exists, is not dead and currently occupies a cell. Otherwise the
    /// callers keep their cached cells.
    /// </summary>
    private bool isUnitAvaliable(CanPlacedUnit unit)
    {
        if(unit == null)
        {
            return false;
        }
        if (unit.getUnitStateCtrl().hasState(UNIT_STATE.US_DEAD))
        {
            return false;
        }
        if (unit.getCell() == null)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Relies on mGrid, which is set by Execute before this lookup runs.
    /// </summary>
    protected override List<CanPlacedUnit> GetAffectedUnits()
    {
        List<Cell> cellList = GetAffectedCells();
        AffectedUnits = AOEFunction.getAffectedUnits(mGrid, cellList, Lock_Layers);
        return AffectedUnits;
    }
   
    //相对bb09函数用到的地图坐标都发生了变化
    //左下角原点， x坐标1, 格子x值0
    protected override List<Cell> GetAffectedCells()
    {
        // The caster's footprint (1 if the caster is unavailable) decides which of its cells the
        // heading is measured from.
        byte size = 1;
        if (isUnitAvaliable(mCaster))
        {
            size = mCaster.unitAttribute.UnitVolume;
        }
        if (!isAppointted)
        {
            if (isUnitAvaliable(mCaster))
            {
                mCasterCell = mCaster.getCell();
            }
            if (isUnitAvaliable(mTarget))
            {
                mTargetCell = mTarget.getCell();
            }

            if (isUnitAvaliable(mCaster))
            {
                // For a size-2 caster, moves to the cell one row up when the target lies above.
                // Other sizes return null, and the cached cell is kept.
                mCasterCell = GetAOEProperCell(mGrid, size, mCasterCell, mTargetCell) ?? mCasterCell;
            }
            // Example: caster cell (2,3) and target cell (5,7) give (3,0,4), normalized to the
            // heading (0.6,0,0.8); grid y maps to world z.
            int x = mTargetCell.getX() - mCasterCell.getX();
            int y = mTargetCell.getY() - mCasterCell.getY();
            Vector3 targetPos = Vector3.zero;
            targetPos.x = x;
            targetPos.z = y;
            mHeading = targetPos.normalized;
        }

        if (isUnitAvaliable(mLineHead))
        {
            mLineHeadCell = mLineHead.getCell();
        }

        // The line head's own volume, when there is a head unit, overrides the caster's size for
        // choosing the start cell.
        size = (mLineHead != null ? mLineHead.unitAttribute.UnitVolume : size);
        Cell lineHead = GetProperHeadCell(mGrid, size, mLineHeadCell, mHeading);
        if(lineHead == null)
        {
            lineHead = mLineHeadCell;
        }

        Vector3 lineHeadPosVec = CellHelp.Pos2DToVec3(lineHead.toPos());
        // mLen is measured in world units along the heading, not as a cell count.
        Vector3 lineEndPos = lineHeadPosVec + mHeading * mLen;
        Pos2D lineEndPos2D = CellHelp.Vec3ToPos2D(lineEndPos);
        Cell lineEnd = mGrid.GetCell(lineEndPos2D);
        if (lineEnd == null)
        {
            // An end point off the grid is pulled back to where the ray leaves the grid rectangle,
            // whose far corner lies Width-1, Length-1 from the origin.
            lineEndPos = Clipline(GameGridN.m_OriginPoint, mGrid.Width - 1, mGrid.Length - 1, lineHeadPosVec, lineEndPos);
            lineEndPos2D = CellHelp.Vec3ToPos2D(lineEndPos);

            lineEnd = mGrid.GetCell(lineEndPos2D);
        }

        List<Cell> ret = AOEFunction.getLineAffectedCells(mGrid, lineHead, lineEnd, mWidth);

        //偏移量
        if(mOffsetX != 0 || mOffsetY != 0)
        {
            int count = ret.Count;
            // Walks backwards, so RemoveAt on a cell shifted off the grid does not skip an
            // unvisited entry. Cells still on the grid are replaced in place.
            for(int i = count - 1; i >= 0; i--)
            {
                Cell cell = ret[i];
                int x = cell.getX() + mOffsetX;
                int y = cell.getY() + mOffsetY;
                Cell newCell = mGrid.GetCell(x, y);
                if (newCell == null)
                {
                   ret.RemoveAt(i);
                }
                else
                {
                   ret[i] = newCell;
                }
            }
        }
        return ret;
    }


    //相对bb09函数用到的地图坐标都发生了变化
    //左下角原点， x坐标1, 格子x值0
    //为了判断射线有效终点置了参数originPoint为当前bb09技能框架用的原点
    //此函数用于裁剪超过界限的射线, 取射线最后有效点
    private Vector3 Clipline(Vector3 originPoint, float length, float height, Vector3 inPoint, Vector3 clipPoint)
    {
        // Intersects the segment's line with the four sides of the box from originPoint to
        // originPoint + (length, 0, height). It returns the first hit at least 0.5 from inPoint
        // that lies toward clipPoint, or inPoint if there is none. Example: box 0..9, inPoint
        // (5,0,5), clipPoint (15,0,10) give k=0.5 and c=2.5. The hit (0,2.5) lies behind and (9,7)
        // lies ahead, so (9,0,7) is returned.
        Vector3 retVec = clipPoint;
        List<Vector3> headVecList = new List<Vector3>();
        Vector3 p1 = originPoint;
        Vector3 p2 = originPoint;
        p2.x += length;
        p2.z += height;
        float x1x2 = clipPoint.x - inPoint.x;
        float z1z2 = clipPoint.z - inPoint.z;
        bool flag = false;
        float min1 = 0.001f;
        // Near-vertical case (x change under 0.001): the candidates are the top and bottom edges
        // at clipPoint's x, which avoids a huge slope.
        if (System.Math.Abs(x1x2) < min1)
        {
            retVec.z = p2.z;
            headVecList.Add(retVec);
            retVec.z = p1.z;
            headVecList.Add(retVec);
            flag = true;
        }
        else if (System.Math.Abs(z1z2) < min1)
        {
            retVec.x = p2.x;
            headVecList.Add(retVec);
            retVec.x = p1.x;
            headVecList.Add(retVec);
            flag = true;
        }

        if (!flag)
        {
            // Line z = k*x + c through inPoint. Each side's intersection is kept only if it falls
            // within the box's extent on the other axis.
            float k = z1z2 / x1x2;
            float c = inPoint.z - inPoint.x * k;
            float testx1 = p1.x * k + c;

            if (Contain(testx1, p1.z, p2.z))
            {
                retVec.x = p1.x;
                retVec.z = testx1;
                headVecList.Add(retVec);
            }

            float testz1 = (p1.z - c) / k;
            if (Contain(testz1, p1.x, p2.x))
            {
                retVec.z = p1.z;
                retVec.x = testz1;
                headVecList.Add(retVec);
            }

            testx1 = p2.x * k + c;
            if (Contain(testx1, p1.z, p2.z))
            {
                retVec.x = p2.x;
                retVec.z = testx1;
                headVecList.Add(retVec);
            }

            testz1 = (p2.z - c) / k;
            if (Contain(testz1, p1.x, p2.x))
            {
                retVec.z = p2.z;
                retVec.x = testz1;
                headVecList.Add(retVec);
            }
        }

        foreach (var vec in headVecList)
        {
            float dis = Vector3.Distance(vec, inPoint);
            // Skips hits within half a unit of the start, so a start point lying on an edge is not
            // returned as its own end.
            if (dis < 0.5f)
            {
                continue;
            }
            // A positive dot product keeps only hits ahead of inPoint, toward clipPoint.
            bool cond = Vector3.Dot(clipPoint - inPoint, vec - inPoint) > 0;
            if (cond)
            {
                return vec;
            }
        }

        return inPoint;
    }
    /// <summary>
    /// Inclusive range test that accepts the two bounds in either order.
    /// </summary>
    private bool Contain(float testVal, float x1, float x2)
    {
        return testVal >= System.Math.Min(x1, x2) &&
            testVal <= System.Math.Max(x1, x2);
    }

    //获得射线起始格子
    private Cell GetProperHeadCell(GameGridN grid, byte unitSize, Cell startCell, Vector3 headVec)
    {
        // For size-2 units, picks the footprint cell the line leaves from, using heading
        // components scaled by 10 and rounded. Heading (1,0,0) gives cos 10 and sin 0, so x+1.
        // Heading (0,0,1) gives cos 0 and sin 10, so y+1. Heading (0.6,0,0.8) gives 6 and 8, so
        // x+1 and y+1. Other sizes return null, and the caller falls back to the cached head cell.
        switch (unitSize)
        {
            case 1:
                return startCell;
            case 2:
                //左下 cos>0, sin>0 x+1
                //右下 cos>0, sin<0 x+1
                //左上 cos<0, sin>0 y+1
                //右上 cos<0, sin<0 x+1,y+1
                //处理一下浮点数的负数的处理不必要的麻烦
                int cos = Mathf.RoundToInt(headVec.x * 10);
                int sin = Mathf.RoundToInt(headVec.z * 10);
                // A rounded sin of 0 or 1 means the heading runs almost along x, so only the x
                // step can apply.
                if (sin >= 0 && sin <= 1)
                {
                    return grid.GetCell(startCell.getX() + (cos > 0 ? 1 : 0), startCell.getY());
                }
                else if (sin > 0 && cos <= 1 && cos >= 0)
                {
                    return grid.GetCell(startCell.getX(), startCell.getY() + (sin > 0 ? 1 : 0));
                }
                else
                {
                    return grid.GetCell(startCell.getX() + (cos > 0 ? 1 : 0), startCell.getY() + (sin > 0 ? 1 : 0));
                }
            default:
                return null;
        }
    }

    /// <summary>
    /// For size 2, returns the caster's cell or the one a row above, depending on whether the
    /// target's y is greater. For example, caster y 3 and target y 7 give y 4. Other sizes return
    /// null.
    /// </summary>
    private Cell GetAOEProperCell(GameGridN grid, byte size, Cell casterCell, Cell targetCell)
    {
        switch (size)
        {
            case 1:
                return casterCell;
            case 2:
                int y = targetCell.getY() - casterCell.getY();
                int yoffset = y > 0 ? 1 : 0;
                return grid.GetCell(casterCell.getX(), casterCell.getY() + yoffset);
            default:
                return null;
        }
    }
}

/// <summary>
/// Supplies no shape of its own. Both lookups return the fields as they stand, which during Execute
/// are the empty lists just created, so the handlers receive empty lists.
/// </summary>
public class RobotAOE : AoeBase
{
    private Vector3 mCenterPos;
    private CanPlacedUnit mCenterUnit;
    private bool IsVector;

    public RobotAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        CanPlacedUnit CenterUnit, AoeOpType OpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, OpFunc, LockLayers)
    {
        mCenterUnit = CenterUnit;
        IsVector = false;
    }

    public RobotAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
       CanPlacedUnit CenterUnit, AoeGridOpType GridOpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, GridOpFunc, LockLayers)
    {
        mCenterUnit = CenterUnit;
        IsVector = false;
    }

    public RobotAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        Vector3 CenterPos, AoeOpType OpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, OpFunc, LockLayers)
    {
        mCenterPos = CenterPos;
        IsVector = true;
    }

    public RobotAOE(float Delay, CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info,
        Vector3 CenterPos, AoeGridOpType GridOpFunc, params GLayerType_Enum[] LockLayers)
        : base(Delay, Caster, Info, GridOpFunc, LockLayers)
    {
        mCenterPos = CenterPos;
        IsVector = true;
    }

    protected override List<CanPlacedUnit> GetAffectedUnits()
    {
        return AffectedUnits;
    }

    protected override List<Cell> GetAffectedCells()
    {
        return AffectecCells;
    }
}
