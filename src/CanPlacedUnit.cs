/*
 * Represents a unit placed on a game grid and ties together its grid position, its visual
 * performer, its AI, skills, buffs, derived attributes and death handling. InitUnit must run
 * first, after sideType is set, because it creates the state controller, performer, AI and
 * location handler that later calls rely on. InitSkillInfo must also run before ticking, dealing
 * damage or reading Attack, Defence and similar values, since they go through the task engine and
 * the skill, buff and attribute controllers it creates. Damage flows from OnDamageAction on the
 * attacker to OnBeginDamaged and OnHpChange on the target, then back to OnDmgFinish on the
 * attacker. Entering US_DEAD runs OnDying through the state callback.
 */
using System.Collections.Generic;
using UnityEngine;
using Harmonic;
using AI;
using inch.dramevo;





/// <summary>
/// Base unit type, usable as an element of a heap ordered by m_heapKey through CompareHeapKey.
/// </summary>
public class CanPlacedUnit : HeapNode<CanPlacedUnit>
{
    //address unit ID
    private const int FirstValidID = 1000;
    /// <summary>
    /// Number of audio players created up front by InitAudioPlayerList; getPlayer adds more on
    /// demand.
    /// </summary>
    private const int preDefinePlayers = 4;
    /// <summary>
    /// Spawn ID; it stays 0 until SetValidID is called, and it is used both in the unit name and as
    /// the hash code.
    /// </summary>
    private int m_ID;
    public SideTypeEnum sideType;
    
    /// <summary>
    /// Grid the unit was placed on by enterGrid; leaveGrid sets it to null.
    /// </summary>
    private GameGridN m_grid;
    private Pos2D m_pos;
    
    private float m_rotSpeed;
    private int m_rotateInterval;

    /// <summary>
    /// Optional fine-tuned position shown in place of m_pos; every successful setPos call clears
    /// it.
    /// </summary>
    private Pos2D m_posMakeup;
    /// <summary>
    /// Cell the unit currently occupies in the location handler; setCell and enterGrid keep it in
    /// step with enterCell/leaveCell.
    /// </summary>
    private Cell m_curCell;

    /// <summary>
    /// Obtained in InitUnit; it decides whether a cell can be entered and moves the visual object.
    /// </summary>
    private LocationHandler m_locHandler;

    private UnitPerformer m_performer;

    //cache original position name.
    private string m_name;

    protected SkillTaskEngine m_taskEngine;
    protected SkillController m_skillController;
    protected BuffController m_buffContorller;
    protected UnitAttrCalculator m_unitAttrCalculator;

    private CanPlacedUnit m_target;

    public bool isSummonUnit;
    public CanPlacedUnit SummonMaster;

    public long UnspawnUnitTime = 2000;

    [HideInInspector]
    public HealthStateEnum healthState;

    //-------------------properties

    //Temporial
    public UnitAttribute unitAttribute = new UnitAttribute();

    /// <summary>
    /// Counter shared by every instance: the first SetValidID call in the process gives 1000, the
    /// next 1001, and so on; nothing in this class resets it.
    /// </summary>
    private static int m_NextValidID = FirstValidID;
    public int SpawnID
    {
        get { return m_ID; }
    }

    public int GetSpawnID()
    {
        return m_ID;
    }

    private void SetID(int val)
    {
        m_ID = val;
    }

    public void SetValidID()
    {
        // Post-increment hands out the current counter value and then advances it, so two units
        // never get the same ID from this method.
        SetID(m_NextValidID++);
    }

    public GameGridN getGrid()
    {
        return m_grid;
    }

    // invisible to public touch
    private void setGrid(GameGridN grid)
    {
        m_grid = grid;
    }

    public Pos2D getPos()
    {
        return m_pos;
    }

    //Script used only
    public bool setPos(Pos2D pos)
    {
        // LordsEditor module used only.
        //---------------------
        // re-setting unit's position 
        // under editor mode
        if(pos.isSameCell(m_pos))
        {
            // The target is in the cell the unit already holds, so only the exact position and the
            // visual are updated and the occupancy test is skipped.
            m_pos = pos.DeepCopy();
            m_locHandler.setV3Position(pos, this);
            return true;
        }
        //---------------------

        Cell cell = getGrid().GetCell(pos);
        // Positions outside the grid have no cell, and the move is refused without changing any
        // state.
        if (cell == null)
        {
            return false;
        }

        //auto enter the forecast cell. 
        if (!testEnterCell(cell))
        {
            //Not to catch up or convert into "List",because there always
            //has to be some other checking logic before invoking setPos(...).
            return false;
        }

        // The position is committed only after the occupancy test passes, so a refused move leaves
        // m_pos, the visual and the cell untouched.
        m_pos = pos.DeepCopy();
		// While the unit is in US_FORCEDMOVE, the visual position is left alone and only the
		// logical position and cell change.
		if(!m_unitStateCtrl.hasState(UNIT_STATE.US_FORCEDMOVE)){
            m_locHandler.setV3Position(pos, this);
        }

        // setCell runs testEnterCell again before it swaps occupancy from the old cell to the new
        // one.
        setCell(cell);

        //check unit calibrate position.
        //calibrating ability was not initialized in default,
        //because it is needless when available moving route calculated out.
        if (m_posMakeup != null)
        {
            // A successful move replaces any earlier makeup position, so getPosMakeup returns null
            // until setPosMakeup is called again.
            m_posMakeup = null;
        }

        return true;
    }

    public bool isRotable()
    {
        // Traps are checked first, so they never rotate, whatever their unitsType.
        if (isTrap())
        {
            return false;
        }

        // Walls, towers, the defence flag, acid traps and gates keep a fixed facing; every other
        // unit type can rotate.
        switch (unitAttribute.unitsType)
        {
            case UnitsType_Enum.UnitsType_Wall:
            case UnitsType_Enum.UnitsType_CrossbowTower:
            case UnitsType_Enum.UnitsType_AirTower:
            case UnitsType_Enum.UnitsType_SniperTower:
            case UnitsType_Enum.UnitsType_AtomTower:
            case UnitsType_Enum.UnitsType_DefenceFlag:
            case UnitsType_Enum.UnitsType_AcidTrap:
            case UnitsType_Enum.UnitsType_Gate: return false;
            default: return true;
        }
    }

