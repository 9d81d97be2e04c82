/*
 * Runs a hero unit on top of the shared actor behaviour. It keeps the hero's server record, and
 * from it builds a gift list and a leadership bonus table. Each tick it drives the attack-side
 * skill cooldown UI, and it checks and casts the hero's first initiative skill. A tap flows from
 * Pick (hit test) to ApplyHeroSkill (range, stun and placement checks) to ApplyHeroInitSkill,
 * which posts a HeroCastSkill message to the hero's behaviour control. CastHeroSkill takes a grid
 * position, runs the skill script, starts the cooldown and counts the cast. heroAllInfo must be
 * assigned before EnterWorld or any gift, skill-level or leadership call, because those read it
 * without checks.
 */
using UnityEngine;
using System.Collections.Generic;
using AI;
using inch.dramevo;
using ObraDor;

public class ActorHero : ActorBase
{
    /// <summary>
    /// Handler signatures for the static enter and leave events; each subscriber receives the hero
    /// that entered or left the field.
    /// </summary>
    public delegate void HeroGetInHandler(ActorHero hero);
    public delegate void HeroGetOutHandler(ActorHero hero);

    /// <summary>
    /// Static, so one subscriber list is shared by every hero and persists across battles until
    /// ResetEvent runs.
    /// </summary>
    public static event HeroGetInHandler HeroGetIn;
    public static event HeroGetOutHandler HeroGetOut;

    /// <summary>
    /// Clears both static events together; because they are static, the delegates they hold would
    /// otherwise keep calling, and keep referencing, handlers from an earlier scene.
    /// </summary>
    public static void ResetEvent()
    {
        HeroGetIn = null;
        HeroGetOut = null;
    }


    // 英雄从服务器获取的完整信息
    public HeroAllInfo heroAllInfo;


    // 天资卡列表
    private List<GiftAttribute> mGiftAttrList;

    // 获取英雄的天资列表，若未初始化，则自动初始化
    public List<GiftAttribute> GetGiftAttrList()
    {
        // Lazy path: the first call builds the list from heroAllInfo and later calls return the
        // cached list; EnterWorld also rebuilds it unconditionally.
        if (mGiftAttrList == null)
        {
            SetHeroServerInfo();
        }

        return mGiftAttrList;
    }


    // 英雄的主动技能等级
    public byte GetIntvSkillLv()
    {
        // Reads straight from the server record, not from unitAttribute.SkillLevel, which
        // CastHeroSkill puts into the skill context instead.
        return heroAllInfo.serverHeroInfo.activeSkillLevel.GetValue();
    }


    // 初始化英雄从服务器获取的信息
    public void SetHeroServerInfo()
    {

        // A fresh list is allocated on every call, so calling again replaces the gifts rather than
        // appending; an empty giftVec gives an empty, non-null list, so GetGiftAttrList will not
        // rebuild it.
        mGiftAttrList = new List<GiftAttribute>();

        foreach (inch.dramevo.GiftAttr att in heroAllInfo.serverHeroInfo.giftVec)
        {
            // One GiftAttribute per server entry, carrying its ID and level; repeated IDs are kept
            // as separate entries.
            GiftAttribute newGift = new GiftAttribute(att.GiftID.GetValue(), att.GiftLevel.GetValue());
            mGiftAttrList.Add(newGift);
        }
    }

    /// <summary>
    /// Hit-tests a touch ray against an axis-aligned cube around the hero and, on a hit, writes the
    /// ray distance into distance.
    /// </summary>
    public bool Pick(Ray fingerDir, ref float distance)
    {
        Vector3 basePos = Vector3.zero;
        // The cube edge equals UnitVolume and its centre is raised by half an edge, so its bottom
        // face sits at the hero's position; for UnitVolume 2 the box spans y from the position up
        // to position plus 2.
        float HalfVolume = unitAttribute.UnitVolume / 2;
        float BoxVolume = HalfVolume * 2;

        basePos.y = HalfVolume;

        Vector3 center = getPerformer().getPosition() + basePos;
        Vector3 size = new Vector3(BoxVolume, BoxVolume, BoxVolume);
        // Rebuilt on every call, so the box follows the hero's current position instead of the one
        // from the last tap.
        TouchBox = new Bounds(center, size);

        return TouchBox.IntersectRay(fingerDir, out distance);

    }
    /// <summary>
    /// Box built by the most recent Pick; it is only read inside Pick.
    /// </summary>
    private Bounds TouchBox;

