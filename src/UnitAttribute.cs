/*
 * Holds one battle unit's runtime stats and fills them from config tables. InitAttri reads the
 * unit's base row and then branches: heroes copy stats from a server hero record picked by side,
 * game state and replay mode, while ordinary units take them from the level row of their exclusive
 * table. After that it adds alliance-tech bonuses, reads the AI script and derives the attack
 * range from the skills. The order matters, because CalculateAllianceTechAddition needs UnitID and
 * the base stats already set, and CalculateAttackRange needs the skill IDs. The damage and healing
 * methods keep HP at or below fullHP.
 */
using System.Collections.Generic;

using UnityEngine;
using inch.dramevo;

public class UnitAttribute
{

    public UnitAttribute()
    { }


    /// <summary>
    /// Reads and writes the private unitIndex field.
    /// </summary>
    public ushort UnitID { 
        get { 
            return unitIndex;
        }
        set {
            unitIndex = value;
        }
    }

    /// <summary>
    /// Returns false for skill ID 0 or when the table has no row for it, leaving both ref values as
    /// they were.
    /// </summary>
    private bool GetSkillRange(ushort SkillId, ref float MinRange, ref float MaxRange)
    {
        if (SkillId != 0)
        {
            SkillInfoC_Reader SkillInfoReader = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance();
            SkillInfoC _nSkillInfo = SkillInfoReader.getInfo(SkillId);
            if (_nSkillInfo != null)
            {
                MaxRange = _nSkillInfo.MaxRange.GetValue();
                MinRange = _nSkillInfo.MinRange.GetValue();
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Starts from the normal skill's range and widens it over the initiative skills, taking the
    /// smallest minimum and the largest maximum. Example: normal 1–5 and initiative 2–8 give 1–8.
    /// If the normal skill gives no range, both fields keep their current values (0 on a new
    /// object), so the minimum cannot rise above that.
    /// </summary>
    public void CalculateAttackRange()
    {
        float _maxRange = 0;
        float _minRange = 0;

        if (GetSkillRange(normalSkillId, ref _minRange, ref _maxRange))
        {
            this.MinRadAE = _minRange;
            this.MaxRadAE = _maxRange;
        }
        for (int i = 0; i < this.InitiativeSkillIDList.Count; i++)
        {
            ushort SkillId = this.InitiativeSkillIDList[i];
            if (GetSkillRange(SkillId, ref _minRange, ref _maxRange))
            {
                if (this.MinRadAE > _minRange)
                {
                    this.MinRadAE = _minRange;
                }
                if (this.MaxRadAE < _maxRange)
                {
                    this.MaxRadAE = _maxRange;
                }
            }
        }
    }

	/// <summary>
	/// UnitID is assigned first because the defender-hero lookup and the alliance-tech group check
	/// both compare against it. The skill lists are appended to and never cleared.
	/// </summary>
	public void InitAttri(ushort unitIndex, byte UnitLv, SideTypeEnum sideType, CanPlacedUnit unit)
	{
        this.UnitID = unitIndex;
		//读拓展表
        UnitBaseInfo_Reader unitReader = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance();
        UnitBaseInfo _unitInfo = unitReader.getInfo(unitIndex);

        this.Population = _unitInfo.population.GetValue();
        this.UnitVolume = _unitInfo.unitVolume.GetValue();

        this.classType = (ClassType_Enum)_unitInfo.classType.GetValue();
        this.DefenceType = _unitInfo.defenceType.GetValue();

        this.UnitLevel = UnitLv;
        this.PRIType = _unitInfo.priority.GetValue();
        this.AttackType = (Attack_Type_Enum)_unitInfo.attackType.GetValue();
        this.MoveType = (Move_Type_Enum)_unitInfo.moveType.GetValue();
        this.GridLayerType = (GLayerType_Enum)_unitInfo.layer.GetValue();

        // Attackers get a fixed MaxRadLE of 36. Defenders take theirs from the hero or unit table
        // further down.
        if ( sideType == SideTypeEnum.SideType_Attack)
        {
            this.MaxRadLE = 36f;
        }

        // Zero means no skill, so normalSkillId keeps its prior value and nothing is added to the
        // list.
        if (_unitInfo.normalSkillId.GetValue() > 0)
        { 
            this.normalSkillId = _unitInfo.normalSkillId.GetValue();
        }
        if (_unitInfo.InitiativeSkillId.GetValue() > 0)
        {
            InitiativeSkillIDList.Add(_unitInfo.InitiativeSkillId.GetValue());
        }
        // Hero  or  Unit
        this.unitsType = (UnitsType_Enum)_unitInfo.unitType.GetValue();
        if ((this.unitsType == UnitsType_Enum.UnitsType_Hero))
        {
            //Hero
            HeroExclusiveInfo_Reader HeroExInfoReader = DataReaderClassEx<HeroExclusiveInfo, HeroExclusiveInfo_Reader>.getInstance();
            HeroExclusiveInfo _heroExinfo = HeroExInfoReader.getInfo(unitIndex);

            HeroAttributeInfo_Reader heroAttrReader = DataReaderClassEx<HeroAttributeInfo, HeroAttributeInfo_Reader>.getInstance();
            HeroAttributeInfo _heroInfo = heroAttrReader.getInfo(unitIndex);


            HeroAttributeLvInfo _heroLvInfo = _heroInfo.lvInfos.Find(s => s.level.GetValue() == UnitLv);

            this.MinRadLE = _heroExinfo.minRadLE.GetValue();
            if (sideType == SideTypeEnum.SideType_Defence)
            {
                this.MaxRadLE = _heroExinfo.maxRadLE.GetValue();
            }
            // The table stores move speed in tenths, so 35 becomes 3.5.
            this.MoveSpeed = _heroExinfo.moveSpeed.GetValue() / 10.0f;
            HeroAllInfo _heroAllInfo = null;
            UserInfoManager UserMgr = GameManager.UserInfoMgr;
            // Picks the hero record. On the attack side, a live attack uses the player's own
            // heroes, a replay uses the replay attacker data, and arena defence also uses the
            // player's own heroes. On the defence side, attack mode uses the defender list and
            // defence mode uses the player's own heroes. Other side/state pairs leave _heroAllInfo
            // null, yet the lines after the switch read from it.
            switch (sideType)
            {
                case SideTypeEnum.SideType_Attack:
                    {
                        if (GameManager.GameState == GameStateEnum.GameState_GameAttack)
                        {
                            if (!GameAttack.isReplayMode)
                            {
                                UserMgr.getHeroAllInfoByUnitIndex(unitIndex, out _heroAllInfo, false);
                            }
                            else
                            {
                                _heroAllInfo = UserMgr.GetReplayAttackerHeroAllInfo(unitIndex);
                            }
                        } else if ( GameManager.GameState == GameStateEnum.GameState_GameDefence && 
                            GameDefence.DefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_ARENA )
                        {
                            UserMgr.getHeroAllInfoByUnitIndex(unitIndex, out _heroAllInfo, false);
                        }
                    }
                    break;
                case SideTypeEnum.SideType_Defence:
                    {
                        switch (GameManager.GameState)
                        {
                            // Matches on UnitID, which was set at the top of InitAttri.
                            case GameStateEnum.GameState_GameAttack:
                                {
                                    //只有守方武将有额外添加的情况，在onGameStart()时候。
                                    _heroAllInfo = UserMgr.DefenceHeroListWithAdditionInfo.Find(s => s.baseInfoC.id.GetValue() == UnitID);
                                }
                                break;
                            case GameStateEnum.GameState_GameDefence:
                                {
                                    //防守模式下，我方为防守方
                                    UserMgr.getHeroAllInfoByUnitIndex(unitIndex, out _heroAllInfo, false);
                                }
                                break;
                        }
                    }
                    break;
            }
            this.SkillLevel = _heroAllInfo.serverHeroInfo.activeSkillLevel.GetValue();
            BattleAttribute _attr = _heroAllInfo.serverHeroInfo.battleAttribute;
            this.ValueOfAttack = _attr.attack.GetValue();
            this.ValueOfMagicAttack = _attr.mattack.GetValue();
            this.ValueOfDefense = _attr.defence.GetValue();
            this.ValueOfMagicDefense = _attr.mdefence.GetValue();
            this.StunTendency = _attr.stun.GetValue();
            this.StunResist = _attr.antiStun.GetValue();
            this.fullHP = _attr.maxHP.GetValue();
            // Every unit starts a battle at full HP.
            this.HP = this.fullHP;

            // The unit must be an ActorHero here. Otherwise the as-cast yields null and the
            // assignment below cannot proceed.
            ActorHero actorHeroUnit = unit as ActorHero;
            actorHeroUnit.heroAllInfo = _heroAllInfo;

            this.ModelID = _heroExinfo.model.GetValue();
        }
        else
        {
            //Unit
            UnitExclusiveInfo_Reader ExinfoReader = DataReaderClassEx<UnitExclusiveInfo, UnitExclusiveInfo_Reader>.getInstance();
            UnitExclusiveInfo _Exinfo = ExinfoReader.getInfo(unitIndex);


            // The level row is found by its id matching UnitLv.
            UnitBaseLvInfo _lv = _Exinfo.lvInfos.Find(s => s.id.GetValue() == UnitLv);

            this.MinRadLE = _lv.minRadLE.GetValue();
            if (sideType == SideTypeEnum.SideType_Defence)
            {
                this.MaxRadLE = _lv.maxRadLE.GetValue();
            }
			
			this.MoveSpeed = _lv.moveSpeed.GetValue() / 10.0f;
            this.ValueOfAttack = _lv.attack.GetValue();
            this.ValueOfMagicAttack = _lv.mattack.GetValue();
            this.ValueOfDefense = _lv.defense.GetValue();
            this.ValueOfMagicDefense = _lv.mdefense.GetValue();
            this.StunTendency = _lv.stun.GetValue();
            this.StunResist = _lv.antiStun.GetValue();
            this.fullHP = _lv.hp.GetValue();
            this.HP = this.fullHP;

            // In tutorials this step is skipped, so SkillLevel stays at its default until the
            // override further down.
            if (GameAttack.battleType != BattleType.Tutorial)
            {
                this.SkillLevel = GameManager.UserInfoMgr.GetUnitSkillLevel(unitIndex);
            }

            // Expands the passive-skill group into its individual skill IDs and appends each to
            // PassiveSkillIDList.
            if (_unitInfo.PassiveSkillId.GetValue() > 0)
            {
                UnitPassiveSkillInfoC_Reader UPassiveReader = DataReaderClassEx<UnitPassiveSkillInfoC, UnitPassiveSkillInfoC_Reader>.getInstance();
                UnitPassiveSkillInfoC _UPassiveInfo = UPassiveReader.getInfo(_unitInfo.PassiveSkillId.GetValue());
                _UPassiveInfo.SkillList.ForEach(ele => {
                    this.PassiveSkillIDList.Add(ele.SkillID.GetValue());
                });
            }

            this.ModelID = _lv.model.GetValue();
        }

        //联盟科技加成
        CalculateAllianceTechAddition(sideType);

        //AI读表
        this.AIScript = _unitInfo.AIScript.GetValue();

        //计算攻击距离
        CalculateAttackRange();

        // Runs last so that, for defenders in Instance or Tutorial battles during attack mode,
        // SkillLevel equals the unit level and overrides any earlier value.
        if (GameManager.GameState == GameStateEnum.GameState_GameAttack &&
            sideType == SideTypeEnum.SideType_Defence) 
        {
            if (GameAttack.battleType == BattleType.Instance || GameAttack.battleType == BattleType.Tutorial )
            {
                this.SkillLevel = UnitLv;
            }
        }
	}

    /// <summary>
    /// Chooses the alliance tech list by side and replay mode. It returns early when there is no
    /// list, and also for Instance-battle defenders. For each tech whose unit group includes this
    /// UnitID, it adds that level's attribute to attack, HP or defence.
    /// </summary>
    private void CalculateAllianceTechAddition(SideTypeEnum side)
    {
        UserInfoManager UInfo = GameManager.UserInfoMgr;
        List<CharacterScience> _tech_list = null;
        if (side == SideTypeEnum.SideType_Attack)
        {
            if (!GameAttack.isReplayMode)
            {
                _tech_list = UInfo.GetUserAllianceInfo().TechList;
            }
            else
            {
                _tech_list = UInfo.GetReplayData().attackerConTecLevel;
            }
        }
        else if (side == SideTypeEnum.SideType_Defence)
        {
            // Defender replay mode is also read from GameAttack.isReplayMode.
            if (!GameAttack.isReplayMode )
            {
                _tech_list = UInfo.DefAllianceTechList;
            }
            else
            {
                _tech_list = UInfo.GetReplayData().defenderConTecLevel;
            }
        }

        if (_tech_list == null)
            return;
        if (GameAttack.battleType == BattleType.Instance && side == SideTypeEnum.SideType_Defence)
        {
            return;
        }
        AllianceScienceBuildInfoC_Reader ScienceReader = DataReaderClassEx<AllianceScienceBuildInfoC, AllianceScienceBuildInfoC_Reader>.getInstance();
        LdspGroupInfo_Reader LdspReader = DataReaderClassEx<LdspGroupInfo, LdspGroupInfo_Reader>.getInstance();
        foreach (CharacterScience CS in _tech_list)
        {
            byte science_type = CS.type.GetValue();
            byte science_level = CS.level.GetValue();

            AllianceScienceBuildInfoC _ScienceInfo = ScienceReader.getInfo(science_type);
            LdspGroupInfo _LdspInfo = LdspReader.getInfo(_ScienceInfo.enhanceRule.GetValue());
            // Techs whose unit group does not list this unit are skipped.
            if (_LdspInfo.UnitIDGroup.FindIndex(val => val.GetValue() == UnitID) == -1)
            {
                continue;
            }

            // Tech level 1 maps to lvInfo[0].
            uint _attr = _ScienceInfo.lvInfo[science_level - 1].attribute.GetValue();

            // Enhance types other than attack, HP and defence are ignored.
            switch ((LDSP_ENHANCE_TYPE)_ScienceInfo.enhanceType.GetValue())
            {
                case LDSP_ENHANCE_TYPE.LET_ATK:
                    // Example: attack 200 plus 15 gives 215. The ushort cast cuts the sum to 16
                    // bits before storing, so totals above 65535 wrap.
                    this.ValueOfAttack = (ushort)(this.ValueOfAttack + _attr);
                    break;
                case LDSP_ENHANCE_TYPE.LET_HP:
                    // The maximum and current HP rise by the same amount.
                    this.fullHP += _attr;
                    this.HP += _attr;
                    break;
                case LDSP_ENHANCE_TYPE.LET_DEF:
                    this.ValueOfDefense = (ushort)(this.ValueOfDefense + _attr);
                    break;
            }
        }
    }

    /// <summary>
    /// Restores HP to the current fullHP, including any tech bonus.
    /// </summary>
    public void Reset()
    {
        this.HP = this.fullHP;
    }

    public void GainHP(float val)
    {
        // Healing is capped at fullHP: with fullHP 100, HP 90 and a gain of 20, HP becomes 100.
        // There is no lower bound here.
        this.HP = LEMath.Min(this.fullHP, this.HP + val);
    }

	/// <summary>
	/// The result is clamped to the range 0 to fullHP. For example, HP 30 with damage 50 gives −20,
	/// which becomes 0. A negative dmg heals, up to fullHP.
	/// </summary>
	public void Apply_Damage(float dmg)
	{
		this.HP = this.HP - dmg;
        this.HP = LEMath.Clamp(this.HP, 0, this.fullHP);
        
	}

    private ushort unitIndex = 0;
    public byte Population = 1;
    public byte UnitVolume = 1;
    public ClassType_Enum classType;
    public byte DefenceType;
    public byte UnitLevel;
    public byte SkillLevel;


    public byte PRIType;
    public Attack_Type_Enum AttackType;
    public Move_Type_Enum MoveType;
    public GLayerType_Enum GridLayerType;
    /// <summary>
    /// This default is replaced by the table value in InitAttri.
    /// </summary>
    public float MinRadLE = 5.0f;
    /// <summary>
    /// Set to 36 for attackers; defenders read it from the hero or unit table.
    /// </summary>
    public float MaxRadLE;
    public float MoveSpeed = 1f;
    public byte RadiusOfBody;
    public uint ValueOfAttack = 1;
    public uint ValueOfMagicAttack;
    public uint ValueOfDefense;
    public uint ValueOfMagicDefense;
    public uint StunTendency;
    public uint StunResist;
    public float HP;
    /// <summary>
    /// The default of 100 applies until InitAttri copies the table or server value.
    /// </summary>
    public float fullHP = 100;
    public ushort normalSkillId;
    public List<ushort> InitiativeSkillIDList = new List<ushort>();
    public List<ushort> PassiveSkillIDList = new List<ushort>();
    public int ModelID;
    public UnitsType_Enum unitsType;
    public string AIScript;
    /// <summary>
    /// MinRadAE and MaxRadAE are written only by CalculateAttackRange, from skill ranges.
    /// </summary>
    public float MinRadAE;
    public float MaxRadAE;

    public PRIBaseInfo UnitPriBaseInfo;
};