    /// <summary>
    /// Facing starts as kNone and stays that way for sides other than attack and defence, because
    /// initDir does not set it for them.
    /// </summary>
    private GameGridN.eDirection m_dir = GameGridN.eDirection.kNone;
    public void setDir(GameGridN.eDirection dir)
    {
        m_dir = dir;
        // The performer gets the new facing at once; updatePerformDir then turns the model toward
        // it during ticks.
        m_performer.setPerformDir(dir);
    }

    public GameGridN.eDirection getDir()
    {
        return m_dir;
    }

    private void initDir()
    {
        // Attackers start facing right and defenders left; requires m_performer, which is why
        // InitUnit calls initDir after initPerformer.
        switch (this.sideType)
        {
            case SideTypeEnum.SideType_Attack: setDir(GameGridN.eDirection.kRight); break;
            case SideTypeEnum.SideType_Defence: setDir(GameGridN.eDirection.kLeft); break;
            default: break;
        }
    }

    private int m_rotConfig = 100;
    public void initRotConfig(int rotConfig)
    {
        // Kept so that resetRotateInterval can restore the interval to this configured value.
        m_rotConfig = rotConfig;

        //model'o base rotate interval in every second 
        m_rotSpeed = 16f/m_rotConfig;
    }
    public void resetRotateInterval()
    {
        setRotateInterval(m_rotConfig);
    }

    public float getRotSpeed()
    {
        return m_rotSpeed;
    }

    public void setRotateInterval(int interval)
    {
        m_rotateInterval = interval;
    }

    public int getRotateInterval()
    {
        return m_rotateInterval;
    }


    public Pos2D getPosMakeup()
    {
        return m_posMakeup;
    }

    public void setPosMakeup(Pos2D posMakeup)
    {
        // Stores a deep copy so the caller can reuse its Pos2D; passing null clears the makeup
        // position without moving the visual.
        m_posMakeup = posMakeup == null ? null : posMakeup.DeepCopy();

        if (m_posMakeup != null)
        {
            m_locHandler.setV3Position(m_posMakeup, this); 
        }
    }
    public Cell getCell()
    {
        return m_curCell;
    }

    //sensitive to client
    private bool setCell(Cell cell)
    {
        // Staying in the same cell succeeds at once, without another occupancy test or leave/enter
        // calls.
        if (m_curCell == cell)
        {
            return true;
        }

        if (!testEnterCell(cell))
        {
            return false;
        }

        // Leaves the old cell before entering the new one, so the handler never records this unit
        // in both cells.
        m_locHandler.leaveCell(m_curCell, this);
        m_locHandler.enterCell(cell, this);

        m_curCell = cell;

        return true;
    }

    public bool testEnterCell(Pos2D pos)
    {
        // Converts a grid position to a cell; positions with no cell count as not enterable.
        Cell cell = getGrid().GetCell(pos);

        if (cell == null)
        {
            return false;
        }

        return testEnterCell(cell);
    }

    public bool testEnterCell(Cell cell)
    {
        return m_locHandler.testEnterCell(cell, this);
    }

    public bool testEnterCell(UnityEngine.Vector3 vPos)
    {
        // World-space position is snapped to a grid position and then checked like any other
        // Pos2D.
        Pos2D pos = CellHelp.Vec3ToPos2D(vPos);
        return testEnterCell(pos);
    }

    //sensitive to server 
    //call "invoke()" when opertion success.
    //@return enter operate success or failed.
    public bool enterGrid(GameGridN grid, Pos2D pos)
    {
        // Unlike setPos, this uses the grid passed in, because m_grid is not set until the entry
        // succeeds.
        Cell cell = grid.GetCell(pos);

        if (!m_locHandler.testEnterCell(cell, this))
        {
            return false;
        }

        // Occupancy is recorded before the unit's grid, position and cell fields are filled in.
        m_locHandler.enterCell(cell, this);

        //Complete entering the grid.
        m_grid = grid;
        m_pos = pos;

        m_curCell = cell;
        m_locHandler.setV3Position(pos, this);

        // The AI is told only after all placement state is set, so its handler sees the new grid
        // and position.
        GetAICtrl().getBehaviourControl().onMessage(AI.EventType.EnterGrid, null);

        return true;
    }

    public bool testEnterGrid(GameGridN grid, Pos2D pos)
    {
        Cell cell = grid.GetCell(pos);
        return m_locHandler.testEnterCell(cell, this);
    }

    /// <summary>
    /// Removes occupancy and clears the grid, but m_curCell and m_pos keep their last values.
    /// </summary>
    public void leaveGrid()
    {
        m_locHandler.leaveCell(m_curCell, this);

        m_grid = null;
    }

    public LocationHandler getLocationHandler()
    {
        return m_locHandler;
    }

    /// <summary>
    /// Performer now own only one copy gameobj
    /// pls feel free to modify it for multi instance feature,
    /// this impl is aimed at serving the testor.
    /// </summary>
    public void initPerformer(GameObject gameObject)
    {
        // Each call replaces the performer, so state held by the previous performer is not carried
        // over.
        m_performer = new UnitPerformer(gameObject, this);
    }

    public UnitPerformer getPerformer()
    {
        return m_performer;
    }

    /// <summary>
    /// unit name
    /// </summary>
    public string getName()
    {
        return m_name;
    }

    public void setName(string name)
    {
        m_name = name;

        // The GameObject is renamed as well when present, which keeps the scene object name in
        // step with getName.
        if (m_performer.getGameObject() != null)
        {
            m_performer.getGameObject().name = name;
        }
    }

    /// <summary>
    /// Pool of audio players owned by this unit; it is null until InitAudioPlayerList runs.
    /// </summary>
    LinkedList<AudioPlayer> players = null;