    /// <summary>
    /// Marks that the ready effects were already shown for the current ready period, so they fire
    /// once per cooldown cycle; it is reset on every tick the skill is still cooling.
    /// </summary>
    private bool flagEfxShown = false;

    public override void InitUnit(ushort unitIndex, byte level, GameObject actor, bool isSummon)
    {
        base.InitUnit(unitIndex, level, actor, isSummon);
    }

    /// <summary>
    /// Besides the base bar, forwards current and full HP to the battle UI, but only for
    /// attack-side heroes while an attack controller exists.
    /// </summary>
    public override void ShowHPbar()
    {
        base.ShowHPbar();

        if (GameAttack.gCtl != null)
        {
            if (sideType == SideTypeEnum.SideType_Attack)
            {
                GameAttack.gCtl.SetUIHeroHP(unitAttribute.UnitID, unitAttribute.HP, FullHp);
            }
        }
    }

    /// <summary>
    /// Only attack-side heroes update the skill UI; the first initiative skill is read every tick,
    /// so InitiativeSkillIDList must hold at least one entry.
    /// </summary>
    protected override void InternalTick(float DeltaTime)
    {
        base.InternalTick(DeltaTime);

        // 刷新主动技能CD时间
        ushort skillId = unitAttribute.InitiativeSkillIDList[0];
        bool Already = IsSkillReady(skillId);

        GameAttack gameAttack = GameAttack.gCtl;

        if (sideType == SideTypeEnum.SideType_Attack)
        {

            if (gameAttack != null && !Already)
            {
                flagEfxShown = false;

                // Ratio of cooldown progress, later scaled to a percentage for the UI.
                float cdRatio = GetSkillCDRatio(skillId);

                float leftTime = GetSkillCDLeftTime(skillId);
                int lefts = 0;
                // Remaining time under 0.1 counts as zero, otherwise it is rounded up: 2.3 becomes
                // 3.
                if (leftTime < 0.1f)
                {
                    lefts = 0;
                }
                else
                {
                    lefts = Mathf.CeilToInt(leftTime);
                }

                // Example: a ratio of 0.25 reaches the UI as 25.
                gameAttack.SetCombatHeroSkill(unitAttribute.UnitID, cdRatio * 100f);

                // Hides the ready marker on every tick while the skill cools.
                UIEfxManager.getInstance().ShowSkillReady(unitAttribute.UnitID, false);
            }

            // Fires once when the skill becomes ready, because the flag blocks repeats until the
            // next cooldown. In replay mode this block is skipped and the flag stays false. The
            // ready marker needs HP above 0, but the cooldown effect plays either way.
            if (Already && !flagEfxShown && GameAttack.isReplayMode == false)
            {
                if (unitAttribute.HP > 0)
                {
                    UIEfxManager.getInstance().ShowSkillReady(unitAttribute.UnitID, true);
                }

                UIEfxManager.getInstance().ShowHeroCD_Efx(unitAttribute.UnitID);

                flagEfxShown = true;
            }

            // 如果我已经死了，我也不应该使用圆盘
            if (gameAttack != null)
            {
                // The skill is reported usable only when it is ready and the hero is alive; this
                // is sent every tick, in replay mode too.
                gameAttack.SetHeroSkillReady(unitAttribute.UnitID, (Already && healthState == HealthStateEnum.HealthState_Alive));
            }
        }

    }

    /// <summary>
    /// Checks a tap target and forwards the cast. Each failed check shows a screen message and
    /// returns without casting. GameAttack.gCtl is dereferenced here unguarded, so an attack
    /// controller must exist.
    /// </summary>
    public void ApplyHeroSkill(Vector3 HitPosition)
    {
        // 下面开始
        ushort skillId = unitAttribute.InitiativeSkillIDList[0];

        inch.dramevo.SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillId);

        // 开始验证范围	
        GameGridN grid = GameAttack.gCtl.GetAIManager().GetGameGridN();

        // 考虑体积，增加一点距离，这样永远攻击范围的地图不会异常。
        float volConfig = 0f;
        // Only units with volume 2 get an extra 1 of tolerance in the range test; every other
        // volume passes 0.
        if (unitAttribute.UnitVolume == 2)
            volConfig = 1f;
        bool IsRanged = GameHelper.FastDisSample(getPerformer().getPosition(), HitPosition, info.MaxRange.GetValue(), info.MinRange.GetValue(), volConfig);


