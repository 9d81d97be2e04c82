/*
 * Holds the battle's layered grid and answers placement and targeting queries on it. It builds the
 * grid for each battle type and draws the grid and its occupied cells as gizmos. It also finds a
 * free cell near a blocked target, either by ring search or by stepping along a line, collects
 * blank spawn points around a point or across the grid, and ranks targets by priority table,
 * health and distance. The grid lives in mLayerGridN and is created by
 * SetGameGrids(origin,row,col) or SetBattleGrid; the spawn searches read it through GetGameGridN,
 * while the movement queries use the unit's own grid from getGrid. Init finds or creates the
 * AIManager object and stores the component in a static field.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using AI;
using inch.dramevo;
public class AIManager : MonoBehaviour {

    private GameGridN mLayerGridN;
    private static float allOffsteTimeM;
    public bool isUseAStarPath = true;  //是否启用A*寻路
    private int MaxFinderDepth = 512;
    private int maxNumberOfNodes = 300;
    private int consumedCycleMax;
    public List<int> TheNodeIndexList = new List<int>();
    public bool isShowGizmos = true;

    /// <summary>
    /// Editor gizmo pass. It draws the grid lines in blue, then a flat cube on each cell holding a
    /// ground or sky unit; the cube is red when the last non-null unit in the cell is on the attack
    /// side and blue otherwise.
    /// </summary>
    void OnDrawGizmos()
	{
        if (isShowGizmos == true)
        {
            Vector3 unitX = new Vector3(1, 0, 0);
            Vector3 unitZ = new Vector3(0, 0, 1);

            GameGridN mLayerGrid = GetGameGridN();
            if (mLayerGrid != null)
            {
                float size = 0.1f;


                Gizmos.color = Color.blue;
                // Columns + 1 lines are needed to close the last cell. For example, 36 columns
                // give 37 lines, each running Length along z from the shared static origin.
                for (int col = 0; col < mLayerGrid.m_Columns + 1; ++col)
                {
                    Vector3 orignal = GameGridN.m_OriginPoint + mLayerGrid.m_CellSize * col * unitX;
                    Vector3 dest = orignal + mLayerGrid.Length * unitZ;
                    Gizmos.DrawLine(orignal, dest);
                }
                for (int row = 0; row < mLayerGrid.m_Rows + 1; ++row)
                {
                    Vector3 orignal = GameGridN.m_OriginPoint + mLayerGrid.m_CellSize * row * unitZ;
                    Vector3 dest = orignal + mLayerGrid.Width * unitX;
                    Gizmos.DrawLine(orignal, dest);
                }

                for (int i = 0; i < mLayerGrid.m_Columns; ++i)
                {
                    for (int j = 0; j < mLayerGrid.m_Rows; ++j)
                    {
                        CanPlacedUnit unit = null;
                        // Keeps the last non-null unit listed in the cell; only that unit's side
                        // picks the cube colour.
                        foreach (CanPlacedUnit u in mLayerGrid.GetCell(i, j).GetCellUnit())
                        {
                            if (u == null)
                            {
                                continue;
                            }
                            unit = u;
                        }

                        // A cell with no units gets no cube.
                        if (unit == null)
                        {
                            continue;
                        }

						if(unit.sideType == SideTypeEnum.SideType_Attack)
						{
                            Gizmos.color = Color.red;
                        }
                        else
                        {
                            Gizmos.color = Color.blue;
                        }

                        CanPlacedUnit placedOtherUnit = null;
                        Cell cell = mLayerGrid.GetCell(i, j);

                        if ( (cell.getUnitByLayer(GLayerType_Enum.GLayerType_Ground) != null) ||
                            (cell.getUnitByLayer(GLayerType_Enum.GLayerType_Sky) != null) )
                        {
                            Pos2D curcellcenterpos = cell.getCenterPos();
                            // The cube is shrunk by 0.1 on both horizontal axes so that
                            // neighbouring filled cells stay visually apart, and it is 0.01 tall.
                            Gizmos.DrawCube(CellHelp.Pos2DToVec3(curcellcenterpos), new Vector3(mLayerGrid.m_CellSize - size, 0.01f, mLayerGrid.m_CellSize - size));
                        }
                    }
                }
            }
        }

    }

    public void SetGameGrids(GameObject mLayerGridObj) {
        if (mLayerGridObj == null) {
            Debug.LogWarning("UI_Manager :" + mLayerGridObj);
            return;
        }
    }

    public void SetGameGrids(Vector3 origin, int row, int col)
    {
        // Cell size is fixed at 1 here, and the origin is passed straight through.
        mLayerGridN = new GameGridN(origin, row, col, 1);
    }

    /// <summary>
    /// Picks the grid origin for the battle type, then builds a 12-row grid with 36 + totalColumn
    /// columns. That gives 37 columns for PvP, Duel and any unlisted type, and 36 for Instance,
    /// Tutorial and Arena. The origin is (rect.x, 0, rect.y), and rect.y is 0 in every case.
    /// </summary>
    public void SetBattleGrid(BattleType battleType)
    {
        UserInfoManager uInfo = GameManager.UserInfoMgr;

        // Default used when battleType matches no case: origin x 15 and one extra column.
        Rect totalGridRect = new Rect(15, 0, 5, 12);
        int totalColumn = 1;
        switch (battleType)
	    {
            case BattleType.PvP:
                byte level = uInfo.DefCastleDefLevel;
                // The PvP origin x depends on the defender castle's defence level; the width call
                // is given land ID + 1.
                totalGridRect = new Rect(BuildingInfoSpot.GetDefLvAtkAreaPos(level),
                    0,
                    BuildingInfoSpot.GetDefLvAtkAreaWidth(level, uInfo.DefLandID + 1),
                    12);
                break;
            case BattleType.Duel:
                int lv = uInfo.CastleLv;
                totalGridRect = new Rect(BuildingInfoSpot.GetDefLvAtkAreaPos(lv),
                    0,
                    BuildingInfoSpot.GetDefLvAtkAreaWidth(lv, 1),
                    12);
                break;
            case BattleType.Instance:
                // For the current world-map instance, the record's attackRegionHeight supplies the
                // origin x.
                InstanceBaseInfoC instanceInfo = DataReaderClassEx<InstanceBaseInfoC, InstanceBaseInfoC_Reader>.getInstance().getInfo((int)GameWorldmap.NowInstanceID);
                totalGridRect = new Rect(instanceInfo.attackRegionHeight.GetValue(), 0, instanceInfo.attackRegionWidth.GetValue(), 12);
                totalColumn = 0;
                break;
            case BattleType.Tutorial:
                // The tutorial reads the fixed record 512 from the same instance table.
                InstanceBaseInfoC tutorialInstanceInfo = DataReaderClassEx<InstanceBaseInfoC, InstanceBaseInfoC_Reader>.getInstance().getInfo(512);
                totalGridRect = new Rect(tutorialInstanceInfo.attackRegionHeight.GetValue(), 
                    0, tutorialInstanceInfo.attackRegionWidth.GetValue(), 12);
                totalColumn = 0;
                break;
            case BattleType.Arena:
                totalGridRect = new Rect(10, 0, 46, 12);
                totalColumn = 0;
                break;
	    }

	    Vector3 origin = new Vector3(totalGridRect.x, 0, totalGridRect.y);
        mLayerGridN = new GameGridN(origin, 12, 36 + totalColumn, 1);
    }

    public void SetGameGrids()
    {
        Debug.LogError("Obseleted!!");
    }

    public GameGridN GetGameGridN() {
        return mLayerGridN;
    }

    /// <summary>
    /// Clears the grid's state through resetAll but keeps the grid object; it does nothing before a
    /// grid has been set.
    /// </summary>
    public void Reset() {
        if (mLayerGridN != null) {
            mLayerGridN.resetAll();
        }
        
    }
    private static AIManager aiManager = null;

    /// <summary>
    /// Reuses a scene object named AIManager if one exists, otherwise creates it under gameCtl. It
    /// then reuses or adds the component, so repeated calls don't stack components. gameCtl is only
    /// read when the object has to be created.
    /// </summary>
    public static AIManager Init(GameObject gameCtl)
    {
        GameObject ai = GameObject.Find("AIManager");
        if (ai == null)
        {
            ai = new GameObject();
            ai.name = "AIManager";
            ai.transform.parent = gameCtl.transform;
        }

        aiManager = ai.GetComponent<AIManager>();
        if (aiManager == null)
        {
            aiManager = ai.AddComponent<AIManager>();
        }

        return aiManager;
    }

    void Awake()
    {

    }

    /// <summary>
    /// Walks from startPos toward endPos in 0.5-unit steps and returns false as soon as a sampled
    /// cell refuses entry. Reaching the end cell, or using up the distance, returns true; neither
    /// the start cell nor the end cell is tested. For example, start (0,0,0) and end (3,0,0) sample
    /// x = 0.5, 1.0, 1.5 and so on until a sample lands in the end's cell.
    /// </summary>
    public bool CheckPosCanReachByLine(CanPlacedUnit sourceUnit, Vector3 startPos, Vector3 endPos) 
    {
        Vector3 startEndOffset = endPos - startPos;
        Vector3 unitStepPos = startEndOffset.normalized;

        float distance = Vector3.Distance(startPos, endPos);

        Vector3 curPos = startPos;
        while (distance > 0)
        {
            curPos = curPos + unitStepPos * 0.5f;
            Pos2D curPos2D = CellHelp.Vec3ToPos2D(curPos);
            Pos2D endPos2D = CellHelp.Vec3ToPos2D(endPos);

            if (curPos2D.isSameCell(endPos2D))
            {                    
                break;
            }
            // Distance is reduced only after the end-cell check, so the loop ends either on
            // reaching the end cell or once about distance / 0.5 samples are used.
            distance -= 0.5f;

            CanPlacedUnit conflictUnit = null;

            Cell cell = sourceUnit.getGrid().GetCell(curPos2D);
            if (!cell.testEnter(conflictUnit))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Snaps a world position by converting it to a Pos2D and back, so any point inside a cell maps
    /// to the position Pos2DToVec3 gives for that cell.
    /// </summary>
    public Vector3 ConvertPosToCellCenter(Vector3 pos, byte UnitVolume, CanPlacedUnit unit)
    {
        Pos2D pos2D = CellHelp.Vec3ToPos2D(pos);
        pos = CellHelp.Pos2DToVec3(pos2D);

        return pos;
    }

    /// <summary>
    /// Returns true, with CanReachNearPos set to endPos's snapped cell, if the unit can enter that
    /// cell. Otherwise it searches square rings of radius 1 to 9 around the cell, one world unit
    /// per step, and takes the first enterable position in scan order (x from -r upward, then z),
    /// which is not necessarily the nearest. On false, CanReachNearPos keeps the snapped end
    /// position.
    /// </summary>
    public bool GetUnBlockPos_RadiusBySourcePos(CanPlacedUnit sourceUnit, Vector3 startPos, Vector3 endPos, ref Vector3 CanReachNearPos, GLayerType_Enum layer)
    {
        byte UnitVolume = sourceUnit.unitAttribute.UnitVolume;
        Vector3 Cell_Center_Pos = ConvertPosToCellCenter(endPos, UnitVolume, sourceUnit);

        CanReachNearPos = Cell_Center_Pos;

        CanPlacedUnit conflictUnit = null;      
        bool IsCanPutCurEndPos = sourceUnit.testEnterCell(Cell_Center_Pos);

        if (IsCanPutCurEndPos == false)
        {
            int index = 1;
            for (; index < 10; index++)
            {
                for (int x = 0 - index; x < (index + 1); x++)
                {
                    for (int z = 0 - index; z < (index + 1); z++)
                    {
                        // Only the ring's border is tested, because the inner square was covered
                        // by smaller radii. Radius 2 tests 16 of its 25 offsets.
                        if ((x == 0 - index) || (x == index) || (z == 0 - index) || (z == index))
                        {
                            Vector3 pos2 = Cell_Center_Pos + new Vector3(x, 0, z);
                            IsCanPutCurEndPos = sourceUnit.testEnterCell(pos2);
                            if (IsCanPutCurEndPos == true)
                            {
                                CanReachNearPos = ConvertPosToCellCenter(pos2, UnitVolume, sourceUnit);
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        return true;
    }

    /// <summary>
    /// Pos2D variant. If endPos's center cell is not blocked for the unit, that cell is returned.
    /// Otherwise it collects every free cell on the smallest ring radius (1 to 9) that has any, and
    /// returns the one nearest startPos. It returns false if all nine rings are blocked.
    /// </summary>
    public bool GetUnBlockPos_RadiusBySourcePosN(CanPlacedUnit sourceUnit, Pos2D startPos, Pos2D endPos, ref Pos2D CanReachNearPos, int radiusMax, GLayerType_Enum layer)
    {
        Vector3 Cell_Center_Pos = new Vector3();
        byte UnitVolume = sourceUnit.unitAttribute.UnitVolume;
        
        Pos2D Cell_Center_Pos_p2d = endPos.GetCellCenter();
        CanReachNearPos = Cell_Center_Pos_p2d;


        Cell curcell = sourceUnit.getGrid().GetCell(Cell_Center_Pos_p2d);
        bool IsCanPutCurEndPos = curcell.isBlocked(sourceUnit) == true? false:true;
        if (IsCanPutCurEndPos == false)
        {
            int index = 1;
            List<Pos2D> arroundList = new List<Pos2D>();
            for (; index < 10; index++)
            {
                for (int x = 0 - index; x < (index + 1); x++)
                {
                    for (int z = 0 - index; z < (index + 1); z++)
                    {
                        if ((x == 0 - index) || (x == index) || (z == 0 - index) || (z == index))
                        {                                                                                                  
                            // Neighbours are fetched by integer cell coordinates, so the ring
                            // radius is counted in cells here rather than in world units.
                            Cell arroundcell = sourceUnit.getGrid().GetCell(curcell.getX() + x, curcell.getY() + z);
                            IsCanPutCurEndPos = arroundcell.isBlocked(sourceUnit) == true? false:true;
                            if (IsCanPutCurEndPos == true)
                            {
                                CanReachNearPos = arroundcell.getCenterPos();
                                arroundList.Add(CanReachNearPos);
                            }
                        }
                    }
                }


                // Stops at the first radius with a free cell, so cells on farther rings never
                // compete.
                if (arroundList.Count > 0)
                {
                    break;
                }
            }


            if (arroundList.Count > 0)
            {
                // Sorts ascending by squared distance to startPos, which puts the nearest free
                // cell first.
                arroundList.Sort(new DistanceComparePos2D(startPos, true));
                CanReachNearPos = arroundList[0];

                return true;
            }

            return false;
        }

        return true;
    }



    /// <summary>
    /// Tries endPos's cell first. If it is blocked, the method steps back toward startPos in
    /// 0.5-unit steps and returns the first enterable sample, snapped to its cell. It returns false
    /// once a sample reaches startPos's cell or the walked distance runs out, so startPos's own
    /// cell is never offered.
    /// </summary>
    public bool GetUnBlockPos_LineOffset_Far2Near(CanPlacedUnit sourceUnit, Vector3 startPos, Vector3 endPos, ref Vector3 CanReachNearPos)
    {
        // The direction points from end to start, so the walk moves back toward the source.
        Vector3 Offset = startPos - endPos;
        Vector3 unitStepPos = Offset.normalized;

        float distance = Vector3.Distance(startPos, endPos);

        Vector3 Cell_Center_Pos = ConvertPosToCellCenter(endPos, sourceUnit.unitAttribute.UnitVolume, sourceUnit);

        CanReachNearPos = Cell_Center_Pos;

        CanPlacedUnit conflictUnit = null;
        bool IsCanPutCurEndPos = sourceUnit.testEnterCell(Cell_Center_Pos);

        GameGridN curgameGridN = sourceUnit.getGrid();
        Cell curcell = curgameGridN.GetCell(CellHelp.Vec3ToPos2D(Cell_Center_Pos));
        conflictUnit = curcell.getUnitByLayer(sourceUnit.unitAttribute.GridLayerType);

        if (IsCanPutCurEndPos == true)
        {
            return true;
        }

        while (distance > 0)
        {
            Cell_Center_Pos = Cell_Center_Pos + unitStepPos * 0.5f;
            Pos2D curPos2D = CellHelp.Vec3ToPos2D(Cell_Center_Pos);
            Pos2D endPos2D = CellHelp.Vec3ToPos2D(startPos);

            if (curPos2D.isSameCell(endPos2D))
            {
                break;
            }
            distance -= 0.5f;

            conflictUnit = null;
            IsCanPutCurEndPos = sourceUnit.testEnterCell(Cell_Center_Pos);
            if (IsCanPutCurEndPos == true)
            {
                CanReachNearPos = ConvertPosToCellCenter(Cell_Center_Pos, sourceUnit.unitAttribute.UnitVolume, sourceUnit);
                return true;
            }
        }

        return false;
    }



    /// <summary>
    /// Comparison for sorting by ascending spawn ID; a null unit orders before every non-null unit.
    /// </summary>
    private static int SortBySpawnID(CanPlacedUnit unit1,CanPlacedUnit unit2)
    {
        if (unit1 == null)
        {
            if (unit2 == null)
            {
                return 0;
            }
            else
            {
                return -1;
            }
            
        }
        else
        {
            if (unit2 == null)
            {
                return 1;
            }
        }

        if (unit1.GetSpawnID() < unit2.GetSpawnID())
        {
            return -1;
        }
        else if (unit1.GetSpawnID() > unit2.GetSpawnID())
        {
            return 1;
        }
        
        return 0;
    }

    /// <summary>
    /// Appends the position of every cell in columns 0 to m_Columns - 2, across all rows, where
    /// testUnitPutOnGrid accepts the unit. The list is appended to, not cleared, so true also
    /// results from entries the caller already had.
    /// </summary>
    public bool GetSpawnAreaBlankCellByRect(Rect rect_spawn, UnitBaseInfo unitBaseInfo, List<Vector3> retPosList)
    {
        GameGridN CurGrid = GetGameGridN();
        for (int i = 0; i < CurGrid.m_Columns - 1; i++)
        {
            for (int j = 0; j < CurGrid.m_Rows; j++)
            {
                Cell cellInfo = CurGrid.GetCell(i, j);
                if (GameGridNHelper.testUnitPutOnGrid(CurGrid, unitBaseInfo, cellInfo))
                {
                    Vector3 offset = CellHelp.Pos2DToVec3(cellInfo.toPos());
                    retPosList.Add(offset);
                }
            }
        }

        if (retPosList.Count > 0)
        {
            return true;
        }

        return false;        
    }

    /// <summary>
    /// Scans a square of integer points that starts at (srcPos - radius), truncated toward zero,
    /// with side radius * UnitVolume * 2. Each point whose footprint cells are all unblocked on the
    /// layer is appended. For example, srcPos (5,0,5) with radius 2 and volume 1 gives x and z from
    /// 3 to 7. Entries already in the list also count toward the true result.
    /// </summary>
    public bool GetSpawnAreaBlankCellByRadius(UnitBaseInfo unitInfo, GLayerType_Enum GridLayerType, Vector3 srcPos, float radius, byte UnitVolume, bool CantainInside, List<Vector3> retPosList)
    {
        GameGridN CurGrid = GetGameGridN();
        if (CurGrid != null)
        {
            int iStartX = ((int)(srcPos.x - radius));
            int iXLegth = ((int)(radius * UnitVolume * 2));
            int iStartZ = ((int)(srcPos.z - radius));
            int iZLegth = ((int)(radius * UnitVolume * 2));
            for (int i = 0; i <= iXLegth; i++)
            {
                for (int j = 0; j <= iZLegth; j++)
                {
                    CanPlacedUnit conflictUnit = null;
                    Vector3 offset = new Vector3(i + iStartX, 0, j + iStartZ);

                    Pos2D offset2D = CellHelp.Vec3ToPos2D(offset);
                    Cell centerCell = CurGrid.GetCell(offset2D);
                    // Points with no cell are skipped.
                    if (centerCell == null)
                    {
                        continue;
                    }

                    
                    float tempradius = Vector3.Distance(srcPos, offset);
                    bool isBlock = false;
                    // With CantainInside set, only points whose distance from srcPos lies in
                    // radius ± UnitVolume are tested, which forms a ring. For example, radius 3
                    // and volume 1 keep distances from 2 to 4. Without it, the whole square is
                    // tested.
                    if ((CantainInside == true && tempradius >= (radius - UnitVolume) && (tempradius <= (radius + UnitVolume)))
                        || CantainInside == false)
                    {
                        // The footprint size comes from unitInfo.unitVolume, not from the
                        // UnitVolume parameter that sized the scan.
                        Cell[] curCellList = GameGridNHelper.getUnitImpactedCells(CurGrid, unitInfo.unitVolume.GetValue(), centerCell);
                        foreach (var curCell in curCellList)
                        {
                            // A null footprint cell is ignored rather than treated as blocked.
                            if (curCell == null)
                            {
                                continue;
                            }

                            if (curCell.isBlocked(GridLayerType) == true)
                            {
                                isBlock = true;
                                break;
                            }
                        }

                    
                        if (isBlock == false)
                        {
                            retPosList.Add(offset);
                        }
                    }


                }       
            }
        }
        return retPosList.Count > 0;
    }

    


    /// <summary>
    /// Clears the list, then tries full-square scans with radius 0 through 10 and stops at the
    /// first radius that yields any point. The result is all blank points of the smallest square
    /// that has one. Radius 0 tests only the point at srcPos truncated to integers.
    /// </summary>
    public bool GetSpawnAreaBlankCellByRadiusFromSrc(UnitBaseInfo unitInfo, GLayerType_Enum GridLayerType, Vector3 srcPos, byte UnitVolume, List<Vector3> retPosList)
    {
        retPosList.Clear();
        int iRadiusFrom = 0;
        int iRadiusTo = 11;
        for (int i = iRadiusFrom; i < iRadiusTo; i++)
        {
            bool IsOK = GetSpawnAreaBlankCellByRadius(unitInfo, GridLayerType, srcPos, i, UnitVolume, false, retPosList);
            if (IsOK == true)
            {
                return true;
            }
        }

        return false;
    }


    /// <summary>
    /// 按距离排序
    /// </summary>
    /// <param name="rect_spawn">出生点区域</param>
    /// <param name="srcPos">兵的中心点</param>
    /// <param name="unitBaseInfo">兵</param>
    /// <param name="retPosList">返回出生点坐标</param>
    public bool GetSpawnAreaBlankCellByDis(Rect rect_spawn, Vector3 srcPos, UnitBaseInfo unitBaseInfo, List<Vector3> retPosList)
    {
        // A null list returns false at once. Otherwise the list is cleared, filled from the
        // whole-grid scan and sorted nearest-first to srcPos.
        if (retPosList == null)
        {
            return false;
        }

        retPosList.Clear();
        bool IsOK = GetSpawnAreaBlankCellByRect(rect_spawn, unitBaseInfo, retPosList);
        if (IsOK)
        { 
            Vector3DistanceCompare vc = new Vector3DistanceCompare(srcPos);
            retPosList.Sort(vc);
        }

        return retPosList.Count > 0;
    }




    public delegate bool CanAtkByAtkTypeFunc(CanPlacedUnit unit);



    /// <summary>
    /// Looks up how strongly SrcUnit prefers targetUnit: the entry in SrcUnit's priority table for
    /// the target's PRI type. It returns 255 when either unit is null or the source has no table,
    /// and the result also starts at 255 for a PRI type that matches no case. PRI_HP_Compare treats
    /// 255 as "no priority".
    /// </summary>
    public static byte GetPRIValue(CanPlacedUnit SrcUnit, CanPlacedUnit targetUnit)
    {
        byte ret = (byte)255;
        if (SrcUnit == null || targetUnit == null)
        {
            return ret;
        }

        PRIBaseInfo curPriInfo = SrcUnit.unitAttribute.UnitPriBaseInfo;

        if (curPriInfo != null)
        {
            switch ((PRI_Info_Enum)targetUnit.unitAttribute.PRIType)
            {
                case PRI_Info_Enum.PRI_Info_MainTank:
                    ret = curPriInfo.MainTank.GetValue();
                    break;
                case PRI_Info_Enum.PRI_Info_Assault:
                    ret = curPriInfo.Assault.GetValue();
                    break;
                case PRI_Info_Enum.PRI_Info_Ranged:
                    ret = curPriInfo.Ranged.GetValue();
                    break;
                case PRI_Info_Enum.PRI_Info_Siege:
                    ret = curPriInfo.Siege.GetValue();
                    break;
                case PRI_Info_Enum.PRI_Info_GroundTower:
                    ret = curPriInfo.GroundTower.GetValue();
                    break;
                case PRI_Info_Enum.PRI_Info_AirTower:
                    ret = curPriInfo.AirTower.GetValue();
                    break;
                case PRI_Info_Enum.PRI_Info_Wall:
                    ret = curPriInfo.Wall.GetValue();
                    break;
                case PRI_Info_Enum.PRI_Info_MagicWall:
                    ret = curPriInfo.MgWall.GetValue();
                    break;
            }

            // A flying target gets whichever is larger, its type entry or the FlyingUnit entry.
            if (targetUnit.unitAttribute.MoveType == Move_Type_Enum.MoveType_Fly
                && curPriInfo.FlyingUnit.GetValue() > ret)
            {
                //优先攻击飞行目标
                ret = curPriInfo.FlyingUnit.GetValue();
            }
        }

        return ret;
    }

    /// <summary>
    /// Appends the side's units for the layer from AIFunctions.getUnitList to listout, skipping
    /// traps unless includeTrap is set. A null source list adds nothing, and listout is not cleared
    /// first.
    /// </summary>
    public void ScanForAllAliveByLayer(SideTypeEnum sideType, GLayerType_Enum layer, ref List<CanPlacedUnit> listout, bool includeTrap = false)
    {
        List<CanPlacedUnit> canPlacedLst = AIFunctions.getUnitList(sideType, layer);
        
        if (canPlacedLst != null)
        {
            foreach (var unit in canPlacedLst)
            {
                if (!includeTrap && unit.isTrap())
                {
                    continue;
                }
                listout.Add(unit);
            }
        }
    }




    public void ScanForAllAliveBySide(SideTypeEnum side, ref List<CanPlacedUnit> listout)
    {
        // Passes GLayerType_Num as the layer, with traps excluded.
        ScanForAllAliveByLayer(side, GLayerType_Enum.GLayerType_Num, ref listout);
    }


    //按优先攻击值 和 hp 排序 
    private class PRI_HP_Compare : IComparer<CanPlacedUnit>
    {
        public CanPlacedUnit SrcUnit;
        public PRI_HP_Compare(CanPlacedUnit sUnit)
        {
            SrcUnit = sUnit;
        }

        /// <summary>
        /// Target ordering, best first: damaged units (HP below fullHP) come before undamaged ones.
        /// Between two damaged units the higher priority value comes first; if the priorities tie
        /// or either is 255, the lower HP ratio comes first. Between two undamaged units the higher
        /// priority comes first, and 255 on either side makes them equal. For example, damaged o1
        /// with priority 5 against damaged o2 with priority 3 returns -1. A null on either side
        /// returns 0.
        /// </summary>
        public int Compare(CanPlacedUnit o1, CanPlacedUnit o2)
        {
            if (o1 == null || o2 == null)
            {
                return 0;
            }

            if (o1.unitAttribute.HP < o1.unitAttribute.fullHP)
            {
                if (o2.unitAttribute.HP < o2.unitAttribute.fullHP)
                {
                    byte v1 = GetPRIValue(SrcUnit, o1);
                    byte v2 = GetPRIValue(SrcUnit, o2);

                    if (v1 == 255 || v2 == 255 || v1 == v2)
                    {
                        float cur_hp = o1.unitAttribute.HP / o1.unitAttribute.fullHP;
                        float other_hp = o2.unitAttribute.HP / o2.unitAttribute.fullHP;

                        if (cur_hp < other_hp)
                        {
                            return -1;
                        }
                        else if (cur_hp > other_hp)
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }

                    }
                    else if (v1 > v2)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (o2.unitAttribute.HP < o2.unitAttribute.fullHP)
                {
                    return 1;
                }
                else
                {
                    byte v1 = GetPRIValue(SrcUnit, o1);
                    byte v2 = GetPRIValue(SrcUnit, o2);

                    if (v1 == 255 || v2 == 255)
                    {
                        return 0;
                    }
                    else if (v1 > v2)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
                
            

        }
    }

    /// <summary>
    /// Orders Pos2D values by squared distance from a reference point: nearest first when isNearUp
    /// is true, farthest first when it is false. Squared lengths within 0.001 of each other compare
    /// equal, so 4.0 and 4.0005 return 0.
    /// </summary>
    public class DistanceComparePos2D : IComparer<Pos2D>
    {
        private Pos2D SrcUnit;
        private bool isNearUp = true;

        public DistanceComparePos2D(Pos2D sUnit, bool isnearUp)
        {
            SrcUnit = sUnit;
            isNearUp = isnearUp;
        }

        public int Compare(Pos2D o1, Pos2D o2)
        {
            float xlength = Math.Abs(SrcUnit.Pos2DToVec3().x - o1.Pos2DToVec3().x);
            float zlength = Math.Abs(SrcUnit.Pos2DToVec3().z - o1.Pos2DToVec3().z);
            float length1 = xlength * xlength + zlength * zlength;

            xlength = Math.Abs(SrcUnit.Pos2DToVec3().x - o2.Pos2DToVec3().x);
            zlength = Math.Abs(SrcUnit.Pos2DToVec3().z - o2.Pos2DToVec3().z);
            float length2 = xlength * xlength + zlength * zlength;

            if (Math.Abs(length1 - length2) < 0.001f)
            {
                return 0;
            }
            
            if ((isNearUp == true) && (length1 > length2)
                || (isNearUp == false) && (length1 < length2))
            {
                return 1;
            }

            return -1;
        }
    }

    /// <summary>
    /// Orders positions nearest-first by Vector3 distance to SrcPos; only distances that differ by
    /// less than float.Epsilon compare equal.
    /// </summary>
    private class Vector3DistanceCompare : IComparer<Vector3>
    {
        public Vector3 SrcPos;

        public Vector3DistanceCompare(Vector3 sPos)
        {
            SrcPos = sPos;
        }

        public int Compare(Vector3 p1, Vector3 p2)
        {
            float p1Dis = Vector3.Distance(SrcPos, p1);
            float p2Dis = Vector3.Distance(SrcPos, p2);

            if (Mathf.Abs(p1Dis - p2Dis) < float.Epsilon)
            {
                return 0;
            }
            else if (p1Dis > p2Dis)
            {
                return 1;
            }

            return -1;
        }
    }
}