    /// <summary>
    /// Common unit use.
    /// </summary>
    public virtual void InitUnit(
        ushort unitIndex,
        byte level,
        GameObject actor, 
        bool isSummon)
    {
        // The state controller is created first because setPos, OnBeginDamaged and ticking query
        // its states; its enter callback routes US_DEAD to OnDying.
        m_unitStateCtrl = new UnitStateController();

        m_unitStateCtrl.OnEnterState = OnEnterState;
        m_unitStateCtrl.OnExitState = OnExitState;

        // sideType must already be set, since attribute init, initName and initDir all read it.
        unitAttribute.InitAttri(unitIndex, level, this.sideType, this);

        initRotConfig(100);

        // The performer must exist before initName, initDir and InitAudioPlayerList, which all use
        // it or its GameObject.
        initPerformer(actor);

        //initUnit name.
        initName(actor, isSummon);

        m_AICtl = new AI.AIControl(this);
        m_AICtl.AiInit();

        m_locHandler = LocationHandler.getHandler(this);

        this.initDir();

        InitAudioPlayerList();
    }

    private void initName(GameObject actor, bool isSummon)
    {
        // Side letter: A for attack, D for defence, N for any other side.
        string side = string.Empty;
        switch (this.sideType)
        {
            case SideTypeEnum.SideType_Attack: side = "A"; break;
            case SideTypeEnum.SideType_Defence: side = "D"; break;
            default: side = "N"; break;
        }

        // For example, actor "Knight" on the attack side with ID 1003 gives "Knight_A_1003_S" as a
        // summon and "Knight_A_1003_" otherwise, since the last field is then empty.
        string uniqueName = string.Format("{0}_{1}_{2}_{3}", actor.name,
                                            side, GetSpawnID(), isSummon == true ? "S" : string.Empty);
        this.setName(uniqueName);
    }


    /// <summary>
    /// Skill set only for attack side
    /// </summary>
    public void InitSkillInfo()
    {
        // Each part is created only if missing, so repeated calls keep existing skills, buffs and
        // cooldowns.
        if (m_taskEngine == null)
        {
            m_taskEngine = new SkillTaskEngine();
        }

        if (m_skillController == null)
        {
            m_skillController = new SkillController(this);
        }

        if (m_buffContorller == null)
        {
            m_buffContorller = new BuffController(this);
        }

        if (m_unitAttrCalculator == null)
        {
            // The calculator works from this unit's unitAttribute, and the handler is attached
            // only when the calculator is created, so it is never subscribed twice.
            m_unitAttrCalculator = new UnitAttrCalculator(unitAttribute);
            m_unitAttrCalculator.AttributeChange += new UnitAttrCalculator.AttributeChangeHandler(AttrChangeHandle);
        }
    }

    public SkillController GetSkillController()
    {
        return m_skillController;
    }

    public BuffController GetBuffController()
    {
        return m_buffContorller;
    }
	
    public UnitStateController getUnitStateCtrl() 
    {
        return m_unitStateCtrl;
    }

    #region AI Control Sector

    public AI.AIControl GetAICtrl() 
    {
        return m_AICtl;
    }


    #endregion AI Control Sector

    /// <summary>
    /// Units that share a spawn ID, such as two units before SetValidID, hash the same.
    /// </summary>
    public override int GetHashCode()
    {
        return GetSpawnID();
    }

    #region New Attribute
    

    public CanPlacedUnit NowTarget
    {
        set { m_target = value; }
        get { return m_target; }
    }

    public bool IsHero
    {
        get { return this.unitAttribute.unitsType == UnitsType_Enum.UnitsType_Hero; }
    }

    public bool IsBoss
    {
        get { return this.unitAttribute.unitsType == UnitsType_Enum.UnitsType_Boss; }
    }

    public bool IsFlag
    {
        get
        {
            return this.unitAttribute.unitsType == UnitsType_Enum.UnitsType_DefenceFlag;
        }
    }

    public void SetUpUnitPriBaseInfo()
    {
         PRIBaseInfo_Reader reader = PRIBaseInfo_Reader.getInstance();
         PRIBaseInfo BaseInfo = reader.getInfo(this.unitAttribute.PRIType);
         this.unitAttribute.UnitPriBaseInfo = BaseInfo;
    }

    public float ModelIdelHeight
    { 
        get
        {
            return this.m_performer.getModelIdleHeight();
        }
    }

    public void setFroze(int frozeTime)
    {
        // Freeze time is added to whatever remains, so two calls of 300 with nothing left give
        // 600, and then the current action is replaced by FrozeAction.
        AIControl aiControl = GetAICtrl();
        aiControl.setFrozeTime(GetAICtrl().getFrozeTime() + frozeTime);
        aiControl.getActionControl().forceSetAction(FrozeAction.getInstance());
    }

    public void SetRigid(float duration)
    {
        // Seconds become whole milliseconds by truncation; for example, 0.3 gives 300, and with a
        // normal-skill cooldown of 1.2 seconds (1200) the rigid time becomes 1200.
        int d = (int)(duration * 1000);
        //为了防止硬直时间比技能cooldown还短导致的待机状态
        int skillId = this.unitAttribute.normalSkillId;
        SkillInfoC Info = SkillInfoC_Reader.getInstance().getInfo(skillId);
        // When no skill info is found for the normal skill, the converted duration is used as is.
        if (Info != null)
        {
            int cd = (int)(Info.CoolDown.GetValue() * 1000);
            if (d <= cd)
            {
                d = cd;
            }
        }

        GetAICtrl().setSkillRigid(d);
    }

    /// <summary>
    /// 获取当前硬直时间 单位秒
    /// </summary>
    public float GetRigid()
    {
        // Converts the stored milliseconds back to seconds; for example, 1200 gives 1.2.
        return GetAICtrl().getSkillRigid()*1.0f/1000;
    }

    public uint Attack
    {
        get
        {
            // Attack, Defence, MagicAttack, MagicDefence, StunTendency, StunResist and FullHp all
            // read the calculator, so InitSkillInfo must have run first.
            return m_unitAttrCalculator.ValueOfAttack;
        }
    }

    public uint Defence
    {
        get
        {
            return m_unitAttrCalculator.ValueOfDefence;
        }
    }

    public uint MagicAttack
    {
        get
        {
            return m_unitAttrCalculator.ValueOfMagicAttack;
        }
    }

    public uint MagicDefence
    {
        get
        {
            return m_unitAttrCalculator.ValueOfMagicDefence;
        }
    }

    /// <summary>
    /// 眩晕产生Buff的概率
    /// </summary>
    public uint StunTendency
    {
        get
        {
            return m_unitAttrCalculator.StunTendency;
        }
    }

