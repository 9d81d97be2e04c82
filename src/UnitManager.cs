/*
 * Creates a single UnitManager component on a scene object and tracks every battle unit it spawns.
 * Spawning looks up the unit and model tables, instantiates the prefab and builds the unit's logic
 * object from a type name. It then places the unit on the grid and registers it in the live list
 * and the per-side counters. Unspawning hides the object after a delay, moves the unit to the dead
 * list, lowers its side's hero count or population, and in attack battles updates the game
 * controller. UnspawnAll destroys the objects in both lists and zeroes every counter. Summoned
 * units stay out of the side counters.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;
using AI;
public class UnitManager : MonoBehaviour
{
    //***** //
    //公有方法//
    //***** //
    //初始化
    public static UnitManager Init(GameObject gameCtl)
    {
        // Reuses an existing object named UnitManager; only when none exists is a new one created
        // under the game controller.
        GameObject unitMgrGameObj = GameObject.Find("UnitManager");
        if (unitMgrGameObj == null)
        {
            unitMgrGameObj = new GameObject();
            unitMgrGameObj.name = "UnitManager";
            unitMgrGameObj.transform.parent = gameCtl.transform;

            // thisT becomes the parent of every spawned performer, and it is assigned only when
            // this call creates the object.
            thisT = unitMgrGameObj.transform;
        }

        // The component is added only if missing, so repeated Init calls return the same instance
        // stored in UnitMgr.
        UnitMgr = unitMgrGameObj.GetComponent<UnitManager>();
        if (UnitMgr == null)
        {
            UnitMgr = unitMgrGameObj.AddComponent<UnitManager>();
        }

        return UnitMgr;
    }

    //生成新角色
    public CanPlacedUnit SpawnUnit(Vector3 u_pos, ushort unitIndex, byte unitLevel,SideTypeEnum sideType, bool isSummonUnit = false, CanPlacedUnit summonMaster = null)
    {
        // Takes the grid from the running game controller's AI manager and delegates to the
        // overload that accepts a grid.
        GameGridN grid = GameAttack.gCtl.GetAIManager().GetGameGridN();
        return SpawnUnit(grid,u_pos, unitIndex, unitLevel, sideType, isSummonUnit ,summonMaster);
    }
    //延时清除角色
    public void DelayUnspawnUnit(CanPlacedUnit objUnit)
    {
        // The delay is the unit's own UnspawnUnitTime, in the same milliseconds that UnspawnUnit
        // expects.
        UnspawnUnit(objUnit, objUnit.UnspawnUnitTime);
    }
    //清除角色
    public void UnspawnUnit(CanPlacedUnit objUnit, long delayTime = 0)
    {
        // delayTime is in milliseconds and is converted to fractional seconds, so 1500 becomes
        // a 1.5 second wait.
        StartCoroutine(DisablePerformer(delayTime / 1000f, objUnit.getPerformer().getGameObject()));

        // The unit leaves the live list at once while its object stays visible until the coroutine
        // ends. The dead list keeps it so UnspawnAll can still destroy that object.
        allUnitObject.Remove(objUnit);
        allDeadObject.Add(objUnit);


        // Summoned units were never counted by UpdatePopluation, so they skip the counter update
        // and return before any controller bookkeeping.
        if (objUnit.isSummonUnit == false)
        {
            switch (objUnit.sideType)
            {
                case SideTypeEnum.SideType_Attack:
                    {
                        if (objUnit.IsHero == true)
                        {
                            --mAttackHeroNum;
                            // Counts are clamped at zero so they never go negative; for example,
                            // population 3 minus a unit of Population 5 becomes 0.
                            if (mAttackHeroNum < 0)
                            {
                                mAttackHeroNum = 0;
                            }
                        }
                        else
                        {
                            mAttackUnitPopulation -= objUnit.unitAttribute.Population;
                            if (mAttackUnitPopulation < 0)
                            {
                                mAttackUnitPopulation = 0;
                            }
                        }
                    }
                    break;
                case SideTypeEnum.SideType_Defence:
                    {
                        if (objUnit.IsHero == true)
                        {
                            --mDefenceHeroNum;
                            if (mDefenceHeroNum < 0)
                            {
                                mDefenceHeroNum = 0;
                            }
                        }
                        else
                        {
                            mDefenceUnitPopulation -= objUnit.unitAttribute.Population;
                            if (mDefenceUnitPopulation < 0)
                            {
                                mDefenceUnitPopulation = 0;
                            }
                        }  
                    }
                    break;
            }
        }
        else
        {
            return;
        }
        GameAttack gCtl = GameAttack.gCtl;
        ushort unitId = objUnit.unitAttribute.UnitID;
        bool flag = objUnit.unitAttribute.unitsType == UnitsType_Enum.UnitsType_DefenceFlag || GameAttack.isReplayMode || GameAttack.battleType == BattleType.Tutorial;
        SideTypeEnum sideType = objUnit.sideType;
        // Controller bookkeeping runs only in the attack game state; in other states only the
        // lists and counters change.
        if (GameManager.GameState == GameStateEnum.GameState_GameAttack) //游戏进程
        {
            if (sideType == SideTypeEnum.SideType_Attack)
            {
                //如果死亡的unit来自于援军，减去玩家点击援军的次数
                if(objUnit.IsFromConfraternity)
                {
                    // A unit sent as reinforcement releases its ally slot by its AllyIndex.
                    gCtl.LogicControl.RemoveAllyUnit(objUnit.AllyIndex);
                }
                //如果死亡的unit是hero
                if (objUnit.IsHero == true)
                {
                    // A lost attacking hero is marked dead, its skill cooldown is deactivated and
                    // its HP display is refreshed.
                    gCtl.SetCombatHeroSurvive(unitId, false);
                    //技能冷却，能量条处理
                    gCtl.SetCombatHeroSkillCDActive(unitId,false);
                    gCtl.SetHeroHP(unitId);
                }
            }
            if (objUnit.isSummonUnit == false)
            {
                // Defending traps return here, so the logic control tally is not reduced for them.
                if(objUnit.isTrap() && sideType == SideTypeEnum.SideType_Defence)
                {
                    return;
                }
                // Removes one unit of this ID from the side's tally in the logic control.
                gCtl.LogicControl.RemoveUnit(sideType, unitId, 1);
            }
        }

    }
    //清除所有角色
    public void UnspawnAll()
    {
        //清除AI中的地图数播
        AIFunctions.resetUnitMap();
        // Counts are read before the loops, and both lists are cleared only after every object has
        // been destroyed.
        int count = allUnitObject.Count;
        int deadCount = allDeadObject.Count;
        for (int i = 0; i != count; ++i)
        {
            UnitPerformer up = allUnitObject[i].getPerformer();
            up.setActive(false);
            // DestroyImmediate removes the object right away instead of at the end of the frame,
            // so nothing from the old battle is left for later code to touch.
            DestroyImmediate(up.getGameObject());
        }

        for (int i = 0; i != deadCount; ++i)
        {
            UnitPerformer up = allDeadObject[i].getPerformer();
            up.setActive(false);
            DestroyImmediate(up.getGameObject());
        }

        // Clearing the lists and zeroing the counters returns the manager to its freshly awakened
        // state.
        allUnitObject.Clear();
        allDeadObject.Clear();

        totalObjCount = 0;
        mAttackHeroNum = 0;
        mAttackUnitPopulation = 0;
        mDefenceHeroNum = 0;
        mDefenceUnitPopulation = 0;

        mAttackerCount = 0;
        mDefencerCount = 0;
    }

    //获取所有角色
    public List<CanPlacedUnit> GetAllUnitObject()
    {
        return allUnitObject;
    }

    //冲锋模式---防守信息
    public List<CanPlacedUnit> DefenceInfo()
    {
        // Only in the defence game state does this return a new list of live units whose performer
        // is active; any other state returns null, so callers must check.
        if (GameManager.GameState == GameStateEnum.GameState_GameDefence)
        {
            List<CanPlacedUnit> list = new List<CanPlacedUnit>();
            foreach (CanPlacedUnit var in allUnitObject)
            {
                if (var.getPerformer().isActive())
                {
                    list.Add(var);
                }
            }

            return list;
        }
        else
        {
            return null;
        }
    }

    //***** //
    //私有方法//
    //***** //

    void Awake()
    {
       // Starts the hero and population counters at zero.
       mDefenceHeroNum = 0;
       mDefenceUnitPopulation = 0;

       mAttackHeroNum = 0;
       mAttackUnitPopulation = 0;
    }

    IEnumerator<WaitForSeconds> DisablePerformer(float delay, GameObject obj)
    {
        // The coroutine waits the given seconds and then only deactivates the object; destroying
        // it is left to UnspawnAll.
        yield return new WaitForSeconds(delay);

        obj.SetActive(false);
    }

    //生成新角色
    public CanPlacedUnit SpawnUnit(GameGridN grid, Vector3 u_pos, UInt16 unitIndex, byte unitLevel, SideTypeEnum sideType, bool isSummonUnit = false, CanPlacedUnit SummonMaster = null)
    {
        // The unit's base table entry drives the prefab folder, the level handling and the logic
        // type.
        UnitBaseInfo infoBase = UnitBaseInfo_Reader.getInstance().getInfo(unitIndex);
        byte classType = infoBase.classType.GetValue();
        //是否英雄
        bool isHero = (ProtoByte)infoBase.unitType == (byte)UnitsType_Enum.UnitsType_Hero;
        // Heroes and bosses both load from the hero prefab folder, but only heroes skip level
        // clamping and read their model from the hero table.
        bool flag0 = (ProtoByte)infoBase.unitType == (byte)UnitsType_Enum.UnitsType_Hero || (ProtoByte)infoBase.unitType == (byte)UnitsType_Enum.UnitsType_Boss;
        // GetSpawnPos returns the input position as is.
        u_pos = this.GetSpawnPos(u_pos, infoBase.unitVolume.GetValue());
        if (this.NeedFixUnitLv(sideType, isHero))
        {
            // Clamps the requested level to the number of level entries; for example, a request
            // for 7 with 5 entries gives 5.
            unitLevel = this.FixUnitLv(unitIndex, unitLevel);
        }
        UInt16 modelID = this.GetModelID(unitIndex, isHero, unitLevel);
        ModelBaseInfo modelInfo = ModelBaseInfo_Reader.getInstance().getInfo(modelID);
        string u_path = (flag0 ? "Unit/Heroes/" : "Unit/Actors/") + modelInfo.prefabName.GetValue();
        var obj = ResourceLoader.getInstance().Load(u_path, ResourceLoader.ResType.prefab);
        float scale = modelInfo.scale.GetValue();
        GameObject newUnitObject = (Instantiate(obj) as GameObject);
        // AIScript holds a type name that must resolve to a CanPlacedUnit subclass with a
        // parameterless constructor. An unresolved name makes Type.GetType return null, and
        // CreateInstance then throws.
        Type t = Type.GetType(infoBase.AIScript.GetValue());
        CanPlacedUnit newUnit = Activator.CreateInstance(t) as CanPlacedUnit;
        newUnit.sideType = sideType;

        newUnit.SetValidID();
        newUnit.InitUnit(unitIndex, unitLevel, newUnitObject, isSummonUnit);

        Pos2D pos = CellHelp.Vec3ToPos2D(u_pos);

        // If the grid rejects the cell, the prefab instance is destroyed and null is returned
        // before any list or counter changes, so callers must handle null.
        if (!newUnit.enterGrid(grid, pos))
        {
            Destroy(newUnitObject);

            return null;
        }

        UnitPerformer up = newUnit.getPerformer();
        up.setParent(thisT);

        up.AttachHealthBarToUnit(sideType);
        up.SetUnitColor(sideType, false);   

        #region 贴图设置
        up.StoreOriginMats();
        #endregion

        // Summon status and master are recorded only when a master is supplied.
        if (isSummonUnit && SummonMaster != null)
        {
            newUnit.isSummonUnit = true;
            newUnit.SummonMaster = SummonMaster;
        }
  
        #region 模型缩放
        // The prefab's local scale is multiplied by the model scale, and the health bar is scaled
        // by the inverse to keep its size. For example, a scale of 2 doubles the unit and halves
        // the bar.
        float targetScale = scale;
        Vector3 scaleStore = up.getLocalScale();
        up.setLocalScale(scaleStore * targetScale);
        up.UnitBaseScale = scale;
        up.ScaleHpbar(1 / targetScale);
        up.UnitBaseScale = newUnitObject.gameObject.transform.localScale.x;
        #endregion

        // Counters are updated before the unit joins the AI map and the live list.
        this.UpdatePopluation(newUnit);
        if (sideType == SideTypeEnum.SideType_Defence)
        {
            // Defenders are turned to face 270 degrees about the vertical axis.
            newUnitObject.transform.rotation = Quaternion.Euler(0, 270, 0);
        }
        AIFunctions.addNewUnit(newUnit);
        allUnitObject.Add(newUnit);

        ++totalObjCount;

        // Base info and skills are set up last, after the unit is fully registered.
        newUnit.SetUpUnitPriBaseInfo();
        newUnit.InitSkillInfo();

        return newUnit;
    }

    #region 模型路径
    struct MODEL_ROOT_PATH
    {
        public const string HERO = "Unit/Heroes/";
        public const string UNIT = "Unit/Actors/";
    }
    #endregion

    /// <summary>
    /// Heroes take their model from the hero table. Other units scan lvInfos for the entry whose id
    /// equals the level and count the entries passed; with ids 1, 2, 3 and level 2, the index is 1.
    /// </summary>
    UInt16 GetModelID(UInt16 unitIndex, bool isHero, byte unitLevel)
    {
        HeroExclusiveInfo heroInfo = null;
        UnitExclusiveInfo unitInfo = null;
        int unitLvIndex = 0;
        if (isHero)
        {
            heroInfo = HeroExclusiveInfo_Reader.getInstance().getInfo(unitIndex);
        }
        else
        {
            unitInfo = UnitExclusiveInfo_Reader.getInstance().getInfo(unitIndex);
            foreach (UnitBaseLvInfo info in unitInfo.lvInfos)
            {
                if (unitLevel == info.id.GetValue())
                {
                    break;
                }
                else
                {
                    ++unitLvIndex;
                }
            }
        }

        return isHero ? heroInfo.model.GetValue() : unitInfo.lvInfos[unitLvIndex].model.GetValue();
    }

    byte FixUnitLv(UInt16 unitIndex, byte expectedLv)
    {
        UnitExclusiveInfo unitInfo = UnitExclusiveInfo_Reader.getInstance().getInfo(unitIndex);
        // Returns the smaller of the requested level and the number of level entries.
        return (byte)Mathf.Min((int)expectedLv, (int)(unitInfo.lvInfos.Count));
    }

    /// <summary>
    /// Heroes are never clamped, and defence-side units are clamped only in the defence game state.
    /// All other non-hero cases return true.
    /// </summary>
    bool NeedFixUnitLv(SideTypeEnum side, bool isHero)
    {
        if (isHero)
        {
            return false;
        }

        bool isAttacker = false;

        if (!isAttacker && GameManager.GameState != GameStateEnum.GameState_GameDefence && side == SideTypeEnum.SideType_Defence)
        {
            return false;
        }

        if (GameAttack.battleType != BattleType.Instance && isAttacker)
        {
            return false;
        }

        return true;
    }

    public Vector3 GetSpawnPos(Vector3 InputPos, byte Volume)
    {
        return InputPos;
    }

    //更新数据
    private void UpdatePopluation(CanPlacedUnit unit)
    {
        // Summons are excluded here, matching the early return in UnspawnUnit.
        if (unit.isSummonUnit)
            return;
        var population = unit.unitAttribute.Population;

        switch (unit.sideType)
        {
            case SideTypeEnum.SideType_Attack:
                {
                    if (unit.IsHero == true)
                    {
                        ++mAttackHeroNum;
                    }
                    else
                    {
                        mAttackUnitPopulation += population;
                    }
                    // AttackerCount and DefencerCount count heroes and non-heroes alike.
                    // UnspawnUnit never lowers them, and only UnspawnAll resets them.
                    mAttackerCount++;
                }
                break;
            case SideTypeEnum.SideType_Defence:
                {
                    if (unit.IsHero == true)
                    {
                        ++mDefenceHeroNum;
                    }
                    else
                    {
                        mDefenceUnitPopulation += population;
                    }
                    mDefencerCount++;
                }
                break;
        }
    }

    //********//
    //公有属性//
    //********//
    public int DefenceUnitPopulation
    {
        get { return mDefenceUnitPopulation; }
    }

    public int DefenceHeroNum
    {
        get { return mDefenceHeroNum; }
    }

    public int AttackUnitPopulation
    {
        get { return mAttackUnitPopulation; }
    }

    public int AttackHeroNum
    {
        get { return mAttackHeroNum; }
    }
    public int AttackerCount
    {
        get { return mAttackerCount; }
    }
    public int DefencerCount
    {
        get { return mDefencerCount; }
    }

    //********//
    //私有属性//
    //********//
    private static UnitManager UnitMgr;
    /// <summary>
    /// Set by Init and used as the parent transform for all spawned performers.
    /// </summary>
    public static Transform thisT;
    private int totalObjCount;
    /// <summary>
    /// Live units, also read by DefenceInfo and GetAllUnitObject.
    /// </summary>
    private List<CanPlacedUnit> allUnitObject = new List<CanPlacedUnit>();
    /// <summary>
    /// Unspawned units whose objects still exist, kept until UnspawnAll destroys them.
    /// </summary>
    private List<CanPlacedUnit> allDeadObject = new List<CanPlacedUnit>();

    //存活数量
    public List<int> UnitAliveNum = new List<int>();
    public List<int> UnitSpawnNum = new List<int>();

    private int mDefenceUnitPopulation;
    private int mDefenceHeroNum;

    private int mAttackUnitPopulation;
    private int mAttackHeroNum;

    private int mAttackerCount;
    private int mDefencerCount;
}
