/*
 * Runs the defence-setup scene, where a player arranges defending units, heroes, traps and
 * buildings on a grid and saves the layout, in either the home defence mode or the arena mode
 * chosen through the static DefenceType. Awake builds the scene's managers and spawner. Start then
 * picks the defence level and land, sizes the deploy area and grid, loads the stored army and
 * pushes the defence UI, whose game object receives every later UI update by broadcast message.
 * Touches arrive through FingerEventHandler, which selects, drags, snaps, removes or returns
 * units, and OnRenderObject draws the selection ring and cell occupancy. Layouts are saved as
 * position lists in thousandths of a world unit. A snapshot taken on load drives the save button
 * and the leave confirmation, and a weighted random tool can fill the field automatically.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Message;
using inch.dramevo;

/// <summary>
/// Scene controller for defence setup; Awake stores the live instance in gCtl so other code can
/// reach it.
/// </summary>
public class GameDefence : MonoBehaviour
{
    public const int FLAG_RESRV_WIDTH = 1;      // 1 for flag reservation.
	[HideInInspector]
	public LayerManager layerManager;
	
	/// <summary>
	/// Static, so GetInputMgr returns whatever the latest Awake created.
	/// </summary>
	private static InputManager InputMgr;
    private UnitManager mUnitMgr;
    private LoadGameManager LoadGameMgr;
    private GUIMsgManager guiMsgMgr;
    private KillZoneManager mKillZoneMgr;
    private AIManager mAiMgr;
    private DefenceSpawnHelper mSpawner;
    /// <summary>
    /// Defence side in home mode and Attack side in arena mode, set in Awake; every spawn and the
    /// drag tint use it.
    /// </summary>
    private SideTypeEnum mSpawnSide;
    private BattleField mBattleField;

    private CameraMove mCameraComponent;

    /// <summary>
    /// Set in Awake to the most recently awakened controller.
    /// </summary>
    public static GameDefence gCtl = null;
	
	public InputManager GetInputMgr()
	{
		return InputMgr;
	}

    public UnitManager GetUnitMgr()
    {
        return mUnitMgr;
    }

    public LoadGameManager GetLoadGameMgr()
    {
        return LoadGameMgr;
    }

    public GUIMsgManager GetGuiMsgMgr()
    {
        return guiMsgMgr;
    }

    public KillZoneManager GetKillzoneMgr()
    {
        return mKillZoneMgr;
    }

    public AIManager GetAIManager()
    {
        return mAiMgr;
    }

    /// <summary>
    /// The grid is built by SetGameGrids in InitDefArea during Start; picking, moving and the
    /// occupancy overlay all read cells through here.
    /// </summary>
    public GameGridN GetGridN()
    {
        return mAiMgr.GetGameGridN();
    }

    public CameraMove CameraMoveComponent { get { return mCameraComponent; } }

    /// <summary>
    /// Instance copy of the static perspective taken in Awake, with Attacker folded into Viewer, so
    /// the rest of the class only tells Owner from Viewer.
    /// </summary>
    private SceneViewerType mCurrentPerspective;
    private static SceneViewerType smCurrentPerspective;
    public static SceneViewerType CurrentPerspective { get { return smCurrentPerspective; } set { smCurrentPerspective = value; } }

    /// <summary>
    /// Decides the scene id, spawn side, population counters, area size and which stored list is
    /// loaded and saved; modes other than DT_DEF and DT_ARENA fall through to zero or default
    /// values.
    /// </summary>
    private static UI_Defense_Data.DEFENSE_TYPE smDefenceType;
    public static UI_Defense_Data.DEFENSE_TYPE DefenceType { get { return smDefenceType; } set { smDefenceType = value; } }
    [HideInInspector]
    public static float DefAreaXOffset = 0.0f;
    /// <summary>
    /// Currently selected unit, or null; freeNowSelectedUnit and RetrieveNowSelectedUnit use it
    /// directly and require a selection.
    /// </summary>
    public CanPlacedUnit NowSelectedUnit;
    /// <summary>
    /// Units that can be tapped, animated each frame by Update and drawn by OnRenderObject; filled
    /// through AddNewUnitToPickCheck and emptied by ResetAll.
    /// </summary>
    List<CanPlacedUnit> objColliders = new List<CanPlacedUnit>();
    /// <summary>
    /// Per-unit-id count of units on the field, rebuilt from scratch by UpdateArmyOnField.
    /// </summary>
    BetterList<ArmyInfo> ArmyOnField = new BetterList<ArmyInfo>();

    public GameObject DefenceSpawnEffect;
    public GameObject DefenceSpawnEffect_2x;

    /// <summary>
    /// Root of the pushed defence UI; it stays null until the end of Start, so SendMsgToUI calls
    /// made before then are dropped.
    /// </summary>
    GameObject mUIMsgReceiver;

    /// <summary>
    /// Deploy rectangle on the ground plane, copied from the kill zone after InitDefArea; Rect x is
    /// world x and Rect y is world z. Used for bounds checks and as the spawn rect for manual
    /// placement.
    /// </summary>
    private Rect mDefArea;

    struct RndCreateInfo
    {
        public ushort unitIndex;
        public Rect rc;
    }

    /// <summary>
    /// One entry of the weighted random pool: the spawn area for its defence type, its half-open
    /// range [weightBegin, weightEnd) on the cumulative weight line, its population cost and its
    /// footprint size.
    /// </summary>
    private struct UnitRndInfo
    {
        public ushort unitIndex;
        public byte DefRandType;
        public Rect area;
        public int weightBegin;
        public int weightEnd;
        public byte pop;
        public byte unitSize;
    }
    /// <summary>
    /// Separate pools for ordinary units and heroes, each with its own running weight total in
    /// m_NowUnitWeightBegin or m_NowHeroWeightBegin.
    /// </summary>
    List<UnitRndInfo> mUnitRndInfoList = new List<UnitRndInfo>();
    List<UnitRndInfo> mHeroRndInfoList = new List<UnitRndInfo>();

    /// <summary>
    /// Only units added here can be tapped, animated by Update or shown in the occupancy overlay.
    /// </summary>
    public void AddNewUnitToPickCheck(CanPlacedUnit newUnit)
    {
        objColliders.Add(newUnit);
    }

    /// <summary>
    /// Finds the unit under the finger. It first keeps the nearest collider box hit by the camera
    /// ray, skipping the selected unit so a tap can reach a unit behind it. If no box is hit, it
    /// falls back to the grid cell under the ground point. Returns null when nothing is found.
    /// </summary>
    CanPlacedUnit PickMe()
    {
        CanPlacedUnit retUnit = null;

        Vector3 NowFingerPos = InputManager.OneNowDownPos;
        Ray ray = Camera.main.ScreenPointToRay(NowFingerPos);

        // Start values lie beyond any realistic hit distance, so the first hit always replaces
        // them.
        float Distance = 874253f;
        float minDist = 874253f;
        int pickedIndex = -1;
        int minIndex = -1;

        for (int i = 0; i < objColliders.Count; ++i)
        {
            float distance = 0.0f;

            // Skip 
            if (NowSelectedUnit != null && objColliders[i] == NowSelectedUnit)
            {
                continue;
            }

            CanPlacedUnit aUnit = objColliders[i];
            UnitPerformer aPerformer = aUnit.getPerformer() as UnitPerformer;
            Bounds bound = aPerformer.UnitCollider;

            // IntersectRay gives the distance along the ray to the box; keeping the smallest
            // resolves overlapping units to the one nearest the camera.
            if (bound.IntersectRay(ray, out distance))
            {                // Check for collision with infinite ray

                if (distance < Distance)
                {
                    Distance = distance;
                    pickedIndex = i;
                }
            }

            distance = Vector3.Distance(ray.origin, bound.center);
            if (distance < minDist)
            {
                minDist = distance;
                minIndex = i;
            }
        }
        if (pickedIndex > -1)
        {
            retUnit = objColliders[pickedIndex];
        }
        // distance과 판단이 실제적으로 맞지 않는 경우가 있어서
        // 적당히 거리를 판단하여 선택한다.
        else
        {
            Vector3 pickPos;
            GetCollidePos(InputManager.OneNowDownPos, out pickPos);
            
            var pos2d = CellHelp.Vec3ToPos2D(pickPos);
            var cell = GetGridN().GetCell(pos2d);
            if (cell == null)
                return null;

            // Layers are tried sky, then ground, then trap, so a flying unit wins over what stands
            // below it, and a trap is returned only when both other layers of the cell are empty.
            CanPlacedUnit retUnitTry = cell.getUnitByLayer(GLayerType_Enum.GLayerType_Sky);
            if (retUnitTry != null)
                return retUnitTry;
            retUnitTry = cell.getUnitByLayer(GLayerType_Enum.GLayerType_Ground);
            if (retUnitTry != null)
                return retUnitTry;
            retUnitTry = cell.getUnitByLayer(GLayerType_Enum.GLayerType_Trap);
            if (retUnitTry != null)
                return retUnitTry;
        }

        return retUnit;
    }
    
    /// <summary>
    /// Broadcasts by method name to every component under the UI root, so these strings must match
    /// the UI's method names; a component without that method is not an error.
    /// </summary>
    void SendMsgToUI(string function, object param = null)
    {
        if (mUIMsgReceiver != null)
        {
            mUIMsgReceiver.BroadcastMessage(function, param, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Requires a selection. Shrinks the unit back from the 1.2 highlight scale over 0.08 seconds,
    /// clears the selection and the moved flag, and sends id 0 with level 0 so the UI shows no
    /// unit.
    /// </summary>
    public void freeNowSelectedUnit()
    {
        NowSelectedUnit.getPerformer().SetScaleAnimation(1.0f, 0.08f);
        NowSelectedUnit = null;
        flagMovedFlag = false;

        SetSelectedUnitInfo(0, 0);
    }

    private void SetSelectedUnitInfo(ushort id , byte level)
    {
        SendMsgToUI("SetSelectedUnitInfo", UI_Defense_Data.SelectUnitParam.Create(id, level));
    }

    /// <summary>
    /// Ignored while the camera is being dragged, unless the touch began on the GUI, so panning
    /// does not select units. Reselecting the same unit does nothing, and a different earlier
    /// selection is released first, so only one unit is enlarged at a time.
    /// </summary>
    public void SetNowSelectedUnit(CanPlacedUnit unit)
    {
        if (mCameraComponent.FlagTouchAndMoved && !InputManager.FlagTouchDownInGui)
            return;

        if (NowSelectedUnit == unit)
            return;

        if (NowSelectedUnit != null)
        {
            freeNowSelectedUnit();            
        }

        NowSelectedUnit = unit;
        UnitAttribute unitAttribute = NowSelectedUnit.unitAttribute;
        UnitPerformer performer = NowSelectedUnit.getPerformer();

        // Records the stored grid position in world space before any drag begins.
        LastCorrectUnitPos = CellHelp.Pos2DToVec3(NowSelectedUnit.getPos());

        performer.SetScaleAnimation(1.2f, 0.08f);

        SetSelectedUnitInfo(unitAttribute.UnitID, unitAttribute.UnitLevel);

        // For traps, sets the _Switch float to 1 on the Body material under the Invisible
        // transform, and on the Bottom material when that child exists.
        if (unitAttribute.DefenceType == (byte)DefenceTypeEnum.DefenceType_Trap)
        {
            Transform meshParent = performer.getBodyHandler().GetTransform("Invisible");
            Transform mesh = meshParent.Find("Body");
            mesh.renderer.material.SetFloat("_Switch", 1);
            mesh = meshParent.FindChild("Bottom");
            if(mesh != null)
                mesh.renderer.material.SetFloat("_Switch", 1);
        }

        // The save button follows checkIsArmyChanged, so it is refreshed after every selection
        // change.
        SetSaveButtonIsEnable();
    }

    void SetSaveButtonIsEnable()
    {
        SendMsgToUI("SetSaveButtonIsEnable", checkIsArmyChanged());
    }

    /// <summary>
    /// Marks every hero already on the field as in use in the UI; Start calls it once the stored
    /// army has loaded and the UI exists.
    /// </summary>
    void UpdateHeroDeployUI()
    {
        List<CanPlacedUnit> objs = mUnitMgr.GetAllUnitObject();
        for (int i = 0; i < objs.Count; i++)
        {
            if (!objs[i].IsHero)
                continue;

            ChangeHeroIsInUse(true, objs[i].unitAttribute.UnitID);
        }
    }

    /// <summary>
    /// Arena layouts spawn on the attack side, so arena counts come from the attack counters; any
    /// other mode reports zero.
    /// </summary>
    int GetCurrUnitPop()
    {
        if (smDefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_DEF)
            return mUnitMgr.DefenceUnitPopulation;
        if (smDefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_ARENA)
            return mUnitMgr.AttackUnitPopulation;

        return 0;
    }

    int GetCurrHeroPop()
    {
        if (smDefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_DEF)
            return mUnitMgr.DefenceHeroNum;
        if (smDefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_ARENA)
            return mUnitMgr.AttackHeroNum;

        return 0;
    }
    /// <summary>
    /// Example: units with ids 5, 5 and 7 give two entries, id 5 with count 2 and id 7 with count
    /// 1. The count is cast back to ushort after each increment.
    /// </summary>
    void UpdateArmyOnField()
    {
        // gather info
        List<CanPlacedUnit> objs = mUnitMgr.GetAllUnitObject();
        ArmyOnField.Clear();
        foreach (CanPlacedUnit objUnit in objs)
        {
            ArmyInfo curArmy = GetArmyOnField(objUnit.unitAttribute.UnitID);
            if (curArmy == null)
            {
                curArmy = new ArmyInfo();
                curArmy.unitIndex.SetValue(objUnit.unitAttribute.UnitID);
                curArmy.num.SetValue(0);
                ArmyOnField.Add(curArmy);
            }
            curArmy.num.SetValue((ushort)(curArmy.num.GetValue() + 1));
        }
    }

    void UpdatePopulationUI()
    {
        //update population, not only defence maximum current 
        SendMsgToUI("ChangeUnitPop", UI_Defense_Data.PopulationLimitPar.Create(GetCurrUnitPop(), GameManager.UserInfoMgr.DefenceUnitPopulationMaxNum));
        SendMsgToUI("ChangeHeroPop", UI_Defense_Data.PopulationLimitPar.Create(GetCurrHeroPop(), GameManager.UserInfoMgr.DefenceHeroMaxNum));

        // units count
        UpdateArmyOnField();
        // For each owned unit type the left count is owned minus deployed: owning 10 with 3 on the
        // field sends 7. Heroes are skipped here because their state is sent through
        // ChangeHeroIsInUse.
        var armys = GameManager.UserInfoMgr.MyArmyInfo;
        UnitBaseInfo_Reader urdr = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance();
        foreach (ArmyInfo army in armys)
        {
            ushort unitIndex = army.unitIndex.GetValue();
            inch.dramevo.UnitBaseInfo unitbase = urdr.getInfo(unitIndex);
            UnitsType_Enum unitType = (UnitsType_Enum)unitbase.unitType.GetValue();
            if (unitType == UnitsType_Enum.UnitsType_Hero)
                continue;

            ArmyInfo armyOnField = GetArmyOnField(unitIndex);

            int cntFiled = armyOnField == null ? 0 : armyOnField.num.GetValue();
            int cnt = army.num.GetValue() - cntFiled;

            SendMsgToUI("ChangeDefUnitLeftCount", UI_Defense_Data.ChangeDefUnitCountPar.Create(unitIndex, cnt, unitType));
        }

        // Exit follows the stored lists, not the field, so an unsaved layout does not enable it.
        SendMsgToUI("SetExitButtonIsEnable", !DefenceLeftBlankCheck());
    }

    /// <summary>
    /// Linear search; returns null when no unit of that id is on the field.
    /// </summary>
    ArmyInfo GetArmyOnField(ushort unitIndex)
    {
        for (int i = 0, icnt=ArmyOnField.size; i != icnt; ++i)
        {
            if (ArmyOnField[i].unitIndex.GetValue() == unitIndex)
                return ArmyOnField[i];
        }

        return null;
    }

    /// <summary>
    /// Writes the caps into shared user info, where ChangeToUnit, ChangeToHero, the random fill and
    /// the population UI read them. Every call here passes mCurrentLand + 1 as landId.
    /// </summary>
    void UpdatePopulationLimits(int defLv, int landId)
    {
        UserInfoManager umr = GameManager.UserInfoMgr;
        umr.DefenceUnitPopulationMaxNum = BuildingInfoSpot.GetDefLvSoilderPopLimit(defLv, landId);
        umr.DefenceHeroMaxNum = BuildingInfoSpot.GetDefLvHeroLimit(defLv, landId);
    }

    int m_NowUnitWeightBegin = 0;
    int m_NowHeroWeightBegin = 0;
    /// <summary>
    /// Rebuilds the ordinary-unit pool from mAvailableUnits and restarts its running weight at
    /// zero. Start calls it only for the owner; a viewer's mAvailableUnits is null.
    /// </summary>
    void UpdateUnitRndInfoList()
    {
        m_NowUnitWeightBegin = 0;
        mUnitRndInfoList.Clear();

        UnitBaseInfo_Reader urdr = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance();
        foreach (ushort unitIndex in mAvailableUnits)
        {
            inch.dramevo.UnitBaseInfo unitBase = urdr.getInfo(unitIndex);
            if (CheckUnitNeedSkip(unitBase))
                continue;
            InsertArmyToUnitRndInfoList(unitBase, false);
        }
    }

    /// <summary>
    /// Arena layouts leave traps and towers out of the random pool; every unit is kept in other
    /// modes.
    /// </summary>
    bool CheckUnitNeedSkip(inch.dramevo.UnitBaseInfo unitInfo)
    {
        if (smDefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_ARENA)
        {
            UnitsType_Enum unitType = (UnitsType_Enum)unitInfo.unitType.GetValue();
            UnitBaseInfo_Reader.DefUnitType unitDefType = UnitBaseInfo_Reader.GetDefType(unitType);
            if (unitDefType == UnitBaseInfo_Reader.DefUnitType.Trap || unitDefType == UnitBaseInfo_Reader.DefUnitType.Tower)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Rebuilds the hero pool from every hero slot the user holds, skipping slots whose lookup
    /// fails, and restarts the hero weight at zero.
    /// </summary>
    void UpdateHeroRndInfoList()
    {
        m_NowHeroWeightBegin = 0;
        mHeroRndInfoList.Clear();

        UserInfoManager umr = GameManager.UserInfoMgr;
        int heroCount = umr.getHeroCount();

        UnitBaseInfo_Reader urdr = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance();
        for (int heroPos = 0; heroPos < heroCount; heroPos++)
        {
            HeroAllInfo heroAllInfo;
            if (umr.getHeroAllInfoByPos(heroPos, out heroAllInfo) == false)
                continue;

            ushort unitIndex = heroAllInfo.serverHeroInfo.unitIndex.GetValue();
            inch.dramevo.UnitBaseInfo unitBase = urdr.getInfo(unitIndex);
            InsertArmyToUnitRndInfoList(unitBase, true);
        }
    }

    /// <summary>
    /// Adds a unit to a pool only when it has a random-defence item entry and its defence type maps
    /// to an area for the current level and land. Weights stack: weights 5 then 3 give the ranges
    /// [0,5) and [5,8) and a running total of 8.
    /// </summary>
    void InsertArmyToUnitRndInfoList(inch.dramevo.UnitBaseInfo unitInfo, bool isHero)
    {
        ushort unitIndex = unitInfo.id.GetValue();
        RadDefItemInfoC itemInfo = DataReaderClassEx<RadDefItemInfoC, RadDefItemInfoC_Reader>.getInstance().getInfo(unitIndex);
        if (itemInfo == null)
            return;

        UnitRndInfo unitRndInfo = new UnitRndInfo();
        unitRndInfo.unitIndex = unitIndex;
        unitRndInfo.pop = unitInfo.population.GetValue();
        unitRndInfo.DefRandType = itemInfo.DefenceType.GetValue();

        var unitSize = unitInfo.unitVolume.GetValue();
        unitRndInfo.unitSize = unitSize;

        var raireader = DataReaderClassEx<RadDefAreaInfoC, RadDefAreaInfoC_Reader>.getInstance();
        var raiinfo = raireader.getInfo(mDefenceLv);

        // DefRandType is 1-based: the check admits values up to TypeList.Count, and the lookups
        // below use DefRandType - 1.
        if (mCurrentLand < raiinfo.EleList.Count
        	&& unitRndInfo.DefRandType < raiinfo.EleList[mCurrentLand].TypeList.Count + 1)
        {
            // The area comes from left/down/right/up bounds: left 10, right 20, down 2, up 8 give
            // x 10, y 2, width 10, height 6.
            float left = raiinfo.EleList[(int)mCurrentLand].TypeList[unitRndInfo.DefRandType - 1].AreaLeft.GetValue();
            float down = raiinfo.EleList[(int)mCurrentLand].TypeList[unitRndInfo.DefRandType - 1].AreaDown.GetValue();

            
            float w = raiinfo.EleList[(int)mCurrentLand].TypeList[unitRndInfo.DefRandType - 1].AreaRight.GetValue() - left;
            float h = raiinfo.EleList[(int)mCurrentLand].TypeList[unitRndInfo.DefRandType - 1].AreaUp.GetValue() - down;

            unitRndInfo.area = new Rect(left, down, w, h);

            if (isHero)
            {
                unitRndInfo.weightBegin = m_NowHeroWeightBegin;
                m_NowHeroWeightBegin += itemInfo.weight.GetValue();
                unitRndInfo.weightEnd = m_NowHeroWeightBegin;

                mHeroRndInfoList.Add(unitRndInfo);
            }
            else
            {
                unitRndInfo.weightBegin = m_NowUnitWeightBegin;
                m_NowUnitWeightBegin += itemInfo.weight.GetValue();
                unitRndInfo.weightEnd = m_NowUnitWeightBegin;

                mUnitRndInfoList.Add(unitRndInfo);
            }

        }
    }

    /// <summary>
    /// Counts units on the field with this unit id.
    /// </summary>
    int GetUnitCountByIndex(ushort unitIndex)
    {
        List<CanPlacedUnit> cpu = mUnitMgr.GetAllUnitObject().FindAll(s => s.unitAttribute.UnitID == unitIndex);
        if (cpu == null)
            return 0;

        return cpu.Count;
    }

    /// <summary>
    /// Owned count from user info, or zero when the id is not in the army list.
    /// </summary>
    int GetAvailableUnitCountByIndex(ushort unitIndex)
    {
        ArmyInfo ai = GameManager.UserInfoMgr.MyArmyInfo.Find(s => s.unitIndex.GetValue() == unitIndex);
        if (ai == null)
            return 0;


        return ai.num.GetValue();
    }

    /// <summary>
    /// Buildings and traps count as fortifications, which testCanCreate never limits by owned
    /// count.
    /// </summary>
    bool isFortDefense(ushort unitIndex)
    {
        DefenceTypeEnum type_ = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().GetUnitTypeById(unitIndex);
        if(type_ == DefenceTypeEnum.DefenceType_Build || type_ == DefenceTypeEnum.DefenceType_Trap)
            return true;

        return false;
    }

    /// <summary>
    /// Other units need a spare copy: owning 4 with 4 already deployed returns false.
    /// </summary>
    bool testCanCreate(ushort unitIndex)
    {
        if(isFortDefense(unitIndex))    return true;

        int numDeployed = GetUnitCountByIndex(unitIndex);
        int numAvailable = GetAvailableUnitCountByIndex(unitIndex);
        return numDeployed < numAvailable;
    }

    /// <summary>
    /// Rolls once over the pool's total weight and spawns the entry whose range holds the roll, if
    /// its population cost fits popLeftNum. Integer Random.Range excludes the upper bound, so a
    /// total of 8 yields 0 to 7. When the matching entry costs too much, or the roll lands in no
    /// range, the call spawns nothing and the caller loops again.
    /// </summary>
    void SpawnOneRandomDefendArmy(byte popLeftNum, bool isHero)
    {
        int rnd = 0;
        if (isHero)
        {
            rnd = UnityEngine.Random.Range(0, m_NowHeroWeightBegin);

            int i = 0;
            while (i < mHeroRndInfoList.Count)
            {
                UnitRndInfo itr = mHeroRndInfoList[i];
                if (itr.pop > popLeftNum)
                {
                    ++i;
                    continue;
                }
                if (itr.weightBegin <= rnd && rnd < itr.weightEnd)
                {

                    // The hero area is shifted by DefAreaXOffset and both x edges move left by
                    // unitSize - 1, clamped at zero: area x 10 to 20 for size 2 becomes 9 to 19.
                    Rect btr = itr.area;
                   
                    btr.x += DefAreaXOffset;

                    float rectSize = itr.unitSize - 1;
                   
                    btr.xMin = Mathf.Max(0, btr.xMin - rectSize);
                    btr.xMax = Mathf.Max(0, btr.xMax - rectSize);
                    CreateHero(itr.unitIndex, btr);
                    // The chosen hero leaves the pool so it is placed once; the weight total is
                    // not reduced, so a later roll in its old range spawns nothing.
                    mHeroRndInfoList.RemoveAt(i);

                    break;
                }
                else
                {
                    ++i;
                }
            }

        }
        else
        {
            rnd = UnityEngine.Random.Range(0, m_NowUnitWeightBegin);

            for (int i = 0; i < mUnitRndInfoList.Count; ++i)
            {
                UnitRndInfo itr = mUnitRndInfoList[i];
                if (itr.pop > popLeftNum)
                    continue;
                if (itr.weightBegin <= rnd && rnd < itr.weightEnd)
                {

                    Rect btr = itr.area;

                    btr.x += DefAreaXOffset;

                    // A unit failing testCanCreate is not spawned, yet the loop still stops, so
                    // that roll adds nothing.
                    if (testCanCreate(itr.unitIndex))
                    {
                        CreateUnit(itr.unitIndex, btr);
                    }


                    break;
                }
            }
        }
    }

    public void ClearInstance()
    {
    }

    /// <summary>
    /// Clears the field, rebuilds the hero pool emptied by earlier rolls, then fills heroes up to
    /// the hero cap and units up to the population cap. Each fill loop is capped at about a hundred
    /// tries because a roll can spawn nothing. Heroes are offered a budget of 4 population per
    /// roll. The unit pool is the one built in Start.
    /// </summary>
    void TryCreateDefenceRandomly()
    {
        ClearCurrentDefence();

        UpdateHeroRndInfoList();

        if (NowSelectedUnit != null)
        {
            freeNowSelectedUnit();
        }
        int cnt = 0;
        while (GetCurrHeroPop() < GameManager.UserInfoMgr.DefenceHeroMaxNum)
        {
            ++cnt;
            if (cnt > 100)
                break;

            SpawnOneRandomDefendArmy(4, true);
        }

        cnt = 0;
        int defenceUnitPopMax = GameManager.UserInfoMgr.DefenceUnitPopulationMaxNum;
        // leftPop is recomputed after each roll: a cap of 20 with 14 used passes 6, so any unit
        // costing 6 or less may spawn.
        int leftPop = defenceUnitPopMax - GetCurrUnitPop();
        while (leftPop > 0)
        {
            if (cnt++ > 100)
                break;
            SpawnOneRandomDefendArmy((byte)leftPop, false);
            leftPop = defenceUnitPopMax - GetCurrUnitPop();
        }

        // The UI is refreshed once, after both fill loops.
        UpdatePopulationUI();
        SetSaveButtonIsEnable();

        // Tips are cleared only while a guide action is queued; the two events that follow hide
        // the choose-army panel and show the random-defence one.
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }
        JokerEventSender.SendShowUI(global::JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEDEFENDARMY, false);
        JokerEventSender.SendShowUI(global::JokerEvent.SHOW_UI_TYPE.SUT_CHOOSERADOMDEFEND, true);
    }

    /// <summary>
    /// Reused while the same unit id is created repeatedly, such as during the random fill.
    /// </summary>
    UnitBaseInfo mUnitBaseInfoCached;
    /// <summary>
    /// Must run before each CreateArmy call here, since the spawn reads mUnitBaseInfoCached; it
    /// also sets the kill zone touch width to the unit's volume. Returns whether the unit is a
    /// hero.
    /// </summary>
    bool PreCreate(ushort unitId)
    {
        if (mUnitBaseInfoCached == null || mUnitBaseInfoCached.id.GetValue() != unitId)
            mUnitBaseInfoCached = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().getInfo(unitId);

        mKillZoneMgr.SetTouchRectW(mUnitBaseInfoCached.unitVolume.GetValue());
        return mUnitBaseInfoCached.unitType.GetValue() == (byte)UnitsType_Enum.UnitsType_Hero;
    }

    /// <summary>
    /// Spawns a hero inside the given rect for the random fill and marks it in use in the UI.
    /// </summary>
    void CreateHero(int unitIndex, Rect spawnRect)
    {
        PreCreate((ushort)unitIndex);
        CanPlacedUnit unitCsc = mSpawner.CreateArmy(spawnRect, mUnitBaseInfoCached , true, null, mSpawnSide);
        ChangeHeroIsInUse(true, (ushort)unitIndex);
        
    }

    void ChangeHeroIsInUse(bool used, ushort unitIndex)
    {
        SendMsgToUI("ChangeHeroIsInUse", UI_Defense_Data.ChangeHeroInUseParam.Create(used, unitIndex));
    }

    /// <summary>
    /// Places a hero the player chose. With a cap of 3 and 2 heroes placed the new count is 3, so
    /// the full animation plays and the hero is created; with 3 placed the count is 4 and the limit
    /// message is shown instead. A created hero becomes the selection.
    /// </summary>
    void ChangeToHero(int unitIndex)
    {
        bool can = PreCreate((ushort)unitIndex);
        var currentPop = GetCurrHeroPop() + 1;

        if (currentPop >= GameManager.UserInfoMgr.DefenceHeroMaxNum)
        {
            SendMsgToUI("SetPopulation_Hero_PlayFullAnime");
        }
        if (currentPop > GameManager.UserInfoMgr.DefenceHeroMaxNum)
        {
            GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_ScreenMessage_5, GameStateEnum.GameState_None);
            return;
        }

        CanPlacedUnit NewUnit = mSpawner.CreateArmy(mDefArea, mUnitBaseInfoCached, false, NowSelectedUnit, mSpawnSide);
        if (NewUnit != null)
        {
            ChangeHeroIsInUse(true, (ushort)unitIndex);

            UpdateHeroRndInfoList();
            SetNowSelectedUnit(NewUnit);

            CanMovePickedUnit = true;
            UpdatePopulationUI();
        }
    }

    /// <summary>
    /// Spawns an ordinary unit inside the given rect for the random fill; no population or UI
    /// update happens here.
    /// </summary>
    void CreateUnit(int unitIndex, Rect spawnRect)
    {
        PreCreate((ushort)unitIndex);
        CanPlacedUnit unitCsc = mSpawner.CreateArmy(spawnRect, mUnitBaseInfoCached, true, null, mSpawnSide);
    }

    /// <summary>
    /// Same limit scheme as heroes, but by population cost: 18 used plus a unit costing 2 reaches a
    /// cap of 20, so the animation plays and placement goes ahead, while a cost of 3 would exceed
    /// it and stop. The owned-count check runs only after the population check passes.
    /// </summary>
    void ChangeToUnit(int unitIndex)
    {
        bool can = PreCreate((ushort)unitIndex);

        var currentPop = GetCurrUnitPop() + mUnitBaseInfoCached.population.GetValue();
        if (currentPop >= GameManager.UserInfoMgr.DefenceUnitPopulationMaxNum)
        {
            SendMsgToUI("SetPopulation_Unit_PlayFullAnime");
        }
        if (currentPop > GameManager.UserInfoMgr.DefenceUnitPopulationMaxNum)
        {
            GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_ScreenMessage_5, GameStateEnum.GameState_None);
            return;
        }

        if (!testCanCreate((ushort)unitIndex))
            return;

        CanPlacedUnit NewUnit = mSpawner.CreateArmy(mDefArea, mUnitBaseInfoCached, false, NowSelectedUnit, mSpawnSide);
        if (NewUnit != null)
        {
            SetNowSelectedUnit(NewUnit);

            CanMovePickedUnit = true;
            UpdatePopulationUI();
        }
    }

    /// <summary>
    /// Saves through the routine for the current mode, then refreshes exit, since a save can make
    /// the stored defence non-empty.
    /// </summary>
    void GameDefenceSave()
    {
        if (smDefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_DEF)
            SaveDefendArmy();
        else if (smDefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_ARENA)
            SaveArenaDefendArmy();

        SendMsgToUI("SetExitButtonIsEnable", !DefenceLeftBlankCheck());
    }

    /// <summary>
    /// Refuses an empty arena layout with a hint. Otherwise the current list becomes the snapshot,
    /// is sent, and is stored in user info before the success message.
    /// </summary>
    private void SaveArenaDefendArmy()
    {
        UnitDefendInfo_Backup = GetUnitDefendInfoList();
        if (UnitDefendInfo_Backup.Count == 0)
        {
            ShowHintCannotLeaveDefenseBlank();
            return;
        }
        Message_Arena.SaveArenaArmy(UnitDefendInfo_Backup);
        GameManager.UserInfoMgr.SetArenaDefense(UnitDefendInfo_Backup);
        SaveDefenseSuccess();
    }

    /// <summary>
    /// Both save paths replace the snapshot first, so checkIsArmyChanged now returns false and the
    /// save button is disabled.
    /// </summary>
    private void SaveDefenseSuccess()
    {
        SetSaveButtonIsEnable();
        GameManager._GMgr.TryShowSkillMessage(MsgDlgType_Enum.MsgDlgType_DefenceSaved, GameStateEnum.GameState_GameDefence);
    }

    List<UnitDefendInfo> UnitDefendInfo_Backup = new List<UnitDefendInfo>(); //Backup while first in let defence configure.

    /// <summary>
    /// Compares the current layout with the snapshot in order: entry count, then each entry's id,
    /// then each position. Because order matters, the same units listed in another order count as
    /// changed.
    /// </summary>
    bool checkIsArmyChanged()
    {
        List<UnitDefendInfo> NewUnitDefendInfo = GetUnitDefendInfoList();

        if (NewUnitDefendInfo.Count != UnitDefendInfo_Backup.Count)
            return true;

        for (int i = 0; i < NewUnitDefendInfo.Count; i++)
        {
            UnitDefendInfo newInfo = NewUnitDefendInfo[i];
            UnitDefendInfo oldInfo = UnitDefendInfo_Backup[i];
            if (newInfo == null || oldInfo == null)
                return true;
            if (newInfo.unitIndex.GetValue() != oldInfo.unitIndex.GetValue())
                return true;
            if (newInfo.vecPos.Count != oldInfo.vecPos.Count)
                return true;
	
            for (int j = 0; j < newInfo.vecPos.Count; j++)
            {
                if (newInfo.vecPos[j].GetValue().m_x != oldInfo.vecPos[j].GetValue().m_x 
				|| newInfo.vecPos[j].GetValue().m_y != oldInfo.vecPos[j].GetValue().m_y)
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True when the stored list for the current mode is empty; other modes return false.
    /// </summary>
    bool DefenceLeftBlankCheck()
    {
        if (smDefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_ARENA)
        {
            return GameManager.UserInfoMgr.ArenaDefense.Count == 0;
        }
        if (smDefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_DEF)
        {
            return GameManager.UserInfoMgr.ServerDefenceArmyInfoMainLand.Count == 0;
        }

        return false;
    }


    GameObject UI_InformationBox = null;

    /// <summary>
    /// Leaves at once when nothing changed since the snapshot. Otherwise opens a yes/no box whose
    /// buttons call ToGameMain or CloseInformationBox by name on this object, so renaming those
    /// methods breaks the box.
    /// </summary>
    void Try2GoMain()
    {
        if (isSaveExit)
            return;
        if (checkIsArmyChanged() == false)
        {
            SendMsgToUI("SwitchUnitType", 0);
            GoMain();
            return;
        }
        UI_InformationBox = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
        UI_InformationBox_Manager.SetType(UI_InformationBox, UI_Type_Message.YN);
        UI_InformationBox_Manager.Set_YN_ButtonFunction(UI_InformationBox, this.gameObject, "ToGameMain", "CloseInformationBox");
        UI_InformationBox_Manager.Set_YN_TitleText(UI_InformationBox, UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Hints, 527));
        UI_InformationBox_Manager.Set_YN_Text(UI_InformationBox, UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Hints, 528));
        UI_InformationBox_Manager.Display(UI_InformationBox);
        
        return;

    }

    /// <summary>
    /// Set once leaving has begun, so repeated presses cannot start a second scene change.
    /// </summary>
    bool isSaveExit;

    /// <summary>
    /// Yes-button target of the leave box; it leaves without saving.
    /// </summary>
    void ToGameMain()
    {
        if (isSaveExit)
            return;

        isSaveExit = true;
        GoMain();
    }

    void ShowHintCannotLeaveDefenseBlank()
    {
        GameManager._GMgr.Show_ScreenMessage_Hint(119, 1f);
    }

    /// <summary>
    /// Starts the homeland scene change, then sets IsMatchSameEnemyAgain for a viewer and
    /// IsArenaMatchAgain in arena mode.
    /// </summary>
    void GoMain()
    { 
        GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand, LoadingUITypeEnum.Defence);
        if (mCurrentPerspective == SceneViewerType.Viewer)
        	GameManager.UserInfoMgr.IsMatchSameEnemyAgain = true;
        if (smDefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_ARENA)
        {
            GameManager.UserInfoMgr.IsArenaMatchAgain = true;
        }
    }
   

    /// <summary>
    /// Order matters: level and land come first because the area, limits and pools depend on them;
    /// InitDefArea sizes the area and grid before mDefArea is read; the army loads into that grid;
    /// and the UI is pushed last, so population and hero state are sent again once a receiver
    /// exists.
    /// </summary>
    void Start()
    {
        if (mCurrentPerspective == SceneViewerType.Owner)
            GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_ScreenMessage_6, GameStateEnum.GameState_None);

        // e.g. -- sending tdr tracking messages --
        JokerEventSender.SendEnterDefence();

        UserInfoManager umr = GameManager.UserInfoMgr;
        if (mCurrentPerspective == SceneViewerType.Owner)
        {
            // For the owner, stored defence data is copied into the working army info before the
            // level and pools are read.
            umr.SetMyDefInfo2ArmyInfoXLand();
        }
        DefAreaXOffset = 0;
        mCurrentLand = (byte)0;

        mFieldUnlockLv = BuildingInfoSpot.GetOutterDefenceUnlockLevel();

        if (mCurrentPerspective == SceneViewerType.Owner)
        {
            mDefenceLv = umr.DefenceLevel;
            mAvailableUnits = umr.GetAllAvailableDefendUnits();

            UpdateUnitRndInfoList();
            UpdateHeroRndInfoList();
        }
        else // Scene viewer is not owner
        {
            mDefenceLv = umr.DefCastleDefLevel;
            // A viewer sees land 1 once the castle defence level reaches the outer-field unlock
            // level; the owner always works on land 0.
            if (mDefenceLv >= mFieldUnlockLv)
                mCurrentLand = (byte)1;

            mAvailableUnits = null; //don't contain any
        }

        UpdatePopulationLimits(mDefenceLv, mCurrentLand + 1);

        // A thin box 10000 wide whose top face lies at y = 0; GetCollidePos intersects touch rays
        // with it to find ground points.
        groundBounds = new Bounds(new Vector3(0.0f, -0.5f, 0.0f), new Vector3(10000.0f, 1.0f, 10000.0f));
        // Both spawn effects are created once, parented to the kill zone and stopped;
        // StartSpawnAni moves and replays them.
        spawnEffect = Instantiate(DefenceSpawnEffect, Vector3.zero, Quaternion.identity) as GameObject;
        spawnEffect_2x = Instantiate(DefenceSpawnEffect_2x, Vector3.zero, Quaternion.identity) as GameObject;
        spawnEffect.transform.parent = mKillZoneMgr.gameObject.transform;
        spawnEffect_2x.transform.parent = mKillZoneMgr.gameObject.transform;
        spawnPs = spawnEffect.GetComponentsInChildren<ParticleSystem>();
        for(int i = 0 ; i < spawnPs.Length ; i ++ )
        {
            spawnPs[i].Clear();
            spawnPs[i].Stop();
        }
        spawnPs_2x = spawnEffect_2x.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < spawnPs_2x.Length; i++)
        {
            spawnPs_2x[i].Clear();
            spawnPs_2x[i].Stop();
        }

        CameraFade.StartAlphaFade(Color.black, true, 1, 0);

        InitDefArea();

        if (smDefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_ARENA)
        {
			// Arena mode turns off the deploy area's mist object.
			mKillZoneMgr.DeployAreaController.SetMistObjectEnable(false);
        }
        mDefArea = mKillZoneMgr.Rect_Defence;

        // Runs before the UI exists, so its UI messages are dropped; the calls at the end of Start
        // send that state again.
        LoadDefendArmyFromServer(); 

        UI_Defense_Data.UI_Defense_Param uiDefParam = new UI_Defense_Data.UI_Defense_Param(mCurrentPerspective, 
                                                                                             this.gameObject, 
                                                                                             null,
                                                                                             smDefenceType);

        UI_Base_Data ui_defense = HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Defense, uiDefParam);
        mUIMsgReceiver = ui_defense.gameObject;

        UpdatePopulationUI();
        UpdateHeroDeployUI();
    }

    List<UInt16> mAvailableUnits;
    byte mFieldUnlockLv;
    int mDefenceLv;

    /// <summary>
    /// Resets the x offset, camera base and deploy area to the origin, resizes the defence rect for
    /// the level, and rebuilds the grid from it with rows from its height and columns from its
    /// width plus one.
    /// </summary>
    void InitDefArea()
    {
        UpdatePopulationLimits(mDefenceLv, mCurrentLand + 1);

        UpdateDefenceArea();

        DefAreaXOffset = 0.0f;
        mCameraComponent.SetBasePosition(Vector3.zero);

        mKillZoneMgr.DeployAreaController.SetDefDeployAreaPos(Vector3.zero);
        Vector3 vDefPos = new Vector3(mKillZoneMgr.Rect_Defence.x, 0, mKillZoneMgr.Rect_Defence.y);

        // The casts truncate: a width of 15 yields 16 columns.
        mAiMgr.SetGameGrids(vDefPos, (int)mKillZoneMgr.Rect_Defence.height, (int)mKillZoneMgr.Rect_Defence.width + 1); // free previous

        mKillZoneMgr.DeployAreaController.RescaleDefAreaSize(mKillZoneMgr.Rect_Defence);
    }

    /// <summary>
    /// Volume 1 replays the small effect at the position, any larger volume the 2x effect, and zero
    /// or less plays nothing. Clearing before Play restarts the burst even while an earlier one is
    /// still showing.
    /// </summary>
    void StartSpawnAni(Vector3 position, int volume)
    {
        if(volume == 1)
        {
            spawnEffect.transform.position = position;
            for (int i = 0 ; i < spawnPs.Length ; i ++ )
            {
                spawnPs[i].Clear();
                spawnPs[i].Play();
            }
        }
        else if(volume > 1)
        {
            spawnEffect_2x.transform.position = position;
            for (int i = 0; i < spawnPs_2x.Length; i++)
            {
                spawnPs_2x[i].Clear();
                spawnPs_2x[i].Play();
            }
        }
    }

    /// <summary>
    /// Asks for confirmation only when defence units exist; the yes button calls
    /// ClearCurrentDefence by name, and an empty field needs no action.
    /// </summary>
    void TryClearCurrentDefence()
    {
        List<CanPlacedUnit> units = mUnitMgr.DefenceInfo();
        if (units.Count > 0)
        {
            UI_InformationBox = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
            UI_InformationBox_Manager.SetType(UI_InformationBox, UI_Type_Message.YN);
            UI_InformationBox_Manager.Set_YN_ButtonFunction(UI_InformationBox, this.gameObject, "ClearCurrentDefence", "CloseInformationBox");
            UI_InformationBox_Manager.Set_YN_TitleText(UI_InformationBox, UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Hints, 525));
            UI_InformationBox_Manager.Set_YN_Text(UI_InformationBox, UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Hints, 526));
            UI_InformationBox_Manager.Display(UI_InformationBox);
        }
    }

    /// <summary>
    /// No-button target of both boxes; it sends hide events for four UI panels before closing the
    /// box.
    /// </summary>
    void CloseInformationBox()
    {
        JokerEventSender.SendShowUI(global::JokerEvent.SHOW_UI_TYPE.SUT_DEFENDARMY, false);
        JokerEventSender.SendShowUI(global::JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_OUTSIDE, false);
        JokerEventSender.SendShowUI(global::JokerEvent.SHOW_UI_TYPE.SUT_CHOOSERADOMDEFEND, false);
        JokerEventSender.SendShowUI(global::JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_DEFENCE_SAVE_BUTTON, false);
		UI_InformationBox_Manager.Disappear(UI_InformationBox);
    }

    /// <summary>
    /// Heroes on the field are marked unused first, while GetAllUnitObject still lists them, and
    /// only then is the field cleared.
    /// </summary>
    void ClearCurrentDefence()
    {
        CloseInformationBox();

        List<CanPlacedUnit> allUnit = mUnitMgr.GetAllUnitObject();
        foreach (var unit in allUnit)
        {
            if (unit.IsHero)
            {
                ChangeHeroIsInUse(false, unit.unitAttribute.UnitID);
            }
        }

        ClearSaveDefendArmy();
    }

    /// <summary>
    /// Releases the selection before ResetAll unspawns every unit.
    /// </summary>
    void ClearSaveDefendArmy()
    {
        if (NowSelectedUnit != null)
        {
            freeNowSelectedUnit();
        }
        ResetAll();

        SetSaveButtonIsEnable();
    }

    /// <summary>
    /// Returns the point where the touch ray meets the ground box, or false with a zero vector when
    /// the ray misses, for example when aimed above the horizon.
    /// </summary>
    bool GetCollidePos(Vector2 touchPos, out Vector3 collidePos)
    {
        collidePos = Vector3.zero;
        float distance;
        Ray ray = Camera.main.ScreenPointToRay(touchPos);
        if (groundBounds.IntersectRay(ray, out distance))
        {   // Check for collision with infinite ray
            collidePos = ray.origin + ray.direction * distance;

            return true;
        }
        return false;
    }

    /// <summary>
    /// Groups units into one entry per unit id, each listing positions in thousandths of a world
    /// unit: x 12.5 and z 3.25 become (12500, 3250). Heroes store their hero instance id in the
    /// index field.
    /// </summary>
    void InsertUnitToUnitDefendInfoList(List<UnitDefendInfo> unitDefList, CanPlacedUnit unit_info)
    {
        Vector3 unitPos = CellHelp.Pos2DToVec3(unit_info.getPos());
        
        //find if this unit already exists, same index, different position
        foreach (UnitDefendInfo unitDefNit in unitDefList)
        {
            // Update this uinit's position info
            if (unitDefNit.unitIndex.GetValue() == unit_info.unitAttribute.UnitID)
            {
                Position pos = new Position();
                // World z goes into m_y, since the layout lies on the x/z plane.
                pos.m_x = (int)(unitPos.x * 1000);
                pos.m_y = (int)(unitPos.z * 1000);
                unitDefNit.vecPos.Add(pos);

                return;
            }
        }
        //insert a new one

        UnitDefendInfo unitDef = new UnitDefendInfo();
        unitDef.unitType.SetValue((byte)(int)unit_info.unitAttribute.unitsType);
        if (unit_info.unitAttribute.unitsType == UnitsType_Enum.UnitsType_Hero)
        {
            ActorHero heroOne = unit_info as ActorHero;
            unitDef.unitIndex.SetValue(heroOne.heroAllInfo.serverHeroInfo.heroInstanceId.GetValue());
        }
        else
        {
            unitDef.unitIndex.SetValue(unit_info.unitAttribute.UnitID);
        }
        unitDef.vecPos = new List<Position>();
        Position pos2 = new Position();
        pos2.m_x = (int)(unitPos.x * 1000);
        pos2.m_y = (int)(unitPos.z * 1000);
        unitDef.vecPos.Add(pos2);

        unitDefList.Add(unitDef);
    }


    /// <summary>
    /// Builds a fresh list of fresh entries from the unit manager's defence units, leaving out
    /// flags; returns null when no unit manager exists.
    /// </summary>
    List<UnitDefendInfo> GetUnitDefendInfoList()
    {
        if (mUnitMgr == null)
        {
            return null;
        }

        List<UnitDefendInfo> unitInfoList = new List<UnitDefendInfo>();
        List<CanPlacedUnit> listUnits = mUnitMgr.DefenceInfo();
        foreach (var unit in listUnits)
        {
            if (unit.unitAttribute.classType == ClassType_Enum.ClassType_Flag)
                continue;

            InsertUnitToUnitDefendInfoList(unitInfoList, unit);
        }

        return unitInfoList;
    }

    /// <summary>
    /// Replaces the stored home list with the current layout, removing the x offset from every
    /// saved x. The offset is truncated to an int before scaling, so an offset of 2.7 subtracts
    /// 2000.
    /// </summary>
    private void CopyDefencdArmy2SaveList(int landId)
    {
        List<UnitDefendInfo> unitInfoList = GameManager.UserInfoMgr.ServerDefenceArmyInfoMainLand;
        unitInfoList.Clear();
        List<UnitDefendInfo> toMergeInfoList = GetUnitDefendInfoList();
        foreach (var itrInfo in toMergeInfoList)
        {
            foreach (var itrPos in itrInfo.vecPos)
            {
                itrPos.m_x = itrPos.m_x - ((int)DefAreaXOffset * 1000);
            }
        }
        unitInfoList.AddRange(toMergeInfoList);
    }

    /// <summary>
    /// client->save one capital's defendInfo
    /// </summary>
    public void SaveDefendArmy()
    {
        // The list is built twice, so the snapshot and the stored list are separate objects and
        // later edits to one cannot change the other.
        List<UnitDefendInfo> unitInfoList = GetUnitDefendInfoList();
        this.UnitDefendInfo_Backup = GetUnitDefendInfoList();

        var serverInfos = GameManager.UserInfoMgr.ServerDefenceArmyInfoMainLand;
        serverInfos.Clear();
        serverInfos.AddRange(unitInfoList);

        GameManager.UserInfoMgr.SetArmyInfoXLand2MyDefInfo();

        // The land 0 request is sent only when the network and game managers exist; the success
        // message is shown right after sending, without waiting for a reply.
        if (GameManager.NetMgr != null && GameManager._GMgr != null)
        {

            P_CZ_SaveDefendArmy_Req reqMsg = new P_CZ_SaveDefendArmy_Req();
            reqMsg.landID.SetValue(0);
            reqMsg.vecUnitDefendInfo = GameManager.UserInfoMgr.ServerDefenceArmyInfoMainLand;
            GameManager.NetMgr.SendNetMessage(reqMsg);
            SaveDefenseSuccess();
        }
    }

    /// <summary>
    /// Unspawns all units, resets the AI state, reloads the game state and empties the pick list,
    /// then refreshes the population UI. The pick list is emptied here because the units it held
    /// are gone.
    /// </summary>
    void ResetAll()
    {
        if (mUnitMgr != null)
        {
            mUnitMgr.UnspawnAll();
        }
        if (mAiMgr != null)
        {
            mAiMgr.Reset();
        }
        if (LoadGameMgr != null)
        {
            LoadGameMgr.LoadGame();
        }
        objColliders.Clear();

        UpdatePopulationUI();
    }

    void ShowCastleDefUnits()
    {
    }

    void ShowFieldDefUnits()
    { 
    }

    /// <summary>
    /// Reloads only once both global managers exist; otherwise the call does nothing.
    /// </summary>
    public void NeedLoadDefendArmy()
    {
        // the app may not be initted
        if (GameManager._GMgr != null && GameManager.NetMgr != null)
        {
            ResetAll();
        }
    }

    /// <summary>
    /// Logs a text map of the defence area, one digit per cell, with 1 where any pickable unit's
    /// bounds cover the cell; cells are indexed from mDefArea's corner.
    /// </summary>
    void PutObjectsIntoArea()
    {
        int xLen = Mathf.FloorToInt(mDefArea.width);
        int yLen = Mathf.FloorToInt(mDefArea.height);
        int[,] grids = new int[xLen, yLen];

        for (int i = 0; i < objColliders.Count; i ++ )
        {
            Bounds bound = objColliders[i].getPerformer().UnitCollider;
            int xMin = Mathf.FloorToInt(bound.min.x - mDefArea.x);
            int zMin = Mathf.FloorToInt(bound.min.z - mDefArea.y);
            int xMax = Mathf.FloorToInt(bound.max.x - mDefArea.x);
            int zMax = Mathf.FloorToInt(bound.max.z - mDefArea.y);
            for (int j = xMin; j < xMax; j++)
            {
                for (int k = zMin; k < zMax; k++)
                {
                    grids[j, k] = 1;
                }
            }
        }
        string outStr = string.Empty;
        for (int j = xLen - 1; j > 0; j--)
        {
            for (int k = yLen - 1; k > 0; k--)
            {
                outStr += grids[j, k].ToString();
            }
            outStr += "\r\n";
        }
        Debug.Log(outStr);
    }

    /// <summary>
    /// Requires a selection. Takes the selected unit off the field: unspawns it, frees its grid
    /// cells, drops it from the pick list by spawn id, marks a hero unused in the UI and clears the
    /// selection.
    /// </summary>
    public void RetrieveNowSelectedUnit()
    {
        if (mUnitMgr != null && mAiMgr != null)
        {
            mUnitMgr.UnspawnUnit(NowSelectedUnit, 0);
            NowSelectedUnit.leaveGrid();
            for (int i = 0; i < objColliders.Count; i ++ )
            {
                if (objColliders[i].GetSpawnID() == NowSelectedUnit.GetSpawnID())
                {
                    objColliders.RemoveAt(i);
                    break;
                }
            }

            if (NowSelectedUnit.unitAttribute.DefenceType == (byte)DefenceTypeEnum.DefenceType_Hero)
            {
                ChangeHeroIsInUse(false, NowSelectedUnit.unitAttribute.UnitID);
            }

            UpdatePopulationUI();
            NowSelectedUnit = null;

            
            SetSelectedUnitInfo(0,0);
        }

        SetSaveButtonIsEnable();
    }

	private Bounds groundBounds;
	/// <summary>
	/// Offset from the touch's ground point to the unit when the grab began, so a dragged unit
	/// keeps its place relative to the finger instead of jumping under it.
	/// </summary>
	private Vector3 PickedOffset = Vector3.zero;
	private bool CanPlacedMovePos = false;
			
	/// <summary>
	/// World position of the selected unit at its last accepted cell.
	/// </summary>
	private Vector3 LastCorrectUnitPos;
    public bool CanMovePickedUnit = false;
    /// <summary>
    /// Extra radius, set to 3 in Awake, added to the unit volume when deciding whether a press
    /// grabs the selected unit.
    /// </summary>
    private float SelectRotOffset;
	private GameObject spawnEffect;
    private GameObject spawnEffect_2x;
	private ParticleSystem[] spawnPs;
    private ParticleSystem[] spawnPs_2x;

    /// <summary>
    /// Handles one touch event in three phases checked in order within the same call: press, move
    /// and release. Events during two-finger gestures are ignored.
    /// </summary>
    void FingerEventHandler()
    {
        if (InputManager.FlagTwoTouched || InputManager.TwoSwiftToOne)
            return;

        if (InputManager.FlagFirstDown)
        {
            PickedOffset = Vector3.zero;
            Vector3 collidePos;
            if (GetCollidePos(InputManager.OneNowDownPos, out collidePos))
            {
                if (NowSelectedUnit != null)
                {
                    // Example: a unit of volume 2 can be grabbed within 5 units of its position.
                    // Only the owner starts a drag; a viewer's grab still consumes the press.
                    if (Vector3.Distance(NowSelectedUnit.getPerformer().getPosition(), collidePos) <= NowSelectedUnit.unitAttribute.UnitVolume + SelectRotOffset)
                    {   
                        flagMovedFlag = flagDraging =  mCurrentPerspective == SceneViewerType.Owner ;
                        PickedOffset = NowSelectedUnit.getPerformer().getPosition() - collidePos;
                        LastCorrectUnitPos = NowSelectedUnit.getPerformer().getPosition();
                        InputManager.FirstDownProcessed();
                    }
                    else
                    {
                        // Pressing away from the selected unit deselects it.
                        isOutPickAreaDown = true;
                        freeNowSelectedUnit();
                    }
                }
            }
        }

        if (InputManager.FlagTouchAndMoved && !InputManager.TwoSwiftToOne)
        {
            if (NowSelectedUnit != null && flagDraging)
            {
                // The unit follows the finger, snapped to the grid by its volume, and is tinted by
                // whether that cell can be entered; setPos is only called on release, through
                // MoveSelectedUnit.
                if (InputManager.OneDeltaPos != Vector2.zero)
                {
                    flagDragged = true;
                    // GUI input stays off during a drag and is turned back on at release.
                    InputManager.FlagGuiEnable = false;
                    Vector3 collidePos; Vector3 movePos;
                    if (GetCollidePos(InputManager.OneNowDownPos, out collidePos))
                    {
                        movePos = collidePos + PickedOffset;
                        UnitPerformer performer = NowSelectedUnit.getPerformer();
                        Pos2D newPos2D = GameGridNHelper.getUnitPos2D(movePos, NowSelectedUnit.unitAttribute.UnitVolume);
                        NowSelectedUnit.getLocationHandler().setV3Position(newPos2D, NowSelectedUnit);
                        bool p = !NowSelectedUnit.testEnterCell(newPos2D);
                        performer.SetUnitColor(mSpawnSide, p);
                    }
                }

                InputManager.TouchAndMovedProcessed();
            }
        }

        // Runs only when the camera was not panned. A release without a drag is a tap: if it hits
        // another unit, the current selection is returned to its cell and the tapped unit is
        // selected. Otherwise the selected unit is checked against the deploy area: outside it is
        // removed from the field, inside it moves when the cell accepts it and snaps back when
        // not.
        if (InputManager.FlagTouchAndUped && !mCameraComponent.FlagTouchAndMoved)
        {
            InputManager.FlagGuiEnable = true;
            
            Vector3 movePos; Vector3 collidePos;
            bool isOverRange = false;
            GameGridN gridN = GetGridN();
            CanPlacedUnit pickedUnit = null;

            if(GameManager._GMgr != null)
                GameManager._GMgr.ClsHintMsg(2.0f);

            if (GetCollidePos(InputManager.OneNowDownPos, out collidePos))
            {
                //if too close, is a pick
                if (!mCameraComponent.FlagTouchAndMoved && !mCameraComponent.FlagTouchAndUped && !flagDragged)
                {
                    pickedUnit = PickMe();
                    if (pickedUnit != null && pickedUnit != NowSelectedUnit)
                    {
                        if (NowSelectedUnit != null)
                        {
                            ReLocateNowSelectedUnit();
                        }
                        // e.g. a picked unit
                        SetNowSelectedUnit(pickedUnit);
                        return;
                    }
                }

                movePos = collidePos + PickedOffset;
                
                if (NowSelectedUnit != null)
                {
                    Vector3 nowPos = NowSelectedUnit.getPerformer().getPosition();
                    Pos2D newPos2D = GameGridNHelper.getUnitPos2D(nowPos, NowSelectedUnit.unitAttribute.UnitVolume);
                    isOverRange = !CheckVolumeUnitInArea(CellHelp.Pos2DToVec3(newPos2D), NowSelectedUnit.unitAttribute.UnitVolume, mDefArea);
                    if (!isOverRange)
                    {
                        Cell newCell = gridN.GetCell(newPos2D);
                        bool enterable = GameGridNHelper.testUnitEnterCell(gridN, 
                                                                            newCell,
                                                                            NowSelectedUnit,
                                                                            GLayerType_Enum.GLayerType_Num);
                        if (newCell != null && enterable)
                        {
                            MoveSelectedUnit(newPos2D);
                        }
                        else
                        {
                            ReLocateNowSelectedUnit();
                        }
                    }
                    else
                    {
                        RetrieveNowSelectedUnit();
                    }
                }

                // Drag flags are reset only when the touch hit the ground.
                flagDraging = false;
                flagDragged = false;
            }
            
            isMoveTouch = false;
            isOutPickAreaDown = false;
        }
    }

    /// <summary>
    /// Returns false only for a position outside the grid.
    /// </summary>
    private bool CanPutUnitOnGrid(Pos2D pos, CanPlacedUnit unit)
    {
        Cell cell = GetGridN().GetCell(pos);
        if (cell == null)
            return false;
        CanPlacedUnit cpu = cell.getUnitByLayer(unit.unitAttribute.GridLayerType);

        if (cpu == unit)
            return true;
        return true;
    }

    /// <summary>
    /// Reapplies the unit's stored grid position, undoing the drag's position change, removes the
    /// tint and releases the selection.
    /// </summary>
    private void ReLocateNowSelectedUnit()
    {
        UnitPerformer performer = NowSelectedUnit.getPerformer() as UnitPerformer;
        NowSelectedUnit.setPos(NowSelectedUnit.getPos());
        performer.SetUnitColor(mSpawnSide, false);

        //free it might kill self-controlled state
        freeNowSelectedUnit();
    }

    /// <summary>
    /// Clears the field and reloads the stored layout for the current mode: the home list on the
    /// defence side or the arena list on the attack side. The owner's own heroes and technologies
    /// are used for the owner, the defended player's for a viewer. The snapshot is taken after
    /// loading, so changes are measured from the loaded layout.
    /// </summary>
    public void LoadDefendArmyFromServer()
    {
        UserInfoManager umr = GameManager.UserInfoMgr;
        umr.UpdateDefenceHeroInfo(); // lazy updating
        ClearSaveDefendArmy();

        List<UnitDefendInfo> unitDefInfoList = null;        
        IEnumerable<HeroAllInfo> heroInfoList = null;
        List<TechnologyInfo> heroTecnInfoList = null;
        SideTypeEnum spawnSide = SideTypeEnum.SideType_Defence;
        if (smDefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_DEF)
        {
            unitDefInfoList = umr.ServerDefenceArmyInfoMainLand;
        }
        else if(smDefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_ARENA)
        {
            spawnSide = SideTypeEnum.SideType_Attack;
            unitDefInfoList = umr.ArenaDefense;
        }        
        if (mCurrentPerspective == SceneViewerType.Owner)
        {
            heroInfoList = umr.MyHeroAllInfos;
            heroTecnInfoList = umr.MyTechnologyList;
        }
        else
        {
            heroInfoList = umr.DefenceHeroListWithAdditionInfo;
            heroTecnInfoList = umr.DefTechnologyInfo;
        }
        mBattleField.LoadArmy(DefAreaXOffset, unitDefInfoList, heroInfoList, heroTecnInfoList, spawnSide, false);

        UnitDefendInfo_Backup = GetUnitDefendInfoList();
    }

    /// <summary>
    /// Home mode takes width and x from the defence-level table with type 1; arena uses a fixed
    /// width of 15 at x 10; height and y stay as the kill zone had them.
    /// </summary>
    private void UpdateDefenceArea()
    {
        int defType = 1;
        
        var defArea = mKillZoneMgr.Rect_Defence;
        if (smDefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_DEF)
        {
            defArea.width = BuildingInfoSpot.GetDefLvDefAreaWidth(mDefenceLv, defType);
            defArea.x = BuildingInfoSpot.GetDefLvDefAreaPos(mDefenceLv, defType);
        }
        else if (smDefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_ARENA)
        {
            defArea.width = 15;
            defArea.x = 10;
        }
        mKillZoneMgr.SetDefRect(defArea);
    }

    Vector4 aniControl;

    /// <summary>
    /// Advances, every frame, the scale animation started by SetScaleAnimation and the animation
    /// controller of each pickable unit; units outside the pick list are not animated here.
    /// </summary>
    private void Update()
    {
        List<CanPlacedUnit> units = this.objColliders;
        foreach (var unit in units)
        {
            UnitPerformer up = unit.getPerformer() as UnitPerformer;
            up.UpdateScaleAni();

            AnimController ac = up.getAnimController();
            if (ac != null)
                ac.UpdateAnim(Time.deltaTime);
        }
    }

    /// <summary>
    /// The touch event is static, so OnDisable must remove this handler or it would keep firing for
    /// a disabled or destroyed controller.
    /// </summary>
    private void OnEnable()
    {
        InputManager.OnTouchEvent += FingerEventHandler;
    }

    private void OnDisable()
    {
        InputManager.OnTouchEvent -= FingerEventHandler;
    }

    void OnDestroy()
    {
        HomelandUIMnger.Reset();
    }

    /// <summary>
    /// Runs before Start: registers this instance, normalizes the perspective, creates the managers
    /// on this object, then the spawner that needs the AI and unit managers, and loads the scene
    /// whose id is chosen by mode, with a default for other modes.
    /// </summary>
    void Awake()
    {
        gCtl = this;
        GameManager.GameState = GameStateEnum.GameState_GameDefence;

        mCurrentPerspective = smCurrentPerspective;
        if (mCurrentPerspective == SceneViewerType.Attacker)
            mCurrentPerspective = SceneViewerType.Viewer;

        InputMgr = InputManager.Init(this.gameObject);
        guiMsgMgr = GUIMsgManager.Init(this.gameObject);
        LoadGameMgr = LoadGameManager.Init(this.gameObject);
        mKillZoneMgr = KillZoneManager.Init(this.gameObject);
        mAiMgr = AIManager.Init(this.gameObject);
        mUnitMgr = UnitManager.Init(this.gameObject);

        // spawner for bf 
        mSpawner = new DefenceSpawnHelper(mAiMgr, mUnitMgr, this.gameObject);
        if (smDefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_DEF)
        {

            mSpawnSide = SideTypeEnum.SideType_Defence;
        }
        else if (smDefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_ARENA)
        {
            mSpawnSide = SideTypeEnum.SideType_Attack;
        }
        mBattleField = new BattleField(mSpawner);

        int defLandId = 201;
        if (smDefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_DEF)
            defLandId = 208;
        else if (smDefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_ARENA)
            defLandId = 209;

        mBattleField.LoadScene(defLandId);

        SelectRotOffset = 3f;

        mCameraComponent = Camera.main.GetComponent<CameraMove>();

        HomelandUIMnger.Reset();
    }

    public bool FlagMovedFlag { get { return flagMovedFlag; } }

    private bool isOutPickAreaMove;
    private bool isOutPickAreaDown;
    private bool isUnPickMove;
    private bool isMoveTouch;
    /// <summary>
    /// True while the owner drags the selected unit.
    /// </summary>
    private bool flagDraging = false;
    /// <summary>
    /// True once a drag has moved, so the release is not treated as a tap.
    /// </summary>
    private bool flagDragged = false;
    /// <summary>
    /// Read through FlagMovedFlag; set together with flagDraging on a grab and cleared when the
    /// selection is freed.
    /// </summary>
    private bool flagMovedFlag = false;

    /// <summary>
    /// Draws nothing for a viewer. With a selection, it places the selection ring and shades every
    /// cell covered by a pickable unit: red when blocked by something else, green when free or held
    /// by that same unit. Without a selection, the ring is dismissed.
    /// </summary>
    void OnRenderObject()
    {
        if (mCurrentPerspective == SceneViewerType.Viewer)
            return;

        if (NowSelectedUnit != null)
        {
            Vector3 pos = NowSelectedUnit.getPerformer().getPosition();
            var constAttr = NowSelectedUnit.unitAttribute;

            mKillZoneMgr.DeployAreaController.SetupSelectionRing(pos, constAttr.UnitVolume, constAttr.MaxRadLE);

            // get occupation info
            var gridN = GetGridN();
            Color illegal = Color.white;
            Color shadowRed = new Color(1f, 0, 0, 0.35f);
            Color shadowGreen = new Color(0, 1f, 0, 0.35f);
            // The selected unit is drawn at the cell under its dragged position, not at its stored
            // cell.
            var nowGridCell = gridN.GetCell(GameGridNHelper.getUnitPos2D(pos, constAttr.UnitVolume));

            foreach (var unit in objColliders)
            {
                var uvol = unit.unitAttribute.UnitVolume;
                var cell = unit.getCell();
                if (unit == NowSelectedUnit)
                    cell = nowGridCell;

                if (cell == null)
                    continue;

                // Units whose footprint reaches off the grid are not drawn.
                var impacted = GameGridNHelper.getUnitImpactedCells(gridN, uvol, cell);

                if (impacted == null)
                    continue;
                bool skip = false;
                foreach (var itr in impacted)
                {
                    if (itr == null)
                    {
                        skip = true;
                        break;
                    }
                }
                if (skip)
                    continue;
                foreach (Cell c in impacted)
                {
                    bool blank = c.isBlocked(GLayerType_Enum.GLayerType_Num);
                    if (blank && c.getUnitByLayer(GLayerType_Enum.GLayerType_Num) == unit)
                        blank = false;
                    JokerConfig.DebugDraw.Rect(CellHelp.Pos2DToVec3(c.toPos()),
                                               1, 1,
                                               blank ? shadowRed : shadowGreen);
                }
            }
        }
        else if (mKillZoneMgr.DeployAreaController != null)
            mKillZoneMgr.DeployAreaController.DismissSelectionRing();
    }

    /// <summary>
    /// The caller has already checked that the cell exists. The move is committed only when the
    /// target cell differs from the current one, and the new world position becomes the last
    /// accepted one.
    /// </summary>
    void MoveSelectedUnit(Pos2D newPos2D)
    {

        Cell cell = GetGridN().GetCell(newPos2D);
        Cell cellLast = GetGridN().GetCell(NowSelectedUnit.getPos());

        if (cellLast != cell)
        {
            NowSelectedUnit.setPos(cell.toPos() );
            LastCorrectUnitPos = NowSelectedUnit.getPerformer().getPosition();
        }

    }

    /// <summary>
    /// Rounds x and z to the nearest whole number, halves rounding up, after shifting volume-1
    /// units back by half a cell: x 3.7 at volume 1 becomes 3.2 and then 3, while x 3.5 at volume 2
    /// becomes 4.
    /// </summary>
    private Vector3 GetGridFixPos(Vector3 fromPos , int volume)
    {
        Vector3 gridFixPos = fromPos;

        if (volume == 1)
        {
            gridFixPos -= new Vector3(0.5f * volume, 0, 0.5f * volume);
        }

        int tmpInt = Mathf.FloorToInt(gridFixPos.x);
        if (gridFixPos.x - tmpInt < 0.5f)
        {
            gridFixPos.x = (float)(tmpInt);
        }
        else
        {
            gridFixPos.x = (float)(tmpInt + 1);
        }

        tmpInt = Mathf.FloorToInt(gridFixPos.z);
        if (gridFixPos.z - tmpInt < 0.5f)
        {
            gridFixPos.z = (float)(tmpInt);
        }
        else
        {
            gridFixPos.z = (float)(tmpInt + 1);
        }

        return gridFixPos;

    }

    /// <summary>
    /// Rounds the position to whole cells by adding 0.5 and truncating, which rounds to nearest for
    /// non-negative values, then checks that the square from it to position plus volume lies inside
    /// the rect, using Rect y as world z. Example: with area x 10 to 25, volume 2 at x 24 ends at
    /// 26 and fails.
    /// </summary>
    private bool CheckVolumeUnitInArea(Vector3 pos , float volume , Rect validArea)
    {
        pos.x = (float)System.Math.Truncate(pos.x + 0.5f);
        pos.z = (float)System.Math.Truncate(pos.z + 0.5f);
        Vector3 unitDim = pos + new Vector3(volume, 0, volume);

        Vector3 areaXZMin = pos;
        if (areaXZMin.x < validArea.xMin || unitDim.x > validArea.xMax)
        {
            return false;
        }
        if (areaXZMin.z < validArea.yMin || unitDim.z > validArea.yMax)
        {
            return false;
        }
        return true;
    }

	private byte mCurrentLand;  //0:内地， 1: 外地

    private float PickStartTime = 0;
    private float PickOffsetTime;
}