    /// <summary>
    /// 眩晕抗性
    /// </summary>
    public uint StunResist
    {
        get
        {
            return m_unitAttrCalculator.StunResist;
        }
    }

    public float FullHp
    {
        get
        {
            return m_unitAttrCalculator.FullHp;
        }
    }

    public float WalkSpeed
    {
        get
        {
            // Read straight from unitAttribute, so enhancements in the calculator are not applied
            // to this value.
            return this.unitAttribute.MoveSpeed;
        }
    }

    /// <summary>
    /// Enhancements are stored under a key, and RemoveAttrEnhance with the same key removes them;
    /// hero leadship bonuses use the hero's UnitID here.
    /// </summary>
    public void AttrEnhance(string key, AttrEnhanceType type, float val)
    {
        m_unitAttrCalculator.AddAttrEnhanceItem(key, type, val);
    }

    public void RemoveAttrEnhance(string key)
    {
        m_unitAttrCalculator.RemoveAttrEnhanceItem(key);
    }

    /// <summary>
    /// Called by the calculator through the subscription made in InitSkillInfo.
    /// </summary>
    public void AttrChangeHandle(AttrChangeType ChangeType, float NowValue, float PrevValue)
    {
        if (ChangeType == AttrChangeType.SpeedChange)
        {
            // A speed change is passed on to the running animation so that movement and animation
            // speed match.
            this.getPerformer().getAnimController().UpdateRunningSpd(NowValue);
        }

        if (ChangeType == AttrChangeType.FullHealthChange)
        { 
            //血量上限的增加，应该提升当前的血量，否则会出现满血情况下，给兵种增加血量，当前血量超过血量上限
            if (NowValue > PrevValue)
            {
                // Only increases are carried over; for example, HP 80 with the maximum going from
                // 100 to 120 becomes HP 100, while a drop in the maximum leaves current HP
                // unchanged.
                this.unitAttribute.HP += (NowValue - PrevValue);
            }
        }
    }

    #endregion

    #region New AttackProcess

    public virtual void ShowHPbar() 
    {
        m_performer.ShowHPbar();
    }

    /// <summary>
    /// Runs on the attacker: its OnAtk skills and buffs act first, then the damage is worked out,
    /// and only then does the target react.
    /// </summary>
    public void OnDamageAction(DamageContext context)
    {
        /// Priority bellow
        /// OnAtk trigger first
        m_skillController.ActOnTiming(Act_Timing_Enum.OnAtk, context);

        //Atk might trigger Buff effect
        m_buffContorller.ActOnTiming(Act_Timing_Enum.OnAtk, context);

        //then it comes to the calculation of damage
        DamageFactory.DamageActionStart(context);

        // Without a target in the context, the damage is worked out but no target reacts.
        if (context != null && context.target != null)
        {
            //Atk trigger target onBeginDamaged method.
            context.target.OnBeginDamaged(context);
        }
    }

    public virtual void OnBeginDamaged(DamageContext context)
    {
        /// Priority bellow
        /// OnDmg trigger first
        if (this.m_unitStateCtrl.hasState(UNIT_STATE.US_DEAD))
        {
            return;
        }

        m_skillController.ActOnTiming(Act_Timing_Enum.OnDmg, context);

        //Dmg might trigger Buff effect
        m_buffContorller.ActOnTiming(Act_Timing_Enum.OnDmg, context);

        //calculation over all.
        OnHpChange(context);
    }

    //Call this method to off-set the Hp/MP attribute
    public void OnHpChange(DamageContext context)
    {
        // A context that DamageFactory rejects leaves HP, triggers and the health bar untouched.
        if (!DamageFactory.CanBeDamaged(context))
        {
            return;
        }
        
        float damage = DamageFactory.SumDamage(context);
        // Zero total damage returns before any OnHpChange trigger, so no skills or buffs react to
        // it.
        if (damage == 0)
        {
            return;
        }

        /// Priority bellow
        /// Call the OnHpChange
        m_skillController.ActOnTiming(Act_Timing_Enum.OnHpChange, context);

        //Dmg might trigger Buff effect
        m_buffContorller.ActOnTiming(Act_Timing_Enum.OnHpChange, context);

        // HP is kept within 0 and FullHp; for example, HP 50 with damage 70 becomes 0, and HP 90
        // with damage -20 and FullHp 100 becomes 100.
        unitAttribute.HP = LEMath.Clamp(unitAttribute.HP - damage, 0, FullHp);

        // The attacker's OnDmgFin triggers run after the target's HP has been updated.
        if (context.srcUnit != null)
        {
            context.srcUnit.OnDmgFinish(context);
        }

        if (unitAttribute.HP == 0)
        {
            //if Hp/MP == 0, call the OnDying
            m_skillController.ActOnTiming(Act_Timing_Enum.OnDying, context);

            //Dmg might trigger Buff effect
            m_buffContorller.ActOnTiming(Act_Timing_Enum.OnDying, context);
        }

        // HP is tested again because OnDying skills or buffs may have raised it; only a unit still
        // at 0 enters US_DEAD, which runs OnDying through OnEnterState.
        if (unitAttribute.HP == 0)
        {
            m_unitStateCtrl.enterState(UNIT_STATE.US_DEAD,-1);
        }

        // After the context goes back to the pool, nothing here may use it again, so the health
        // bar refresh comes last.
        DamageFactory.DamageContextPool.Retrieve(context);

        //refresh healthbar when HP/MP change
        ShowHPbar();
    }

    public void OnDmgFinish(DamageContext context)
    {
        //called after context be relaxed and sum to target, and the result is display in the healthbar 
        m_skillController.ActOnTiming(Act_Timing_Enum.OnDmgFin, context);

        //Dmg might trigger Buff effect
        m_buffContorller.ActOnTiming(Act_Timing_Enum.OnDmgFin, context);
    }

    public void OnBeingHealed(HealContext context)
    {
        // Healing is added and capped at FullHp; for example, HP 90 healed by 25 with FullHp 100
        // becomes 100, and no dead-state check is made.
        float healVal = context.healVal;
        float nowHp = unitAttribute.HP;
        nowHp += healVal;
        unitAttribute.HP = LEMath.Min(nowHp, FullHp);

        ShowHPbar();
    }


