/*
 * Active area skill with three optional gifts. Cast reads the caster's gift levels and per-level
 * values into instance fields and looks up five buffs from the skill library. It plays the effects
 * through FloresAtkEffect, which also sets F_TIME, and pushes a GenericAOE centred on the cell at
 * the cast position, with F_TIME as its first argument. When the area resolves, AoeOP uses those
 * same fields to damage enemies, to add extra damage and debuffs to buildings, and to add a bonus
 * that scales with the number of buildings caught. FloresSkillValue holds the formulas, and
 * GetSkillEfxValues serves display values for the skill and for each gift.
 */
using System.Collections.Generic;

using UnityEngine;

using inch.dramevo;

/// <summary>
/// 主动技能. Detail: 对范围内目标造成物理伤害
/// </summary>

	 public class FloresIntv : SkillScript
	 {

        /// <summary>
        /// The number of buffs the skill library entry must list before the five buff fields are
        /// loaded, in this order: disturb physical, disturb magic, disturb times, weaken physical,
        /// weaken magic.
        /// </summary>
        private const int EffectCount = 5;
        /// <summary>
        /// The number of gifts the skill must define before any gift in the context is read; by
        /// position they are disturb, weaken and bomb.
        /// </summary>
        private const int GListCount = 3;

        /// <summary>
        /// Set by Cast and read later by AoeOP, so it holds the level of the most recent cast on
        /// this instance.
        /// </summary>
        private byte Skill_Level;
        /// <summary>
        /// Gift levels. A level of 0 switches that gift's part of AoeOP off, and each level keeps
        /// its last value when the context carries no matching gift.
        /// </summary>
        private byte DISTURB_LEVEL;
        private byte WEAKEN_LEVEL;
        private byte BOMB_LEVEL;
        /// <summary>
        /// Per-level value lists from the gift config, taken from LvInfo[level - 1].
        /// </summary>
        private List<DWORD> DISTURB_VALUES;
        private List<DWORD> WEAKEN_VALUES;
        private List<DWORD> BOMB_VALUES;
        /// <summary>
        /// Buff definitions resolved from the skill library; AoeOP skips the disturb or weaken step
        /// while any buff that step needs is null.
        /// </summary>
        private BuffInfoC DISTURB_PHYSICAL_ATK_BUFF;
        private BuffInfoC DISTURB_MAGIC_ATK_BUFF;
        private BuffInfoC DISTURB_TIMES_BUFF;
        private BuffInfoC WEAKEN_PHYSICAL_DEF_BUFF;
        private BuffInfoC WEAKEN_MAIGC_DEF_BUFF;
        /// <summary>
        /// The delay handed to GenericAOE; FloresAtkEffect sets it, so FloresAtkEffect must run
        /// before that task is built.
        /// </summary>
        private float F_TIME;

		 /// <summary>
		 /// 施放技能
		 /// </summary>
		public override void Cast(SkillContext context)
		{
             // The as cast gives null when the caster is not an ActorHero.
             ActorHero BaseHero = context.caster as ActorHero;
            Vector3 HeroPos = context.position;
            SkillInfoC skillinfo = context.skillInfo;
            Skill_Level = context.IntvSkillLv;
            List<GiftAttribute> giftList =  context.giftList;
            List<GiftItem> giftItems = skillinfo.GiftList;

            // Gifts are matched only by their position in skillinfo.GiftList, so a skill with any
            // other gift count leaves every gift field and buff field unchanged.
            if (giftItems.Count == GListCount)
            {
                foreach (GiftAttribute att in giftList)
                {
                    ushort GiftID = att.GiftID;
                    byte GiftLevel = att.GiftLevel;
                    GiftInfo gift = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(GiftID);
                    // Gift levels are 1-based: level 1 reads LvInfo[0].
                    List<DWORD> values = gift.LvInfo[GiftLevel-1].vals;
                    if (GiftID == giftItems[0].GiftID.GetValue())
                    {
                        //干扰礼包
                        DISTURB_LEVEL = GiftLevel;
                        DISTURB_VALUES = values;
                    }
                    else if (GiftID == giftItems[1].GiftID.GetValue())
                    {
                        //削弱礼包
                        WEAKEN_LEVEL = GiftLevel;
                        WEAKEN_VALUES = values;
                    }
                    else if (GiftID == giftItems[2].GiftID.GetValue())
                    {
                        //爆发礼包
                        BOMB_LEVEL = GiftLevel;
                        BOMB_VALUES = values;
                    }

                    // This lookup sits inside the gift loop, so the five buff fields are loaded
                    // only when the context carries at least one gift and the skill defines
                    // exactly three.
                    SkillLibInfoC skillLibInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance()
                        .getInfo(skillinfo.LibId.GetValue());
                    if (skillLibInfo.BuffIDList.Count == EffectCount)
                    {
                        DISTURB_PHYSICAL_ATK_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[0].BuffID.GetValue());
                        DISTURB_MAGIC_ATK_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[1].BuffID.GetValue());
                        DISTURB_TIMES_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[2].BuffID.GetValue());
                        WEAKEN_PHYSICAL_DEF_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[3].BuffID.GetValue());
                        WEAKEN_MAIGC_DEF_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[4].BuffID.GetValue());
                    }
                }
            }

            // The area is anchored at the grid cell under the cast position, not at a unit.
            GameGridN gameGridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
            Cell targetCell = gameGridN.GetCell(CellHelp.Vec3ToPos2D(HeroPos));

            
            // Must come before GenericAOE is created, because this call fills F_TIME.
            FloresAtkEffect(BaseHero, HeroPos, skillinfo);
            pack.PushTask(new GenericAOE(F_TIME,
                BaseHero,
                skillinfo,
                targetCell,
                TelvaTorLib.getAoeCells(skillinfo, 0),
                AoeOP,
                new GLayerType_Enum[] 
                {
                    GLayerType_Enum.GLayerType_Ground, 
                    GLayerType_Enum.GLayerType_Sky,}
            ));
		}

        /// <summary>
        /// AOE上的操作,作用在范围内单位
        /// </summary>
        public void AoeOP(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
        {
            // Buildings are counted across every unit left after the filter, whatever their side
            // or health, and this count drives the bomb bonus below.
            int towerCount = 0;
            LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
            foreach (CanPlacedUnit item in Units)
            {
                if (item.unitAttribute.DefenceType == (byte)DefenceTypeEnum.DefenceType_Build)
                {
                    towerCount++;
                }
            }
            // Only living enemies are damaged, and each one gets its own pooled context.
            foreach (CanPlacedUnit item in Units)
            {
                if (item.sideType != caster.sideType
                    && item.healthState == HealthStateEnum.HealthState_Alive)
                {
                    DamageContext context = DamageFactory.DamageContextPool.GetObject();
                    context.srcUnit = caster;
                    context.target = item;
                    context.srcSkillID = info.id.GetValue();
                    // Sets basePhysicsDmg first; calcSkillTowerDamage scales that value, so the
                    // two calls must stay in this order.
                    FloresSkillValue.calcSkillDamage(context, Skill_Level);
                    if (item.unitAttribute.DefenceType == (byte)DefenceTypeEnum.DefenceType_Build)
                    {
                        // Buildings take extra damage equal to AtkRatioValue times the base
                        // damage; for example, a base of 100 with a ratio of 0.5 adds 50.
                        FloresSkillValue.calcSkillTowerDamage(context, info, Skill_Level);

                        // Disturb needs all three of its buffs and a nonzero level; otherwise the
                        // building gets no disturb effect or buffs.
                        if (null != DISTURB_PHYSICAL_ATK_BUFF 
                            && null != DISTURB_MAGIC_ATK_BUFF 
                            && null != DISTURB_TIMES_BUFF
                            && DISTURB_LEVEL > 0)
                        {
                            playDisturbEffect(item, DISTURB_PHYSICAL_ATK_BUFF.id.GetValue());
                            int DisturbTimes 
                                = FloresSkillValue.calcDisturbTimes(DISTURB_LEVEL, //--------------计算扰乱次数----------------
                                    DISTURB_VALUES);
                            pack.PushTask(new AddBuff(0, caster, item, DISTURB_PHYSICAL_ATK_BUFF, DISTURB_LEVEL));//---------物攻减少---------------
                            pack.PushTask(new AddBuff(0, caster, item, DISTURB_MAGIC_ATK_BUFF, DISTURB_LEVEL));//-----------魔攻减少-------------
                            // The two attack buff IDs and the remaining count are written straight
                            // onto the target's buff controller under the times-buff ID, and the
                            // times buff itself is pushed only after them.
                            item.GetBuffController().SetParamter(//--------------设置扰乱次数，添加扰乱BUFF-------------
                                DISTURB_TIMES_BUFF.id.GetValue(),
                                GrenadeDisturbCountBuff.KEY_DISTURB_BUFFID_PHYSICAL,
                                DISTURB_PHYSICAL_ATK_BUFF.id.GetValue());
                            item.GetBuffController().SetParamter(
                                DISTURB_TIMES_BUFF.id.GetValue(),
                                GrenadeDisturbCountBuff.KEY_DISTURB_BUFFID_MAGIC,
                                DISTURB_MAGIC_ATK_BUFF.id.GetValue());
                            item.GetBuffController().SetParamter(DISTURB_TIMES_BUFF.id.GetValue(),
                                GrenadeDisturbCountBuff.KEY_DISTURB_LAST_TIMES,
                                DisturbTimes);
                            pack.PushTask(new AddBuff(0, caster, item, DISTURB_TIMES_BUFF, DISTURB_LEVEL));//-----------扰乱次数---------------
                        }

                        // Weaken adds both defence buffs at the weaken gift level, but only when
                        // both buffs exist and that level is above 0.
                        if (null != WEAKEN_PHYSICAL_DEF_BUFF 
                            && null != WEAKEN_MAIGC_DEF_BUFF
                            && WEAKEN_LEVEL > 0)
                        {
                            pack.PushTask(new AddBuff(0, caster, item, WEAKEN_PHYSICAL_DEF_BUFF, WEAKEN_LEVEL));//-------物防减少-------------
                            pack.PushTask(new AddBuff(0, caster, item, WEAKEN_MAIGC_DEF_BUFF, WEAKEN_LEVEL));//---------魔防减少----------
                        }
                    }
                    // The bomb bonus goes to every living enemy hit, not only to buildings, once
                    // at least one building is in the area; calcTowerCountDamage can still return
                    // 0.
                    if (BOMB_LEVEL > 0 && towerCount >= 1)
                    {
                        float BombPhy =
                            FloresSkillValue.calcTowerCountDamage(
                                towerCount, 
                                caster, 
                                BOMB_LEVEL,
                        BOMB_VALUES);//---计算附加塔个数伤血--------------------
                        // Added on top of any building extra damage already held in
                        // extraPhysicsDmg.
                        context.extraPhysicsDmg += BombPhy;
                    }
                    pack.PushTask(new DoDamage(0, context));
                }
            }
        }
        /// <summary>
        /// 播放技能特效
        /// </summary>
        /// <param name="hero">攻击者</param>
        /// <param name="HitPosition">攻击目的地点位置（攻击本地则攻击位置 == 攻击者自身原位置）</param>
        /// <param name="info">技能信息</param>
        public void FloresAtkEffect(CanPlacedUnit hero, Vector3 HitPosition, SkillInfoC info)
        {
            hero.getPerformer().getAnimController().PlaySkill(0,true);
            hero.SetRigid(2.3f);
            hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 1400);
        
            pack.PushTask(new PlaySkillSound(hero,"Audio/Hero/Audio_Hero_Flores_Skill",0.25f));

            //特效1
            {
                // Timeline, with all holding start times: the first effect is shown at 1.32 and
                // destroyed at 2, then all becomes 1.45 for the projectile.
                float dis =  Vector3.Distance(hero.getPerformer().getPosition(), HitPosition);
                Vector3 To =  HitPosition;
                // Flight time grows with distance: a distance of 8 gives 1.0.
                float fireTime = dis / 8;
                float all = 0;
                float Y = 1.45f;
                Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/Skill/Open_Fire_01");
                Harmonic.PerformHandler Open_Fire = new Harmonic.PerformHandler(spawner, hero.getPerformer().getGameObject());
                Open_Fire.Show(1.32f, hero.GetSocket("Socket_002"), Vector3.zero);
                Open_Fire.ConstraitForward(0, 0, hero.GetSocket("Socket_002"), Harmonic.FAxis.Forward);
                Open_Fire.Destroy(all + 2, false);
                Open_Fire.Start();
                all += Y;
              
                Harmonic.Spawner spawner2 = new Harmonic.Spawner("Efx/Skill/MazinPunch");
                Harmonic.PerformHandler Punch = new Harmonic.PerformHandler(spawner2, hero.getPerformer().getGameObject());
                Punch.Show(0, hero.GetSocket("Socket_002"), new Vector3(-0, -0f, 0));
                // Beyond a distance of 5 the projectile follows a Hermite curve whose tangent
                // lengths scale with dis; at 5 or less it moves in a straight line.
                if (dis > 5)
                {
                    Punch.HermiteCurve(0, fireTime, To, Vector3.zero, dis * 1.5f,0.8f, dis * 1f, -1f, true);
                }
                else
                {
                    Punch.LinearMove(0,fireTime,To,Vector3.zero,true);
                }
                Punch.Destroy(fireTime + 0.1f, false);
                pack.PushTask(new HandlerStart(all, Punch));
                // For example, dis 8 gives fireTime 1, so the projectile starts at 1.45 and both
                // the impact effect and F_TIME land at 2.45.
                all += fireTime;
                //特效3
                {
                    Harmonic.Spawner spawner6 = new Harmonic.Spawner("Efx/Skill/Flores_Skill_01");
                    Harmonic.PerformHandler boom = new Harmonic.PerformHandler(spawner6, hero.getPerformer().getGameObject());
                    boom.Show(0, To, Vector3.zero);
                    boom.Destroy(5, false);
                    pack.PushTask(new HandlerStart(all, boom));
                    F_TIME = all;
                }



                pack.MarkAsUnstoppable(1.17f); // 为了能在触发了被动技能后也播放完全部动作 
            }
        }

        /// <summary>
        /// 干扰时间特效
        /// </summary>
        /// <param name="unit">干扰单位</param>
        private void playDisturbEffect(CanPlacedUnit unit, ushort buffID)
        {
            // Placed 1.5 above the unit's ModelIdelHeight, attached with Follow, and destroyed at
            // 2.
            Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/Skill/Hit_less");
            Harmonic.PerformHandler hit = new Harmonic.PerformHandler(spawner, unit.getPerformer().getGameObject());
            hit.Show(0, unit.getPerformer().getGameObject(), new Vector3(0, (unit.ModelIdelHeight + 1.5f), 0));
            hit.Follow(0, 3600);
            hit.Destroy(2);
            hit.Start();
        }

        /// <summary>
        /// pars[0] chooses skill or gift values, pars[1] is the gift index, pars[2] is the skill ID
        /// and pars[3] is the level.
        /// </summary>
        public override int[] GetSkillEfxValues(params int[] pars)
	    {
            if (pars[0] == (int)SkillEfxType_Enum.SkillEfxType_Skill)
            {
                return GetIntvSkillValues((ushort)pars[2], (byte)pars[3]);
            }
            else
            {
                return GetGiftEfxValues((ushort)pars[2], pars[1], (byte)pars[3]);
            }
	    }

        /// <summary>
        /// Returns a single damage figure for the skill at the given level.
        /// </summary>
        private int[] GetIntvSkillValues(ushort skillID, byte Level)
        {
            int[] effValue = new int[1];
            effValue[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Damage, skillID, Level);
            return effValue;
        }

        // index-0 disturb 1- weaken 2- bomb
        private int[] GetGiftEfxValues(ushort skillID, int index, byte Level)
        {
            // Stays null for an index outside 0 to 2, and for the bomb gift when its level row has
            // fewer than four values.
            int[] returnArr = null;
            SkillInfoC skillInfo = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillID);
            SkillLibInfoC skillLibInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance()
                .getInfo(skillInfo.LibId.GetValue());
            // Loads the same buff fields on this instance that Cast and AoeOP use, so calling this
            // replaces whatever a cast left there.
            if (skillLibInfo.BuffIDList.Count == EffectCount)
            {
                DISTURB_PHYSICAL_ATK_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[0].BuffID.GetValue());
                DISTURB_MAGIC_ATK_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[1].BuffID.GetValue());
                DISTURB_TIMES_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[2].BuffID.GetValue());
                WEAKEN_PHYSICAL_DEF_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[3].BuffID.GetValue());
                WEAKEN_MAIGC_DEF_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[4].BuffID.GetValue());
            }
            switch (index)
            {
                // Disturb: the disturb count from the first gift value, and the absolute value of
                // the physical attack buff.
                case 0:
                    returnArr = new int[2];
                    GiftInfo disInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(skillInfo.GiftList[0].GiftID.GetValue());
                    List<DWORD> values = disInfo.LvInfo[Level-1].vals;
                    returnArr[0] = (int)values[0].GetValue();
                    returnArr[1] = Mathf.Abs(LittleWhiteLib.CalcBuffValue(DISTURB_PHYSICAL_ATK_BUFF.id.GetValue(), Level));
                    break;
                // Weaken: the absolute value of the physical defence buff, and that buff's
                // LifeSpan.
                case 1:
                    returnArr = new int[2];
                    returnArr[0] = Mathf.Abs(LittleWhiteLib.CalcBuffValue(WEAKEN_PHYSICAL_DEF_BUFF.id.GetValue(), Level));
                    returnArr[1] = (int)WEAKEN_PHYSICAL_DEF_BUFF.LifeSpan.GetValue();
                    break;
                // Bomb: values[3], which is the building count calcTowerCountDamage requires, and
                // the attack value from CalcGiftAtkValue.
                case 2:
                    disInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(skillInfo.GiftList[2].GiftID.GetValue());
                    values = disInfo.LvInfo[Level-1].vals;
                    if (values.Count >= 4)
                    {
                        returnArr = new int[2];
                        returnArr[0] = (int)values[3].GetValue();
                        returnArr[1] = (int)LittleWhiteLib.CalcGiftAtkValue(Level, values);
                    }
                    break;
                default:
                    break;
            }
            return returnArr;
        }
	 }

