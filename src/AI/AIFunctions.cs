/*
 * Keeps static registries of the units on the battlefield and gives the AI helpers for distance,
 * targeting, range, pathfinding and facing. Units are queued with addNewUnit and addDeadUnit, and
 * they only enter or leave the registries when TidyUpUnits runs, so every lookup reflects the last
 * tidy-up. The registries are a flat set, per-type lists and per-side-per-layer sets. Target
 * queries read the side/layer sets, skip dead units and put each candidate into a BinaryHeap keyed
 * by priority or distance, though a registered force target overrides the search. Range checks
 * take min and max range from the unit's chosen skill and measure between the nearest cells of two
 * units, and the same range values feed the A* path requests.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using inch.dramevo;

using INFO_SkillMixReader = DataReaderClassEx<inch.dramevo.SkillInfoC, SkillInfoC_Reader>;

namespace AI
{
    /// <summary>
    /// Every member is static, so all registry state is shared by every caller until resetUnitMap
    /// clears it.
    /// </summary>
    public class AIFunctions
    {
        public static CanPlacedUnit g_currentPFUnit = null;

        /// <summary>
        /// Indexed [side, layer], with room for three sides and for each layer value below
        /// GLayerType_Num. addUnit creates the sets lazily, so an entry stays null until a unit of
        /// that side and layer is added.
        /// </summary>
        private static HashSet<CanPlacedUnit>[,] m_unitSides = new HashSet<CanPlacedUnit>[3, (int)GLayerType_Enum.GLayerType_Num];
        private static HashSet<CanPlacedUnit> m_units = new HashSet<CanPlacedUnit>();
        /// <summary>
        /// Indexed by the integer value of UnitsType_Enum, with room for 32 types. Each list is
        /// created on the first addUnit of its type and afterwards is only cleared, never set back
        /// to null.
        /// </summary>
        private static List<CanPlacedUnit>[] m_unitsTypeMap = new List<CanPlacedUnit>[32];
        /// <summary>
        /// Queued removals (deadUnits) and additions (newUnits). Until TidyUpUnits applies them, a
        /// queued dead unit is still found by every lookup and a queued new unit is found by none.
        /// </summary>
        private static LinkedList<CanPlacedUnit> deadUnits = new LinkedList<CanPlacedUnit>();
        private static LinkedList<CanPlacedUnit> newUnits = new LinkedList<CanPlacedUnit>();

        /// <summary>
        /// Orders cells by ascending getCellDistance to a shared test cell, and is used to sort
        /// attack cells nearest-first from the attacker's position.
        /// </summary>
        private class AtkCellComparer : IComparer<Cell>
        {
            private AtkCellComparer()
            {

            }
            /// <summary>
            /// The single instance and the test cell are both static, so each getInstance call
            /// replaces the cell for every holder, and a sort must finish before getInstance is
            /// called again.
            /// </summary>
            private static AtkCellComparer instance = new AtkCellComparer();
            private static Cell m_testCell = null;
            public static AtkCellComparer getInstance(Cell testCell)
            {
                m_testCell = testCell;
                return instance;
            }
            /// <summary>
            /// Returns -1, 0 or 1 from the two distances to m_testCell. Equal distances compare as
            /// 0, so List.Sort may leave tied cells in any order.
            /// </summary>
            public int Compare(Cell cx, Cell cy)
            {

                int dx = getCellDistance(cx, m_testCell);
                int dy = getCellDistance(cy, m_testCell);
                if (dx > dy)
                {
                    return 1;
                }
                else if (dx < dy)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Empties each type list in place and keeps the allocated lists for reuse.
        /// </summary>
        private static void ResetUnitsTypeMap()
        {
            foreach (List<CanPlacedUnit> temp in m_unitsTypeMap)
            {
                if (temp != null)
                {
                    temp.Clear();
                }
            }
        }
        /// <summary>
        /// Empties every [side, layer] set that has been created and leaves the null entries null.
        /// </summary>
        private static void ResetUnitsSideMap()
        {
            int x = m_unitSides.GetLength(0);
            int y = m_unitSides.GetLength(1);
            for (int i = 0; i < x; i++)
            {
                for (int j = 0; j < y; j++)
                {
                    HashSet<CanPlacedUnit> temp = m_unitSides[i, j];
                    if (temp != null)
                    {
                        temp.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Clears the registries and both pending queues, so units queued before the reset are
        /// dropped rather than applied by the next TidyUpUnits.
        /// </summary>
        public static void resetUnitMap()
        {
            m_units.Clear();
            ResetUnitsSideMap();
            ResetUnitsTypeMap();
            deadUnits.Clear();
            newUnits.Clear();
        }
        /// <summary>
        /// The unit stays in every lookup until TidyUpUnits removes it.
        /// </summary>
        public static void addDeadUnit(CanPlacedUnit dead)
        {
            deadUnits.AddLast(dead);
        }

        /// <summary>
        /// Applies queued additions first and queued removals second, so a unit queued in both
        /// lists in the same period ends up removed. Both queues are emptied after they are
        /// applied.
        /// </summary>
        public static void TidyUpUnits()
        {
            LinkedListNode<CanPlacedUnit> curr = newUnits.First;
            while (curr != null)
            {
                addUnit(curr.Value);
                curr = curr.Next;
            }
            newUnits.Clear();

            curr = deadUnits.First;
            while (curr != null)
            {
                removeUnit(curr.Value);
                curr = curr.Next;
            }
            deadUnits.Clear();
        }

        /// <summary>
        /// Returns the live list for the type, not a copy. It is null if no unit of this type has
        /// been added since start-up, and empty after a reset.
        /// </summary>
        public static List<CanPlacedUnit> getUnitByType(UnitsType_Enum type)
        {
            int nType = (int)type;
            return m_unitsTypeMap[nType];
        }

        /// <summary>
        /// Copies the matching units into a new list, so callers can change the result freely.
        /// Passing GLayerType_Num as the layer gathers every layer of the side. Layers without a
        /// set are skipped, and an empty list is returned rather than null.
        /// </summary>
        public static List<CanPlacedUnit> getUnitList(SideTypeEnum sideType, GLayerType_Enum layerType)
        {
            List<CanPlacedUnit> list = new List<CanPlacedUnit>();
            int n_sideType = (int)sideType;
            int n_layerType = (int)layerType;
            if (n_layerType == (int)GLayerType_Enum.GLayerType_Num)
            {
                for (int k = 0; k < (int)GLayerType_Enum.GLayerType_Num; k++)
                {
                    HashSet<CanPlacedUnit> l = m_unitSides[n_sideType, k];
                    if (l == null)
                    {
                        continue;
                    }
                    foreach(CanPlacedUnit units in l)
                    {
                        list.Add(units);
                    }
                }
                return list;
            }
            HashSet<CanPlacedUnit> layerUnits = m_unitSides[n_sideType, n_layerType];
            if (layerUnits == null)
            {
                return list;
            }
            foreach (CanPlacedUnit units in layerUnits)
            {
                list.Add(units);
            }
            return list;
        }


        /// <summary>
        /// The unit becomes visible to lookups only after the next TidyUpUnits.
        /// </summary>
        public static void addNewUnit(CanPlacedUnit unit)
        {
            newUnits.AddLast(unit);
        }
        /// <summary>
        /// Registers the unit in the flat set, its type list and its side/layer set, creating the
        /// list or set on first use; a null unit is ignored. The sets ignore duplicates, but the
        /// type list does not, so adding the same unit twice puts it in that list twice.
        /// </summary>
        protected static void addUnit(CanPlacedUnit unit)
        {
            if (unit == null)
            {
                return;
            }
            m_units.Add(unit);
            int nType = (int)unit.unitAttribute.unitsType;
            if (m_unitsTypeMap[nType] == null)
            {
                m_unitsTypeMap[nType] = new List<CanPlacedUnit>();
            }
            m_unitsTypeMap[nType].Add(unit);

            int nSideType = (int)unit.sideType;
            int nGridLayerType = (int)unit.unitAttribute.GridLayerType;
            if (m_unitSides[nSideType, nGridLayerType] == null)
            {
                m_unitSides[nSideType, nGridLayerType] = new HashSet<CanPlacedUnit>();
            }
            m_unitSides[nSideType, nGridLayerType].Add(unit);

        }


        /// <summary>
        /// Finds the unit's entries from its current type, side and layer. If any of these changed
        /// after the unit was added, it stays in the old list or set. Returns false only for a null
        /// unit.
        /// </summary>
        protected static bool removeUnit(CanPlacedUnit unit)
        {
            if (unit == null)
            {
                return false;
            }
            m_units.Remove(unit);
            int nType = (int)unit.unitAttribute.unitsType;
            m_unitsTypeMap[nType].Remove(unit);

            int nSideType = (int)unit.sideType;
            int nGridLayerType = (int)unit.unitAttribute.GridLayerType;
            m_unitSides[nSideType, nGridLayerType].Remove(unit);
            return true;
        }

        /// <summary>
        /// Scans the candidates linearly with getDistance. The strict comparison keeps the first of
        /// equally near units; for example, distances 4, 2, 2 give the second candidate. An empty
        /// list returns null.
        /// </summary>
        public static CanPlacedUnit getNearestUnit(CanPlacedUnit unit, List<CanPlacedUnit> candidates)
        {
            CanPlacedUnit retV = null;
            int iCount = candidates.Count;
            int minCellDistance = int.MaxValue;
            for (int i = 0; i != iCount; i++)
            {
                int d = getDistance(unit, candidates[i]);
                if (d < minCellDistance)
                {
                    minCellDistance = d;
                    retV = candidates[i];
                }
            }
            return retV;
        }

        public static void enterBehaviour(CanPlacedUnit unit, BehaviourType type)
        {
            unit.GetAICtrl().getBehaviourControl().enterBehaviour(type);
        }

        public static void exitBehaviour(CanPlacedUnit unit, BehaviourType type)
        {
            unit.GetAICtrl().getBehaviourControl().exitBehaviour(type);
        }

        /// <summary>
        /// Returns the live set, which is null when no unit of that side and layer has been added;
        /// the target queries below check for null.
        /// </summary>
        public static HashSet<CanPlacedUnit> getAllUnits(SideTypeEnum side, GLayerType_Enum glayer)
        {
            return m_unitSides[(int)side, (int)glayer];
        }
        /// <summary>
        /// Returns the live set of all registered units, so changing it changes the registry.
        /// </summary>
        public static HashSet<CanPlacedUnit> getAllUnits()
        {
            return m_units;
        }


        /// <summary>
        /// Finds cells next to the target from which the attacker would be in contact. getNeighbors
        /// is used when both units have volume 1, and getNeighbors2 otherwise. A neighbour is kept
        /// when the attacker's nearest cell, with the attacker placed there, is exactly distance 1
        /// from the target's nearest cell; null neighbours are skipped. The result is sorted
        /// nearest-first from the attacker's current cell.
        /// </summary>
        public static List<Cell> getAttackableCell(CanPlacedUnit fromUnit, CanPlacedUnit toUnit)
        {
            List<Cell> ret = new List<Cell>();
            Cell[] neighbors = null;
            if (fromUnit.unitAttribute.UnitVolume == 1 && toUnit.unitAttribute.UnitVolume == 1)
            {
                neighbors = toUnit.getCell().getNeighbors();
            }
            else
            {
                neighbors = toUnit.getCell().getNeighbors2();
            }
            Cell targetCell = toUnit.getCell();
            LocationHandler fromUnitLocationHandler = fromUnit.getLocationHandler();
            LocationHandler toUnitLocationHandler = toUnit.getLocationHandler();
            for (int i = 0; i < neighbors.Length; i++)
            {
                Cell tmp = neighbors[i];
                if (tmp == null)
                {
                    continue;
                }
                Cell tempCell1 = fromUnitLocationHandler.getNearCell(tmp, targetCell);
                Cell tempCell2 = toUnitLocationHandler.getNearCell(targetCell, tmp);
                int distance = getCellDistance(tempCell1, tempCell2);
                if (distance == 1)
                {
                    ret.Add(tmp);
                }
            }
            if (ret.Count > 1)
            {
                ret.Sort(AtkCellComparer.getInstance(fromUnit.getCell()));
            }
            return ret;
        }

        /// <summary>
        /// Returns null for null or empty input, but an empty list when there are cells and none
        /// passes testEnterCell, so callers see two different "nothing" results.
        /// </summary>
        public static List<Cell> getAvailableCells(CanPlacedUnit testUnit, List<Cell> cells)
        {
            if (cells == null || cells.Count == 0)
            {
                return null;
            }
            List<Cell> ret = new List<Cell>();
            foreach (Cell cell in cells)
            {
                if (testUnit.testEnterCell(cell))
                {
                    ret.Add(cell);
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the larger axis offset plus half the smaller one, rounded down. For example,
        /// (0,0) to (5,2) gives 5 + 2/2 = 6, and (0,0) to (3,3) gives 3 + 1 = 4. The same cell
        /// reference returns 0 at once.
        /// </summary>
        public static int getCellDistance(Cell cell1, Cell cell2)
        {
            if (cell1 == cell2)
            {
                return 0;
            }
            int xd = Math.Abs(cell1.getX() - cell2.getX());
            int yd = Math.Abs(cell1.getY() - cell2.getY());
            if (xd > yd)
            {
                return xd + yd / 2;
            }
            else
            {
                return yd + xd / 2;
            }
        }
        /// <summary>
        /// Measures between the cells that each unit's LocationHandler picks as nearest to the
        /// other unit, rather than between the units' own cells.
        /// </summary>
        public static int getDistance(CanPlacedUnit unit1, CanPlacedUnit unit2)
        {
            Cell tempCell1 = unit1.getLocationHandler().getNearCell(unit1.getCell(), unit2.getCell());
            Cell tempCell2 = unit2.getLocationHandler().getNearCell(unit2.getCell(), unit1.getCell());
            return getCellDistance(tempCell1, tempCell2);
        }
        /// <summary>
        /// Works like the two-unit overload, but as if fromUnit stood on the given cell, so a
        /// candidate position can be tested before moving.
        /// </summary>
        public static int getDistance(CanPlacedUnit fromUnit, Cell cell, CanPlacedUnit targetUnit)
        {
            Cell tempCell1 = fromUnit.getLocationHandler().getNearCell(cell, targetUnit.getCell());
            Cell tempCell2 = targetUnit.getLocationHandler().getNearCell(targetUnit.getCell(), cell);
            return getCellDistance(tempCell1, tempCell2);
        }

        /// <summary>
        /// Uses the range of the skill that getAvaliableSkill picks and returns false when no skill
        /// is available. Both range ends are inclusive.
        /// </summary>
        public static bool canAttack(CanPlacedUnit testUnit, Cell cell, CanPlacedUnit targetUnit)
        {
            int minRange = 0;
            int maxRange = 0;
            if (!getAttackDistance(testUnit, targetUnit, ref minRange, ref maxRange))
            {
                return false;
            }
            Cell tempCell1 = testUnit.getLocationHandler().getNearCell(cell, targetUnit.getCell());
            Cell tempCell2 = targetUnit.getLocationHandler().getNearCell(targetUnit.getCell(), cell);
            int distance = getCellDistance(tempCell1, tempCell2);
            if (distance > maxRange)
            {
                return false;
            }
            if (distance < minRange)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Applies radius offsets around center (the big-size set for big heroes) and keeps the
        /// cells that exist in the grid and are not blocked on the layer. From these it picks the
        /// cell with the smallest squared distance to targetCell, and ties keep the earlier offset.
        /// For example, with target (5,6), the candidates (3,4) scoring 4+4=8 and (5,5) scoring
        /// 0+1=1 give (5,5). When no cell qualifies it returns false with niceCell null.
        /// </summary>
        public static bool GetSummonPlace(Cell center, Cell targetCell, int searchRadius, bool isBigHero, GLayerType_Enum layer, out Cell niceCell)
        {
            GameGridN pGrid = GameAttack.gCtl.GetAIManager().GetGameGridN();
            OffsetDataMeta[] offsets = null;
            if (isBigHero)
            {
                offsets = TelvaTorLib.getAoeCellsByBigSize(searchRadius, 0);
            }
            else
            {
                offsets = TelvaTorLib.getAoeCells(searchRadius, 0);
            }
            List<Cell> cells = new List<Cell>();
            foreach (OffsetDataMeta offset in offsets)
            {
                int CellX = center.getX() + offset.offset_x;
                int CellY = center.getY() + offset.offset_y;
                Cell tempCenter = pGrid.GetCell(CellX, CellY);
                if (tempCenter == null || tempCenter.isBlocked(layer))
                {
                    continue;
                }
                cells.Add(tempCenter);
            }
            int minIndex = -1;
            int minRange = int.MaxValue;
            Cell retV = null;
            for (int i = 0; i != cells.Count; i++)
            {
                Cell current = cells[i];
                retV = current;
                int dx = Math.Abs(current.getX() - targetCell.getX());
                int dy = Math.Abs(current.getY() - targetCell.getY());
                int sqrDistance = dx * dx + dy * dy;
                if (sqrDistance < minRange)
                {
                    minRange = sqrDistance;
                    minIndex = i;
                }
            }
            if (minIndex != -1)
            {
                niceCell = cells[minIndex];
                return true;
            }
            else
            {
                niceCell = null;
                return false;
            }
        }

        /// <summary>
        /// Sets the froze time of each listed unit to 0 through its AI controller.
        /// </summary>
        public static void clearRigidTime(List<CanPlacedUnit> targets)
        {
            int iCount = targets.Count;
            for (int i = 0; i < iCount; i++)
            {
                CanPlacedUnit currentU = targets[i];
                currentU.GetAICtrl().setFrozeTime(0);
            }
        }
        /// <summary>
        /// Does the same for every registered unit, read from the live registry set.
        /// </summary>
        public static void clearAllUnitsRigidTime()
        {
            HashSet<CanPlacedUnit> allUnits = getAllUnits();
            foreach (CanPlacedUnit i in allUnits)
            {
                i.GetAICtrl().setFrozeTime(0);
            }
        }
        /// <summary>
        /// Uses the given skill instead of choosing one, with the same clamping as
        /// getAttackDistance. MinRange 0 and MaxRange 0 become the range 1..1, so distance 0 never
        /// passes.
        /// </summary>
        public static bool canAttack(CanPlacedUnit testUnit, CanPlacedUnit targetUnit, inch.dramevo.SkillInfoC skillInfo)
        {
            int minRange = (int)skillInfo.MinRange.GetValue();
            int maxRange = (int)skillInfo.MaxRange.GetValue();
            if (minRange < 1)
            {
                minRange = 1;
            }
            if (maxRange < minRange)
            {
                maxRange = minRange;
            }
            int distance = getDistance(testUnit, targetUnit);
            if (distance > maxRange)
            {
                return false;
            }
            if (distance < minRange)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Works like the cell overload but from the unit's current position, measured with
        /// getDistance.
        /// </summary>
        public static bool canAttack(CanPlacedUnit testUnit, CanPlacedUnit targetUnit)
        {
            int minRange = 0;
            int maxRange = 0;
            if (!getAttackDistance(testUnit, targetUnit, ref minRange, ref maxRange))
            {
                return false;
            }
            int distance = getDistance(testUnit, targetUnit);
            if (distance > maxRange)
            {
                return false;
            }
            if (distance < minRange)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills both ranges from the chosen skill. If no skill is available it returns false and
        /// leaves the refs unchanged. minRange is raised to at least 1 and maxRange to at least
        /// minRange; for example, Min 3 and Max 2 become 3..3.
        /// </summary>
        private static bool getAttackDistance(CanPlacedUnit testUnit, CanPlacedUnit targetUnit, ref int minRange, ref int maxRange)
        {
            SkillInfoC skillInfo = getAvaliableSkill(testUnit, targetUnit);
            if (skillInfo == null)
            {
                return false;
            }
            minRange = (int)skillInfo.MinRange.GetValue();
            maxRange = (int)skillInfo.MaxRange.GetValue();
            if (minRange < 1)
            {
                minRange = 1;
            }
            if (maxRange < minRange)
            {
                maxRange = minRange;
            }
            return true;
        }
        

        /// <summary>
        /// Returns null when no skill is available or when A* finds no path that ends in range;
        /// otherwise returns the finder's path.
        /// </summary>
        public static LinkedList<Cell> findPath(CanPlacedUnit testUnit, CanPlacedUnit targetUnit)
        {
            int minRange = 0;
            int maxRange = 0;
            if (!getAttackDistance(testUnit, targetUnit, ref minRange, ref maxRange))
            {
                return null;
            }
            AStarFinderEx pf = new AStarFinderEx(testUnit, targetUnit, minRange, maxRange);
            if (!pf.doFindPath())
            {
                return null;
            }
            return pf.pathReturn;
        }

        /// <summary>
        /// saveNearPath is called before the search, so when the full search fails the nearest
        /// partial path kept by the finder is returned instead of null.
        /// </summary>
        public static LinkedList<Cell> findNearPath(CanPlacedUnit testUnit, CanPlacedUnit targetUnit)
        {
            int minRange = 0;
            int maxRange = 0;
            if (!getAttackDistance(testUnit, targetUnit, ref minRange, ref maxRange))
            {
                return null;
            }
            AStarFinderEx pf = new AStarFinderEx(testUnit, targetUnit, minRange, maxRange);
            pf.saveNearPath();
            if (!pf.doFindPath())
            {
                return pf.getNearPath();
            }
            return pf.pathReturn;
        }

        /// <summary>
        /// Takes the range directly from the caller, so no skill lookup is involved.
        /// </summary>
        public static LinkedList<Cell> findPath(CanPlacedUnit testUnit, Cell targetCell, int minRange, int maxRange)
        {
            AStarFinderEx pf = new AStarFinderEx(testUnit, targetCell, minRange, maxRange);
            if (!pf.doFindPath())
            {
                return null;
            }
            return pf.pathReturn;
        }

        /// <summary>
        /// For a non-hero, its preferred skill against this target wins. Heroes, and non-heroes
        /// with no preference, fall back to the normal skill, which is returned only when it is
        /// ready. Returns null for a null unit or when that skill is not ready.
        /// </summary>
        public static SkillInfoC getAvaliableSkill(CanPlacedUnit unit, CanPlacedUnit target)
        {
            SkillInfoC ret = null;
            if (unit == null)
            {
                return null;
            }
            UInt16 nSkillId = 0;
            if (!unit.IsHero)
            {
                ret = unit.GetInitPreferredSkill(target);
            }
            if (ret != null)
            {
                return ret;
            }
            nSkillId = unit.unitAttribute.normalSkillId;
            if (!unit.IsSkillReady(nSkillId))
            {
                return null;
            }
            ret = INFO_SkillMixReader.getInstance().getInfo(nSkillId);
            return ret;
        }

        /// <summary>
        /// Neutral and any other side map to neutral.
        /// </summary>
        public static SideTypeEnum getOppositeSide(SideTypeEnum type)
        {
            switch (type)
            {
                case SideTypeEnum.SideType_Attack:
                    return SideTypeEnum.SideType_Defence;
                case SideTypeEnum.SideType_Defence:
                    return SideTypeEnum.SideType_Attack;
                default:
                    return SideTypeEnum.SideType_Neutral;
            }
        }

        /// <summary>
        /// Reads the attacker's priority for the target's PRI category, and a category not in the
        /// switch keeps byte.MaxValue, 255. For a flying target, the flying-unit priority replaces
        /// the result when it is higher. A null argument returns 255.
        /// </summary>
        private static byte getPRIValue(CanPlacedUnit SrcUnit, CanPlacedUnit targetUnit)
        {
            byte ret = byte.MaxValue;
            if (SrcUnit == null || targetUnit == null)
            {
                return ret;
            }
            PRIBaseInfo temp = SrcUnit.unitAttribute.UnitPriBaseInfo;
            
            switch ((PRI_Info_Enum)targetUnit.unitAttribute.PRIType)
            {
                case PRI_Info_Enum.PRI_Info_MainTank:
                    ret = temp.MainTank.GetValue();
                    break;
                case PRI_Info_Enum.PRI_Info_Assault:
                    ret = temp.Assault.GetValue();
                    break;
                case PRI_Info_Enum.PRI_Info_Ranged:
                    ret = temp.Ranged.GetValue();
                    break;
                case PRI_Info_Enum.PRI_Info_Siege:
                    ret = temp.Siege.GetValue();
                    break;
                case PRI_Info_Enum.PRI_Info_GroundTower:
                    ret = temp.GroundTower.GetValue();
                    break;
                case PRI_Info_Enum.PRI_Info_AirTower:
                    ret = temp.AirTower.GetValue();
                    break;
                case PRI_Info_Enum.PRI_Info_Wall:
                    ret = temp.Wall.GetValue();
                    break;
                case PRI_Info_Enum.PRI_Info_MagicWall:
                    ret = temp.MgWall.GetValue();
                    break;
            }

            if (targetUnit.unitAttribute.MoveType == Move_Type_Enum.MoveType_Fly && temp.FlyingUnit.GetValue() > ret)
            {
                ret = temp.FlyingUnit.GetValue();
            }
            return ret;
        }

        /// <summary>
        /// Subtracts the cell distance between the units' own cells, so at equal priority the
        /// nearer target ranks higher; for example, priority 50 at distance 6 gives 44.
        /// </summary>
        public static int getAttackPRI(CanPlacedUnit SrcUnit, CanPlacedUnit targetUnit)
        {
            return getPRIValue(SrcUnit, targetUnit) - getCellDistance(SrcUnit.getCell(),targetUnit.getCell());
        }

        /// <summary>
        /// Returns two slots, ground then sky. GLayerType_Num marks a slot as unused, and the
        /// target queries skip it.
        /// </summary>
        private static GLayerType_Enum[] getAttackLayers(CanPlacedUnit unit)
        {
            Attack_Type_Enum type = unit.unitAttribute.AttackType;
            GLayerType_Enum[] ret = new GLayerType_Enum[2];
            switch (type)
            {
                case Attack_Type_Enum.AttackType_GroundAndAir:
                    ret[0] = GLayerType_Enum.GLayerType_Ground;
                    ret[1] = GLayerType_Enum.GLayerType_Sky;
                    break;
                case Attack_Type_Enum.AttackType_Ground:
                    ret[0] = GLayerType_Enum.GLayerType_Ground;
                    ret[1] = GLayerType_Enum.GLayerType_Num;
                    break;
                case Attack_Type_Enum.AttackType_Air:
                    ret[0] = GLayerType_Enum.GLayerType_Num;
                    ret[1] = GLayerType_Enum.GLayerType_Sky;
                    break;
                case Attack_Type_Enum.AttackType_None:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// A live force target is returned alone without a PRI key. Otherwise every living enemy on
        /// an attackable layer is added with heap key -PRI, so a higher priority gives a smaller
        /// key. setHeapKey writes onto the unit itself, so each query overwrites the keys from
        /// earlier ones.
        /// </summary>
        public static BinaryHeap<CanPlacedUnit> getAttackableUnitsByPRI(CanPlacedUnit unit)
        {
            BinaryHeap<CanPlacedUnit> ret = new BinaryHeap<CanPlacedUnit>(100);
            CanPlacedUnit forceTarget = getForceTarget(unit);
            if (forceTarget != null)
            {
                ret.Add(forceTarget);
                return ret;
            }
            
            SideTypeEnum oppSideType = getOppositeSide(unit.sideType);
            GLayerType_Enum[] layerTypes = getAttackLayers(unit);
            for (int i = 0; i < layerTypes.Length; i++)
            {
                if (layerTypes[i] == GLayerType_Enum.GLayerType_Num)
                {
                    continue;
                }
                HashSet<CanPlacedUnit> units = getAllUnits(oppSideType, layerTypes[i]);
                if (units == null)
                {
                    continue;
                }
                foreach (CanPlacedUnit temp in units)
                {
                    bool isDead = temp.getUnitStateCtrl().hasState(UNIT_STATE.US_DEAD);
                    if (isDead)
                    {
                        continue;
                    }
                    int priValue = getAttackPRI(unit, temp);
                    temp.setHeapKey(0 - priValue);
                    ret.Add(temp);
                }
            }
            return ret;
        }

        /// <summary>
        /// The force target is returned alone only when its distance lies within [minDistance,
        /// maxDistance]; otherwise the full scan runs. The scan keys each living enemy by
        /// getDistance and adds it whatever its distance. Enemies come from the side opposite the
        /// sideType argument rather than from the unit's own side.
        /// </summary>
        public static BinaryHeap<CanPlacedUnit> getAttackableUnitsByDistance(CanPlacedUnit unit, SideTypeEnum sideType, int minDistance = 0, int maxDistance = 100)
        {
            BinaryHeap<CanPlacedUnit> ret = new BinaryHeap<CanPlacedUnit>(100);
            CanPlacedUnit forceTarget = getForceTarget(unit);
            if (forceTarget != null)
            {
                int distance = getDistance(unit, forceTarget);
                if (distance >= minDistance && distance <= maxDistance)
                {
                    ret.Add(forceTarget);
                    return ret;
                }
            }

            SideTypeEnum oppSideType = getOppositeSide(sideType);
            Attack_Type_Enum atkType = unit.unitAttribute.AttackType;
            GLayerType_Enum[] layerTypes = getAttackLayers(unit);
            for (int i = 0; i < layerTypes.Length; i++)
            {
                if (layerTypes[i] == GLayerType_Enum.GLayerType_Num)
                {
                    continue;
                }
                HashSet<CanPlacedUnit> units = getAllUnits(oppSideType, layerTypes[i]);
                if (units == null)
                {
                    continue;
                }
                foreach (CanPlacedUnit temp in units)
                {
                    bool isDead = temp.getUnitStateCtrl().hasState(UNIT_STATE.US_DEAD);
                    if (isDead)
                    {
                        continue;
                    }
                    int distance = getDistance(unit, temp);
                    temp.setHeapKey(distance);
                    ret.Add(temp);
                }
            }
            return ret;
        }

        /// <summary>
        /// Y grows upward as on the grid (positive yd is kTop). The sign of xd*yd separates the
        /// kRightTop/kLeftBottom diagonal from the other one. Identical cells return kBottom.
        /// </summary>
        public static GameGridN.eDirection getDirection(Cell from, Cell to)
        {
            int xd = to.getX() - from.getX();
            int yd = to.getY() - from.getY();
            if (xd == 0)
            {
                return yd > 0 ? GameGridN.eDirection.kTop : GameGridN.eDirection.kBottom;
            }
            if (yd == 0)
            {
                return xd > 0 ? GameGridN.eDirection.kRight : GameGridN.eDirection.kLeft;
            }
            bool mul = (xd * yd) > 0;
            if (mul)
            {
                return xd > 0 ? GameGridN.eDirection.kRightTop : GameGridN.eDirection.kLeftBottom;
            }
            return xd > 0 ? GameGridN.eDirection.kRightBottom : GameGridN.eDirection.kLeftTop;
        }

        /// <summary>
        /// Returns true when the two enum indices are adjacent, counting index 0 and kNum-1 as
        /// adjacent. Equal directions give false.
        /// </summary>
        public static bool canRotate(GameGridN.eDirection dirFrom, GameGridN.eDirection dirTo)
        {
            int from = (int)dirFrom;
            int to = (int)dirTo;
            int dirNum = (int)GameGridN.eDirection.kNum;
            if (to == dirNum - 1 && from == 0)
            {
                return true;
            }
            if (to == 0 && from == dirNum - 1)
            {
                return true;
            }
            if (to - 1 == from || to + 1 == from)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true whenever the two directions differ.
        /// </summary>
        public static bool needRotate(GameGridN.eDirection dirFrom, GameGridN.eDirection dirTo)
        {
            return (int)dirFrom - (int)dirTo == 0 ? false : true;
        }

        /// <summary>
        /// Moves one index from dirFrom toward dirTo, going the other way round when the index gap
        /// is more than 4, then wraps into 0..kNum-1. For example, from 1 to 6 has a gap of 5, so
        /// it steps down to 0. Equal directions fall into the else branch and still step down one
        /// index.
        /// </summary>
        public static GameGridN.eDirection getNearDir(GameGridN.eDirection dirFrom, GameGridN.eDirection dirTo)
        {
            int from = (int)dirFrom;
            int to = (int)dirTo;
            int dirNum = (int)GameGridN.eDirection.kNum;
            int ret = from;
            if (to - from > 0)
            {
                if (to - from > 4)
                {
                    ret--;

                }
                else
                {
                    ret++;
                }
            }
            else
            {
                if (from - to > 4)
                {
                    ret++;
                }
                else
                {
                    ret--;
                }
            }
            if (ret == dirNum)
            {
                ret = 0;
            }
            if (ret == -1)
            {
                ret = dirNum - 1;
            }

            return (GameGridN.eDirection)ret;
        }

        /// <summary>
        /// Stores the target in the AI register, makes it the current target, drops any stored path
        /// and sets the action to IdleAction.
        /// </summary>
        public static void setForceTarget(CanPlacedUnit unit, CanPlacedUnit target)
        {
            unit.GetAICtrl().registerData(RegisterDataType.forceTarget, target);
            unit.GetAICtrl().setTarget(target);
            unit.GetAICtrl().setPaths(null);
            unit.GetAICtrl().getActionControl().setAction(IdleAction.getInstance());
        }

        /// <summary>
        /// Side effect: a force target found dead is cleared from the register, so later calls get
        /// null without checking its state again.
        /// </summary>
        public static CanPlacedUnit getForceTarget(CanPlacedUnit unit)
        {
            CanPlacedUnit retV = unit.GetAICtrl().getRegisterData(RegisterDataType.forceTarget) as CanPlacedUnit;
            if (retV != null && retV.getUnitStateCtrl().hasState(UNIT_STATE.US_DEAD))
            {
                unit.GetAICtrl().registerData(RegisterDataType.forceTarget, null);
                return null;
            }
            return retV;
        }

    }
}