    #endregion New AttackProcess


    public void Suicide()
    {
        // Sets HP straight to 0 and enters US_DEAD, skipping damage checks and the OnDying skill
        // and buff triggers.
        unitAttribute.HP = 0;
        m_unitStateCtrl.enterState(UNIT_STATE.US_DEAD, -1);
    }

    #region Task Sector

    private void TryInterrupt()
    {
        // Units without skill setup have no task engine, so interrupting them does nothing.
        if (m_taskEngine == null)
        {
            return;
        }

        m_taskEngine.MarkInterrupt();
    }

    protected void ClearTasks()
    {
        if (m_taskEngine != null)
        {
            m_taskEngine.ClearTasks();
        }
    }

    #endregion

    #region Skill Sector

    public void ApplySkill(CanPlacedUnit target, ushort sid)
    {
       // The skill info and script are looked up by ID and used without a null check, so sid must
       // name a configured skill.
       SkillInfoC info = SkillInfoC_Reader.getInstance().getInfo(sid);
       if (sid == this.unitAttribute.normalSkillId && this.IsHero)
       {
           JokerEventSender.SendHeroAttack(this.unitAttribute.UnitID);
       }
       SkillScript script = SkillLib.GetScriptInstanceByID(info.LibId.GetValue());

       // The cooldown is started before the cast, keyed by the skill info's own id.
       PutSkillCD(info.id.GetValue());
       // The script receives a fresh task pack from this unit's task engine, so its tasks run in
       // this unit's InternalTick.
       script.pack = GetSkillTaskPack();
       SkillContext context = new SkillContext();
       context.caster = this;
       context.IntvSkillLv = this.unitAttribute.SkillLevel;
       context.target = target;
       context.skillInfo = info;

       script.Cast(context);
       // The cast count is incremented only after Cast returns.
       this.GetSkillController().AddSkillCastCount(sid);
    }

    public float GetSkillCDRatio(ushort sid)
    {
        if (m_skillController != null)
        {
            // A unit without a skill controller reports 0 for both the cooldown ratio and the time
            // left.
            return m_skillController.GetCDRatio(sid);
        }
        return 0;
    }

    public float GetSkillCDLeftTime(ushort sid)
    {
        if (m_skillController != null)
        {
            return m_skillController.GetCDLeftTime(sid);
        }
        return 0;
    }

    #endregion

    #region Tick Sector

    protected virtual void InternalTick(float DeltaTime)
    {
        // Nothing ticks while there is no game controller; ticking needs the task engine and skill
        // and buff controllers from InitSkillInfo.
        if (GameAttack.gCtl != null)
        {
            m_taskEngine.Run(DeltaTime);

            // Seconds become whole milliseconds by truncation, so a 0.0167 second frame counts as
            // 16.
            m_unitStateCtrl.process((int)(DeltaTime * 1000));

            m_skillController.Tick(DeltaTime);
            //Buff需要算cd时间
            m_buffContorller.Tick(DeltaTime);

            // Dead units still run tasks, state timers, skills and buffs; only the health bar and
            // facing updates stop.
            bool IsDead = m_unitStateCtrl.hasState(UNIT_STATE.US_DEAD);
            if (!IsDead)
            {
                // Heroes and bosses skip the per-unit health bar tick.
                if (!IsHero && !IsBoss)
                {
                    m_performer.healthBarTick(DeltaTime);
                }
                if(!m_unitStateCtrl.hasState(UNIT_STATE.US_FORCEDMOVE)){
                    m_performer.updatePerformDir(DeltaTime);
                }
            }

            // AI updates only when the AI controller exists and is active, using the same
            // truncated milliseconds.
            if (m_AICtl != null && m_AICtl.getActive())
            {
                m_AICtl.Update((int)(DeltaTime * 1000));
            }     
        }
    }

    public void TickUnit(float DeltaTime)
    {
        InternalTick(DeltaTime);
    }

    #endregion

    #region Helper Sector