/// <summary>
/// Static formulas: each one either writes into a damage context or returns a number worked out
/// from gift values.
/// </summary>
class FloresSkillValue
{

    /// <summary>
    /// The same formula as FloresBaseValue.calcDamage, but at the skill level instead of level 1.
    /// </summary>
    public static void calcSkillDamage(DamageContext context, byte Skill_Level)
    {
        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
        context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true,Skill_Level);
    }

    public static void calcSkillTowerDamage(DamageContext context, SkillInfoC info, byte Skill_Level)
    {
        context.extraPhysicsDmg += LittleWhiteLib.AtkRatioValue(info,Skill_Level) * context.basePhysicsDmg;
    }

    /// <summary>
    /// Returns the first gift value, or 0 when the list is null or empty; the level does not change
    /// the result.
    /// </summary>
    public static int calcDisturbTimes(byte level, List<DWORD> values)
    {
        int times = 0;
        if (null != values && values.Count > 0)
        {
            times = (int)values[0].GetValue();
        }
        return times;

    }

    /// <summary>
    /// Returns a negated base-plus-step value: values [10, 2] at level 3 give -(10 + 2 × 3) = -16.
    /// The three methods below use the same formula.
    /// </summary>
    public static float calcDisturbPhyAtkPlus(byte level, List<DWORD> values)
    {
        float dis = 0;
        if (null != values && values.Count > 0)
        {
            dis = values[0].GetValue() + values[1].GetValue() * level;
        }
        return -dis;
    }

    public static float calcDisturbMagAtkPlus(byte level, List<DWORD> values)
    {
        float dis = 0;
        
        if (null != values && values.Count > 0)
        {
            dis = values[0].GetValue() + values[1].GetValue() * level;
        }
        return -dis;
    }

    public static float calcWeakenPhyDefPlus(byte level, List<DWORD> values)
    {
        float dis = 0;
       
        if (null != values && values.Count > 0)
        {
            dis = values[0].GetValue() + values[1].GetValue() * level;
        }
        return -dis;
    }

    public static float calcWeakenMagDefPlus(byte level, List<DWORD> values)
    {
        float dis = 0;
        
        if (null != values && values.Count > 0)
        {
            dis = values[0].GetValue() + values[1].GetValue() * level;
        }
        return -dis;
    }
    /// <summary>
    /// Pays out only when the list has at least four values and towerCount reaches values[3]; the
    /// per-building value is then multiplied by the count, so a threshold of 2 with 3 buildings
    /// gives 3 × addUp.
    /// </summary>
    public static float calcTowerCountDamage(int towerCount, CanPlacedUnit caster, byte level, List<DWORD> values)
    {
        float addUpRm = 0;
        float dis = 0;
        float addUp = 0;
        if (null != values && values.Count >= 4 && towerCount >= values[3].GetValue())
        {
            addUp = LittleWhiteLib.CalcGiftAtkValue(caster, level, values, true);
            dis = addUp * towerCount;
        }
        return dis;
    }
}