        // INSTANT skills ignore the range result; every other skill must fall between the
        // configured minimum and maximum range.
        bool IsSelfUsedSkill = (info.OpType.GetValue() == (byte)SOT_SKILLOPTYPE.INSTANT);
        if (IsSelfUsedSkill == false && IsRanged == false)
        {
            // 不在范围
            GameManager._GMgr.TryShowSkillMessage(MsgDlgType_Enum.MsgDlgType_ScreenMessage_11, GameStateEnum.GameState_GameAttack);
            return;
        }

        Skill_Target_Type_Enum targetType = (Skill_Target_Type_Enum)info.TargetType.GetValue();


        // 如果可以播技能
        if (!m_unitStateCtrl.hasState(UNIT_STATE.US_STUN))
        {

            CanPlacedUnit hisOnWhisWayToSetPos = null;
            bool CanBeSet = false;
            Pos2D newPos = CellHelp.Vec3ToPos2D(HitPosition);
            Cell LocationCellInfo = grid.GetCell(newPos);
            // A tap outside the grid fails before any target type is considered.
            if (LocationCellInfo == null)
            {

                GameManager._GMgr.TryShowSkillMessage(MsgDlgType_Enum.MsgDlgType_ScreenMessage_12, GameStateEnum.GameState_GameAttack);
                return;
            }

            switch (targetType)
            {
                case Skill_Target_Type_Enum.ChangeLoc:
                    // 有冲锋阻碍的，目的地不能攻击性的技能
                    if ((GameAttack.gCtl != null) && (GameAttack.gCtl.GetAIManager() != null))
                    {
                        // CanBeSet holds the blocked result, so true means the cell is not usable;
                        // the move needs the cell unblocked on the hero's layer and free of any
                        // unit on that layer.
                        CanBeSet = LocationCellInfo.isBlocked(unitAttribute.GridLayerType);
                        hisOnWhisWayToSetPos = LocationCellInfo.getUnitByLayer(unitAttribute.GridLayerType);

                        // 如果要释放冲锋，而含有冲锋阻碍的，则失败
                        if ((!CanBeSet) && (hisOnWhisWayToSetPos == null))
                        {
                            // 此地可以放置，现在应该检查是否需要阻碍它上路
                            Pos2D _newpos = CellHelp.Vec3ToPos2D(HitPosition);
                            // The hero is placed on the target cell before the skill message is
                            // sent, so the skill starts from the new position.
                            setPos(_newpos);

                            ApplyHeroInitSkill(this, HitPosition, info);

                            if (sideType == SideTypeEnum.SideType_Attack)
                            {
                                // Every successful attack-side cast in this switch deselects the
                                // current hero afterwards.
                                GameAttack.gCtl.DeSelectCurrHero();
                            }
                        }
                        else
                        {
                            // 此地不可以放置
                            GameManager._GMgr.TryShowSkillMessage(MsgDlgType_Enum.MsgDlgType_ScreenMessage_9, GameStateEnum.GameState_GameAttack);
                        }
                    }
                    break;
                // Unit, Grid and FullScreen targets skip placement checks and only rely on the
                // range test above.
                case Skill_Target_Type_Enum.Unit:
                    {
                        ApplyHeroInitSkill(this, HitPosition, info);
                        if (sideType == SideTypeEnum.SideType_Attack)
                        {
                            GameAttack.gCtl.DeSelectCurrHero();
                        }
                    }
                    break;
                case Skill_Target_Type_Enum.Grid:
                    {
                        ApplyHeroInitSkill(this, HitPosition, info);
                        if (sideType == SideTypeEnum.SideType_Attack)
                        {
                            GameAttack.gCtl.DeSelectCurrHero();
                        }
                    }
                    break;
                case Skill_Target_Type_Enum.FullScreen:
                    {
                        ApplyHeroInitSkill(this, HitPosition, info);
                        if (sideType == SideTypeEnum.SideType_Attack)
                        {
                            GameAttack.gCtl.DeSelectCurrHero();
                        }
                    }
                    break;
                case Skill_Target_Type_Enum.Summon:
                    {
                        if ((GameAttack.gCtl != null) && (GameAttack.gCtl.GetAIManager() != null))
                        {
                            // 检查此处是否有阻拦
                            UnitBaseInfo summonInfo = GetSummonUnitInfo(info);
                            // A summon is checked against the summoned unit's own grid layer, not
                            // the hero's.
                            GLayerType_Enum SummonLayer = (GLayerType_Enum)summonInfo.layer.GetValue();

                            CanBeSet = (LocationCellInfo == null || LocationCellInfo.isBlocked(SummonLayer));
                            // 如果要释放召唤物，而无冲锋阻碍，则直接添加召唤物单位
                            if (CanBeSet == false)
                            {
                                // 然后释放技能
                                ApplyHeroInitSkill(this, HitPosition, info);
                                if (sideType == SideTypeEnum.SideType_Attack)
                                {
                                    GameAttack.gCtl.DeSelectCurrHero();
                                }
                            }
                            else
                            {
                                // 此地不可以放置
                                GameManager._GMgr.TryShowSkillMessage(MsgDlgType_Enum.MsgDlgType_ScreenMessage_9, GameStateEnum.GameState_GameAttack);
                            }
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Scans the skill's library entry for the first Summon effect and reads its first parameter as
    /// the summoned unit ID. It returns null when no such effect exists or the ID is 0.
    /// </summary>
    public UnitBaseInfo GetSummonUnitInfo(SkillInfoC info)
    {
        Skill_Target_Type_Enum targetType = (Skill_Target_Type_Enum)info.TargetType.GetValue();
        SkillLibInfoC skillLib = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());


        ushort UnitID = 0;

        foreach (EffectItem item in skillLib.EffectList)
        {
            if (item.Type.GetValue() == (int)EffectRule_Type_Enum.Summon)
            {
                UnitID = (ushort)item.EffectParamList[0].Param.GetValue();
                break;
            }
        }

        // 0 is used as the "no summon found" marker.
        if (UnitID == 0)
        {
            return null;
        }

        UnitBaseInfo summonInfo = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().getInfo(UnitID);

        return summonInfo;
    }

    /// <summary>
    /// Does not cast by itself: it packs the skill and the target cell into an AIContext and posts
    /// HeroCastSkill to the given hero's behaviour control.
    /// </summary>
    public void ApplyHeroInitSkill(ActorHero HeroEntity, Vector3 HitPosition, SkillInfoC info)
    {
        AIContext context = new AIContext();
        context.currentSkill = info;
        context.currentPos = CellHelp.Vec3ToPos2D(HitPosition);
        HeroEntity.GetAICtrl().getBehaviourControl().onMessage(AI.EventType.HeroCastSkill, context);
    }

    /// <summary>
    /// The position is converted back to a world vector for the skill context. For attack-side
    /// heroes the cast is also reported to GameAttack as a packed unit ID and cell.
    /// </summary>
    public void CastHeroSkill(Pos2D pos, SkillInfoC info)
    {
        Vector3 VecPos = CellHelp.Pos2DToVec3(pos);

        if (sideType == SideTypeEnum.SideType_Attack)
        {
            GameAttack.OnMessage("OnCastHeroSkill", GameAttack.UseSkillRecord.Pack(unitAttribute.UnitID, pos));
        }

        SkillScript newskill = SkillLib.GetScriptInstanceByID(info.LibId.GetValue());

        ClearTasks();

        // 放置技能CD
        PutSkillCD(info.id.GetValue());

        // 使用此前的包载入即可
        newskill.pack = GetSkillTaskPack();

        SkillContext context;
        context = new SkillContext();
        context.IntvSkillLv = unitAttribute.SkillLevel;
        context.caster = this;
        context.position = VecPos;
        context.skillInfo = info;
        // Builds the gift list here if EnterWorld has not already done so.
        context.giftList = GetGiftAttrList();
        newskill.Cast(context);

        // 添加技能控制器释放技能的次数
        GetSkillController().AddSkillCastCount(info.id.GetValue());

        JokerEventSender.SendHeroCastSkill(unitAttribute.UnitID);
    }

    /// <summary>
    /// Returns the first initiative skill's range as [max, min], the same order FastDisSample
    /// receives them. Unlike InitSkillOpType, it has no guard for a missing skill entry.
    /// </summary>
    public float[] GetSkillRangeRadius()
    {

        float[] ret = new float[2];
        ushort skillId = unitAttribute.InitiativeSkillIDList[0];

        SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillId);

        ret[0] = info.MaxRange.GetValue();
        ret[1] = info.MinRange.GetValue();

        return ret;
    }

    public SOT_SKILLOPTYPE InitSkillOpType()
    {
        ushort skillId = unitAttribute.InitiativeSkillIDList[0];
        SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillId);

        // A missing skill entry is logged and reported as NONE instead of throwing.
        if (info == null)
        {
            MyDebug.log("Wrong Init skill id " + skillId);
            return SOT_SKILLOPTYPE.NONE;
        }

        return (SOT_SKILLOPTYPE)info.OpType.GetValue();
    }

    public bool IsIntvSkillCooledDown()
    {
        ushort skillId = unitAttribute.InitiativeSkillIDList[0];
        return m_skillController.IsSkillReady(skillId);
    }

    /// <summary>
    /// In defence mode it returns at once, so no events fire, and no gift list or leadership table
    /// is built.
    /// </summary>
    public override void EnterWorld()
    {
        if (GameDefence.gCtl != null)
        {
            // 如果防守模式，不额外显示，也没有其他英雄放置
            return;
        }

        // no matter it's in attack mode or replay mode, always show heros.

        JokerEventSender.SendHeroGetIn(unitAttribute.UnitID);

        // Gift and leadership data are built before HeroGetIn fires, so subscribers see an
        // initialised hero.
        SetHeroServerInfo();

        initLdspAddition();

        if (HeroGetIn != null)
        {
            HeroGetIn(this);
        }
        CanPlacedUnit Ref = this;
        // Only attack-side heroes get the halo; the entry effect plays for every hero that gets
        // this far.
        if (sideType == SideTypeEnum.SideType_Attack)
        {
            HeroEnterWorld.AtttachHalo(Ref);
        }
        HeroEnterWorld.Perform(Ref);

        if (getPerformer().getAnimController() != null)
        {
            getPerformer().getAnimController().PlayBirth();
        }

        // Enter-timing skill effects are applied last, after the entry effects and the birth
        // animation.
        m_skillController.ActOnTiming(Act_Timing_Enum.Enter, null);
    }

    // 统帅属性: [0:生命 1:攻击力 2:防御力]
    private int[,] m_ldspDetails;

    /// <summary>
    /// For each leadership skill, looks up its config and group, collects the per-attribute bonus
    /// for the skill's level, and adds it to every unit type in the group; overlapping groups
    /// accumulate.
    /// </summary>
    private void initLdspAddition() {

        int unitsTypeCount = 32;
        int attrTypesCount = 3;

        m_ldspDetails = new int[unitsTypeCount, attrTypesCount];

        HeroAllInfo info = heroAllInfo;
        List<LeadershipAttr> ldspInfos = info.serverHeroInfo.leadershipSkillVec;
        LeadershipInfo_Reader _ldspInfoReader = DataReaderClassEx<LeadershipInfo, LeadershipInfo_Reader>.getInstance();
        LdspGroupInfo_Reader _ldspGroupInfoReader = DataReaderClassEx<LdspGroupInfo, LdspGroupInfo_Reader>.getInstance();
        foreach(LeadershipAttr ldspInfo in ldspInfos) {

            LeadershipInfo _info = _ldspInfoReader.getInfo(ldspInfo.skillID.GetValue());
            int groupID = _info.lsdpGroup.GetValue();

            LdspGroupInfo groupInfo = _ldspGroupInfoReader.getInfo(groupID);

            int[] cur_add = new int[attrTypesCount];

            // 获释当前级别统帅的属性信息
            foreach(LeadershipLvInfo lsdpLvInfo in _info.leadershipLvInfo)
            {
                // Levels are 1-based: level 1 reads lvAddition[0], and level 0 would index -1 and
                // throw.
                int value = lsdpLvInfo.lvAddition[ldspInfo.skillLevel.GetValue() - 1].GetValue();
                // Attribute types absent from the config stay 0; if a type appears twice, the
                // later entry overwrites the earlier one.
                cur_add[lsdpLvInfo.type.GetValue()] = value;
            }

            // 获取当前级别统帅对每位英雄加成
            foreach(BYTE b in groupInfo.UnitIDGroup)
            {
                int unitType = b.GetValue();
                
                for(int i=0;i<attrTypesCount;i++)
                {
                    // Example: a skill adding 500 attack to the group {3, 5} raises [3,1] and
                    // [5,1] by 500; a second skill adding 200 attack to type 3 brings [3,1] to
                    // 700.
                    m_ldspDetails[unitType, i] += cur_add[i];
                }
            }

        }

    }

    public float getLdspAddition(UnitsType_Enum unitType, LDSP_ENHANCE_TYPE enhanceType) {

        // Example: 700 is returned as 7.0. Enum values are used directly as indices, so they must
        // fall within 0 to 31 and 0 to 2.
        float ret = m_ldspDetails[(int)unitType, (int)enhanceType]/100.0f;

        return ret;
    }


    /// <summary>
    /// The hero leaves the battlefield list and HeroGetOut fires before the base dying logic runs.
    /// </summary>
    protected override void OnDying()
    {
        if (GameAttack.gCtl != null)
        {
            GameAttack.gCtl.RemoveHeroFromBattleField(this);
        }

        if (HeroGetOut != null)
        {
            HeroGetOut(this);
        }
        base.OnDying();
    }
}