    public bool CanAtkByAtkType(CanPlacedUnit target)
    {
        if (target == null)
        {
            return false;
        }

        // Targets with DefenceType 8 can never be attacked through this check, and neither can
        // invincible ones.
        if (target.unitAttribute.DefenceType == 8)
        {
            return false;
        }

        if (target.getUnitStateCtrl().hasState(UNIT_STATE.US_INVINCIBLE))
        {
            return false;
        }

        Attack_Type_Enum atkType = this.unitAttribute.AttackType;
        Move_Type_Enum moveType = target.unitAttribute.MoveType;

        // Ground attacks hit land and static units, air attacks hit flying units, and
        // ground-and-air attacks hit every move type; any other combination returns false.
        if (atkType == Attack_Type_Enum.AttackType_Ground)
        {
            if (moveType == Move_Type_Enum.MoveType_Land || moveType == Move_Type_Enum.MoveType_Static)
            {
                return true;
            }
        }
        if (atkType == Attack_Type_Enum.AttackType_Air && moveType == Move_Type_Enum.MoveType_Fly)
        {
            return true;
        }

        if (atkType == Attack_Type_Enum.AttackType_GroundAndAir)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Uses the skill's terrain setting in place of the unit's attack type, and unlike the other
    /// overload it does not check DefenceType.
    /// </summary>
    public bool CanAtkByAtkType(CanPlacedUnit target, SkillInfoC SInfo)
    {
        bool ret = false;

        if (target != null && target.getUnitStateCtrl().hasState(UNIT_STATE.US_INVINCIBLE))
        {
            return false;
        }

        if (target != null)
        {
            // The skill's AtkType value is cast to Atk_Terrian_Enum: G hits land and static units,
            // A hits flying units, and AG hits all of them.
            Atk_Terrian_Enum Terrian = (Atk_Terrian_Enum)SInfo.AtkType.GetValue();
            Move_Type_Enum moveType = target.unitAttribute.MoveType;

            if (Terrian == Atk_Terrian_Enum.G)
            {
                if (moveType == Move_Type_Enum.MoveType_Land || moveType == Move_Type_Enum.MoveType_Static)
                {
                    return true;
                }
            }
            if (Terrian == Atk_Terrian_Enum.A && moveType == Move_Type_Enum.MoveType_Fly)
            {
                return true;
            }

            if (Terrian == Atk_Terrian_Enum.AG)
            {
                return true;
            }
        }
        // ret is never changed, so a null target or any unmatched combination gives false.
        return ret;
    }

    #endregion

    #region Efx Sector

    public void PlayDeathEfx()
    {
        // The death sound plays for every unit; only the explosion effect is filtered.
        PlayDeathAudio();

        // The explosion is limited to defence-side units that are not summons, the defence flag or
        // a gate, and whose DefenceType is not 8.
        bool isPlayDeathBoom = this.sideType == SideTypeEnum.SideType_Defence
            && unitAttribute.DefenceType != 8
            && !isSummonUnit
            && unitAttribute.unitsType != UnitsType_Enum.UnitsType_DefenceFlag
            && unitAttribute.unitsType != UnitsType_Enum.UnitsType_Gate;

        if (isPlayDeathBoom == true)
        {
            float startTime = 0.0f;

            Spawner spawner = new Spawner("Efx/Skill/Death_Boom_I");
            PerformHandler performhandler = new PerformHandler(spawner, m_performer.getGameObject());
            // The effect is placed at the performer's current position, and its destruction is
            // scheduled at startTime + 5.
            performhandler.Show(startTime, m_performer.getPosition(), Vector3.zero);

            performhandler.Destroy(startTime + 5, false);
            performhandler.Start();
        }
    }

    /// <summary>
    /// Do not use this method frequently!!!
    /// </summary>
    /// <returns></returns>
    public GameObject GetSocket(string Name)
    {
        GameObject ret = null;
        // Looks the socket up by name in the body handler each time it is called.
        ret = m_performer.getBodyHandler().GetGameObject(Name);
        if (ret == null)
        {
            // A missing socket throws instead of returning null, and the message gives the unit
            // name and the socket name to help find it.
            throw new UnassignedReferenceException("Socket's not existed : " +this.getName() + " -> " + Name);
        }
        return ret;
    }
    #endregion

    #region LDSP Sector

    private void LDSPEffect(CanPlacedUnit unit, byte key)
    {
        if (unit == null)
        {
            return;
        }

        // Units with DefenceType 8 get no leadship effect, and neither do units without a
        // GameObject.
        if (unit.unitAttribute.DefenceType != 8)
        {
            GameObject gameObject = unit.getPerformer().getGameObject();
            if (gameObject == null)
            {
                return;
            }

            // The effect is placed 0.5 above the model's idle height, relative to the unit's
            // GameObject.
            float height = unit.ModelIdelHeight + 0.5f;

            // A key above 10 picks LeadShip_03, shown at once and destroyed at 2.5; a key from 1
            // to 10 picks LeadShip_04, shown at 0.5 and destroyed at 3.0; 0 shows nothing.
            if (key > 10)
            {
                Spawner sp = new Spawner("Efx/Skill/LeadShip_03");
                PerformHandler ph = new PerformHandler(sp, gameObject);
                ph.Show(0, gameObject, new Vector3(0, height, 0));
                ph.Destroy(2.5f, false);
                ph.Start();
            }
            else if (key > 0)
            {
                Spawner sp = new Spawner("Efx/Skill/LeadShip_04");
                PerformHandler ph = new PerformHandler(sp, gameObject);
                ph.Show(0.5f, gameObject, new Vector3(0, height, 0));
                ph.Destroy(3.0f, false);
                ph.Start();
            }
        }
    }

    private void GainHeroLDSPAddition(ActorHero hero)
    {
        float atkAddition = hero.getLdspAddition(this.unitAttribute.unitsType, inch.dramevo.LDSP_ENHANCE_TYPE.LET_ATK);
        // Both bonuses are registered under the hero's UnitID, so RemoveHeroLDSPAddition can drop
        // them with one key.
        string keyHeroId = hero.unitAttribute.UnitID.ToString();

        AttrEnhance(keyHeroId, AttrEnhanceType.PhysicAtkRatio, atkAddition);

        float hpAddition = hero.getLdspAddition(this.unitAttribute.unitsType, inch.dramevo.LDSP_ENHANCE_TYPE.LET_HP);
        AttrEnhance(keyHeroId, AttrEnhanceType.FullHealthRatio, hpAddition);

        // An attack bonus adds 11 and an HP bonus adds 1, giving 0, 1, 11 or 12; any attack bonus
        // pushes the key above 10 and selects LeadShip_03, while an HP-only bonus gives 1 and
        // LeadShip_04.
        byte effectSelector = 0;
        if (!GameHelper.IsFloatEqual (atkAddition,0.0f))
        {
            effectSelector += 11;
        }

        if (!GameHelper.IsFloatEqual (hpAddition,0.0f))
        {
            effectSelector++;
        }

        if (effectSelector > 0)
        {
            LDSPEffect(this, effectSelector);
        }
    }

    /// <summary>
    /// Undoes GainHeroLDSPAddition by removing every enhancement stored under the hero's UnitID.
    /// </summary>
    private void RemoveHeroLDSPAddition(ActorHero hero)
    {
        string keyHeroId = hero.unitAttribute.UnitID.ToString();
        this.RemoveAttrEnhance(keyHeroId);
    }
    #endregion

    #region Buff Sector

    public void AddBuffEfx(ushort key, Spawner sp)
    {
        // Every buff wrapper below does nothing, or returns a default value, when InitSkillInfo
        // has not created the buff controller.
        if (m_buffContorller != null)
        {
            m_buffContorller.AddBuffEfx(key, sp);
        }
    }

    public void RemoveBuffEfx(ushort key)
    {
        if (m_buffContorller != null)
        {
            m_buffContorller.RemoveBuffEfx(key);
        }
    }
    
    public void ClearBuffEfx()
    {
        if (m_buffContorller != null)
        {
            m_buffContorller.ClearBuffEfx();
        }
    }

    public void ClearBuff()
    {
        // Clears both the buff states and their visual effects, whereas ClearBuffEfx removes only
        // the effects.
        if (m_buffContorller != null)
        {
            m_buffContorller.ClearBuff();
            m_buffContorller.ClearBuffEfx();
        }
    }

    public void TryAddBuff(CanPlacedUnit caster, BuffInfoC info, byte Lv)
    {
        if (m_buffContorller != null)
        { 
             m_buffContorller.TryAddBuff(caster, info, Lv);
        }
    }

    public List<ushort> RemoveBuffByType(EffectRule_Type_Enum type)
    {
        if (m_buffContorller != null)
        {
            return m_buffContorller.RemoveBuffByType(type);
        }
        // Returns null, not an empty list, when there is no buff controller, so callers must check
        // for null.
        return null;
    }

    public bool RemoveBuffById(ushort BuffID)
    {
        if (m_buffContorller != null)
        {
            return m_buffContorller.RemoveBuffById(BuffID);
        }
        return false;
    }

    public bool HasBuffType(EffectRule_Type_Enum type)
    {
        if (m_buffContorller != null)
        {
            return m_buffContorller.HasBuffType(type);
        }

        return false;
    }
    public BuffStatus HasBuff(ushort BuffID)
    {
        if (m_buffContorller != null)
        {
            return m_buffContorller.HasBuff(BuffID);
        }
        // InValidStatus means there is no buff controller, which callers can tell apart from a
        // real buff status.
        return BuffStatus.InValidStatus;
    }
    #endregion

    #region skill cast info
    public void AddSkillCastCount(ushort skillId)
    {
        if (m_skillController != null)
        { 
             m_skillController.AddSkillCastCount(skillId);
        }
    }

    public ushort GetSkillCastCount(ushort skillId)
    {
        if (m_skillController != null)
        {
            return m_skillController.GetSkillCastCount(skillId);
        }
        return 0;
    }
    #endregion

    #region buff cast info
    public void AddBuffCastCount(ushort buffId)
    {
        if (m_buffContorller != null)
        {
            m_buffContorller.AddBuffCastCount(buffId);
        }
    }

    public ushort GetBuffCastCount(ushort buffId)
    {
        if (m_buffContorller != null)
        {
            return m_buffContorller.GetBuffCastCount(buffId);
        }
        return 0;
    }
    #endregion

    #region skill CD
    public void PutSkillCD(ushort skillId)
    { 
         if (m_skillController != null)
         {
             m_skillController.PutSkillCD(skillId);
         }
    }

    public void SetSkillCD(ushort skillId,float val)
    {
        if (m_skillController == null)
        {
            return;
        }

        m_skillController.SetSkillCD(skillId,val);
    }

    public bool ChangeSkillCD(ushort skillId, float delta)
    { 
        // When the change succeeds for a hero, the same delta is passed to the game controller for
        // that hero's UnitID.
        if ( m_skillController.ChangeSkillCD(skillId, delta ) == true )
        {
            if (this.IsHero)
            {
                GameAttack.gCtl.ChangeHeroSkillCD(this.unitAttribute.UnitID, delta);
            }

            return true;
        }
        //不成功，说明技能cd已经小于等于0

        return false;
    }

    public bool IsSkillReady(ushort skillId)
    {
        if( m_skillController != null)
        {
            return m_skillController.IsSkillReady(skillId);
        }

        return false;
    }


    public inch.dramevo.SkillInfoC GetInitPreferredSkill(CanPlacedUnit target)
    {
        if( m_skillController != null)
        { 
             return m_skillController.GetInitPreferredSkill(target);
        }
        return null;
    }

    public bool HasPsvSkillType(EffectRule_Type_Enum type)
    {
        if (m_skillController != null)
        {
            return m_skillController.HasPsvEffectType(type);
        }

        return false;
    }


    #endregion

    public SkillTaskPack GetSkillTaskPack()
    {
        // Each call creates a new pack from the task engine; ApplySkill hands one to every skill
        // script it casts.
        return this.m_taskEngine.CreateTaskPack();
    }

    #region OnDying - Management sector
    protected virtual void OnDying()
    {
        // The health bar is hidden first so it stays hidden during the death animation and
        // effects.
        m_performer.setHealthBar(false);

        // 此逻辑应该单独实现，一般的逻辑不需要做这件事情
        this.ClearBuff();
        this.TryInterrupt();

        // These handlers are attached only by non-hero, non-boss units in EnterWorld; removing a
        // handler that was never attached has no effect on a C# event.
        ActorHero.HeroGetIn -= HeroGetIn;
        ActorHero.HeroGetOut -= HeroGetOut;

        // Marks the unit as dying; it is still in the world at this point.
        healthState = HealthStateEnum.HealthState_Deading;


        /// play the animation
        AnimController ac = this.getPerformer().getAnimController();
        // Units without an animation controller skip the death animation but still get the effects
        // and AI messages.
        if (ac != null)
        {
            ac.PlayDeath();
        }

        PlayDeathEfx();

        // The unit's own AI is told first, then the UnitDead event is broadcast with this unit as
        // the current unit.
        this.GetAICtrl().getBehaviourControl().onMessage(AI.EventType.SelfDead, null);

        // 此递归调用，与事件驱动对照，可谓恶手
        AIContext context = new AIContext();

        context.currentUnit = this;
        BehaviourControl.broadcast(AI.EventType.UnitDead, context);
    }

    public virtual void EnterWorld()
    {
        // Nothing happens outside a running game controller, not even the Enter skill timing.
        if (GameAttack.gCtl == null)
        {
            return;
        }

        // enter world
        if (!this.IsHero && !this.IsBoss)
        {
            // Ordinary units listen for heroes arriving or leaving so that their leadship bonuses
            // follow the heroes on their side.
            ActorHero.HeroGetIn += HeroGetIn;
            ActorHero.HeroGetOut += HeroGetOut;

            if (GameAttack.gCtl.GetHeroList().Length > 0)
            {
                // Heroes already in play when this unit enters give their bonuses at once, but
                // only to units on the same side.
                foreach (ActorHero hero in GameAttack.gCtl.GetHeroList())
                {
                    if (this.sideType == hero.sideType)
                    {
                        GainHeroLDSPAddition(hero);
                    }
                }
            }

            if (!this.isTrap())
            {
                UnitEnterEfx.Perform(this);
            }
        }

        // Every unit that gets here, heroes and bosses included, fires its Enter skill timing;
        // this needs the skill controller from InitSkillInfo.
        m_skillController.ActOnTiming(Act_Timing_Enum.Enter, null);
    }

    public bool isTrap()
    {
        return UnitBaseInfo_Reader.getInstance().testIsTrap(this.unitAttribute.unitsType);
    }

    public virtual void EnterWorldEnd()
    {
        // HP is set to FullHp, which includes any enhancements added while entering, such as
        // leadship HP bonuses.
        this.unitAttribute.HP = FullHp;
    }

    private void HeroGetIn(ActorHero hero)
    {
        // Heroes from the other side are ignored by both handlers.
        if (this.sideType == hero.sideType)
        {
            GainHeroLDSPAddition(hero);
        }
    }

    private void HeroGetOut(ActorHero hero)
    {
        if (this.sideType == hero.sideType)
        {
            RemoveHeroLDSPAddition(hero);
        }
    }

    #endregion

    #region AudioPlayer
    protected AudioPlayer getPlayer()
    {
        // The first player that is not playing is reset and reused, so earlier players in the list
        // are picked first.
        for (LinkedListNode<AudioPlayer> node = players.First; node != null; node = node.Next)
        {
            AudioPlayer p = node.Value;
            if (!p.IsPlaying())
            {
                p.Reset();
                return p;
            }
        }

        // When every player is busy, a new one is created on the unit's GameObject and kept; the
        // list only grows in this class.
        AudioPlayer newPlayer = AudioManager.GetSEPlayer(m_performer.getGameObject());
        players.AddLast(newPlayer);
        return newPlayer;
    }

    protected void InitAudioPlayerList()
    {
        // Creates the list with preDefinePlayers players up front; getPlayer relies on the list
        // not being null.
        players = new LinkedList<AudioPlayer>();
        for (int i = 0; i < preDefinePlayers; i++)
        {
            AudioPlayer p = AudioManager.GetSEPlayer(m_performer.getGameObject());
            players.AddLast(p);
        }
    }

    public void MakeNoise(string audioname, float volume, bool loop = false)
    {

        // The clip plays with no start delay, and looping is off unless asked for.
        AudioPlayer p = this.getPlayer();
        p.SetAudioClip(audioname,ResourceLoader.ResType.wavAudio);
        p.Play(0f, volume, loop);
    }
    public void MakeNoise(string audioname, float volume, float fadeIn, float fadeOut, bool loop = false)
    {
        AudioPlayer p = getPlayer();
        p.SetAudioClip(audioname, ResourceLoader.ResType.wavAudio);
        p.Play(0f, volume, fadeIn, fadeOut, loop);
    }

    public enum SoundFxType
    { 
        Birth = 0,
        Pick = 1,
        Death = 2,
    }

    public void PlayDeathAudio()
    {
        string deathAudioName = GetSoundFx(SoundFxType.Death);
        MakeNoise(deathAudioName, 1f, false);
    }

    public void PlayReadyAudio()
    {
        string readyAudioName = GetSoundFx(SoundFxType.Birth);
        MakeNoise(readyAudioName, 1f, false);
    }

    public string GetSoundFx(SoundFxType type)
    {
        // Returns null when the unit has no sound entry or the chosen sound ID has no info; an
        // unmatched type leaves the ID at 0.
        UnitSFxC info = UnitSFxC_Reader.getInstance().getInfo(unitAttribute.UnitID);
        ushort soundId = 0;

        if (info == null)
        {
            return null;
        }

        switch (type)
        { 
            case SoundFxType.Death: soundId = info.DeathSFX.GetValue(); break;
            case SoundFxType.Pick: soundId = info.PickSFX.GetValue(); break;
            case SoundFxType.Birth: soundId = info.BirthSFX.GetValue(); break;
            default: break;
        }

        SoundInfoC info2 = SoundInfoC_Reader.getInstance().getInfo(soundId);
        if (info2 == null)
        {
            return null;
        }

        string ret = info2.Path.GetValue();

        return ret;
    }

    public void PlaySkillSound(string skillName, float volume)
    {
        MakeNoise(skillName, volume, false);
    }
    #endregion


    #region new feature, icanplaceedunit alike heaped.
    private int m_heapKey;

    public void setHeapKey(int value)
    {
        m_heapKey = value;
    }

    public int getHeapKey()
    {
        return m_heapKey;
    }

    public int CompareHeapKey(CanPlacedUnit other)
    {
        // Returns +1 only when this key is strictly greater; equal keys give -1, the same as a
        // smaller key.
        return m_heapKey > other.m_heapKey ? +1 : -1;
    }
    #endregion

    #region UnitStateController
    /// <summary>
    /// Created in InitUnit, together with the AI controller below.
    /// </summary>
    protected UnitStateController m_unitStateCtrl;
    protected AIControl m_AICtl;

    /// <summary>
    /// Set as the state controller's enter callback in InitUnit.
    /// </summary>
    public void OnEnterState(UNIT_STATE state)
    {
        switch (state)
        { 
            case UNIT_STATE.US_STUN:
                {
                    AI.AIControl aiControl = GetAICtrl();
                    // Stun replaces the current AI action with StunAction straight away.
                    aiControl.getActionControl().forceSetAction(StunAction.getInstance());
                    break;
                }
            case UNIT_STATE.US_DEAD:
                {
                    // Entering US_DEAD is what runs OnDying, whether the state comes from
                    // OnHpChange or Suicide.
                    this.OnDying();
                    break;
                }
            default:
                break;
        }
    }

    public void OnExitState(UNIT_STATE state)
    { 
        
    }
    #endregion

    #region Confraternity - Contribute

    private inch.dramevo.ConfraternityContributeArmyItem mAllyArmyItem;
    private bool isConfraternityContributed = false;

    public void SetContributeInfo(inch.dramevo.ConfraternityContributeArmyItem item)
    {
        // Until this is called, IsFromConfraternity is false and mAllyArmyItem is null.
        this.isConfraternityContributed = true;
        this.mAllyArmyItem = item;
    }

    public byte AllyIndex
    {
        get
        {
            // Reads the stored item, so it is only meaningful after SetContributeInfo.
            return mAllyArmyItem.index.GetValue();
        }
    }

    public bool IsFromConfraternity
    {
        get
        { 
             return this.isConfraternityContributed;
        }
    }
    #endregion
}
