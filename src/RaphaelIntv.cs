/*
 * Casts an area skill that gives each ally in range a random buff and each enemy a random debuff,
 * then applies up to three gift effects. Cast records the caster's gift levels and loads ten buff
 * definitions from the skill lib. It then queues a GenericAOE with the delay playEffect returns.
 * aoeOp runs on the units found: random buffs, and stun removal plus defence buffs for allies. It
 * also heals allied heroes and bosses and damages enemy ones on their whole side, not only within
 * the area. RaphaelSkillValue supplies the heal and damage numbers.
 */
using inch.dramevo;
using System.Collections.Generic;
using UnityEngine;
public class RaphaelIntv : SkillScript
{

    public RaphaelIntv()
    {
    }

    #region override methods

    public override void Cast(SkillContext context)
    {
        ActorHero caster = context.caster as ActorHero;
        Vector3 position = context.position;
        SkillInfoC info = context.skillInfo;
        // Stored as a field because aoeOp, which runs later as the area callback, needs it for
        // every random buff.
        Skill_Level = context.IntvSkillLv;
        List<GiftAttribute> GiftList = context.giftList;
        List<GiftItem> tGiftList = info.GiftList;
        int num = tGiftList.Count;
        // Gifts are read only when the skill defines exactly GListCount gifts. Each owned gift is
        // matched by ID against the skill's list: its first ID sets resist, second heal, third
        // damage. Owned gifts that match none are ignored.
        if (num == GListCount)
        {
            foreach (GiftAttribute gt in GiftList)
            {
                ushort GiftID = gt.GiftID;
                byte GiftLv = gt.GiftLevel;

                GiftInfo tInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(GiftID);
                // Level 1 reads entry 0 of the level table.
                List<DWORD> values = tInfo.LvInfo[GiftLv - 1].vals;

                if (GiftID == tGiftList[0].GiftID.GetValue())
                {
                    RESIST_LEVEL = GiftLv;
                    RESIST_VALUES = values;
                }
                else if (GiftID == tGiftList[1].GiftID.GetValue())
                {
                    HEAL_LEVEL = GiftLv;
                    HEAL_VALUES = values;
                }
                else if (GiftID == tGiftList[2].GiftID.GetValue())
                {
                    DAMAGE_LEVEL = GiftLv;
                    DAMAGE_VALUES = values;
                }
            }
        }
        SkillLibInfoC SkillLibinfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        // Indices 0–3 are ally buffs, 4–7 enemy debuffs, and 8 and 9 the resist gift's defence
        // buffs.
        if (SkillLibinfo.BuffIDList.Count == EffectCount)
        {
            UP_ATK_PHY_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(SkillLibinfo.BuffIDList[0].BuffID.GetValue());
            UP_ATK_MAG_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(SkillLibinfo.BuffIDList[1].BuffID.GetValue());
            UP_DEF_PHY_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(SkillLibinfo.BuffIDList[2].BuffID.GetValue());
            UP_DEF_MAG_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(SkillLibinfo.BuffIDList[3].BuffID.GetValue());
            DOWN_ATK_PHY_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(SkillLibinfo.BuffIDList[4].BuffID.GetValue());
            DOWN_ATK_MAG_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(SkillLibinfo.BuffIDList[5].BuffID.GetValue());
            DOWN_DEF_PHY_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(SkillLibinfo.BuffIDList[6].BuffID.GetValue());
            DOWN_DEF_MAG_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(SkillLibinfo.BuffIDList[7].BuffID.GetValue());
            GIFT_PHY_DEF_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(SkillLibinfo.BuffIDList[8].BuffID.GetValue());
            GIFT_MAG_DEF_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(SkillLibinfo.BuffIDList[9].BuffID.GetValue());
        }
        // The eight random buffs are required, and without them nothing plays or is queued. The
        // two gift buffs are optional and are checked where they are used.
        if (UP_ATK_PHY_BUFF_INFO == null || UP_ATK_MAG_BUFF_INFO == null || UP_DEF_PHY_BUFF_INFO == null || UP_DEF_MAG_BUFF_INFO == null || DOWN_ATK_PHY_BUFF_INFO == null || DOWN_ATK_MAG_BUFF_INFO == null || DOWN_DEF_PHY_BUFF_INFO == null || DOWN_DEF_MAG_BUFF_INFO == null)
        {
            return;
        }
        float delay = playEffect(caster);
        // The area is centred on the caster's cell, covers ground and sky layers, and hands its
        // units to aoeOp after a delay of 2.
        pack.PushTask(new GenericAOE(delay, caster, info, caster.getCell(), TelvaTorLib.getAoeCellsByBigSize(info, 0), aoeOp, new GLayerType_Enum[]
        {
            GLayerType_Enum.GLayerType_Ground,
            GLayerType_Enum.GLayerType_Sky
        }));
    }

    #endregion

    #region internal

    /// <summary>
    /// Units is passed by ref so the filter may replace the list before the loop reads it.
    /// </summary>
    private void aoeOp(CanPlacedUnit caster, SkillInfoC Info, List<CanPlacedUnit> units)
    {
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref units); // 过滤塔
        foreach (CanPlacedUnit unit in units)
        {
            if (unit.sideType == caster.sideType)//己方
            {
                // Only the random buff skips the caster.
                if (unit != caster)
                {
                    // The isHit(0, 2) result picks one of three outcomes: 0 gives both attack
                    // buffs, 1 physical defence, any other value magic defence. Each unit gets its
                    // own roll.
                    int rand = (int)LittleWhiteLib.isHit(0u, 2u);
                    if (rand == 0)
                    {
                        pack.PushTask(new AddBuff(0, caster, unit, UP_ATK_PHY_BUFF_INFO, Skill_Level));
                        pack.PushTask(new AddBuff(0, caster, unit, UP_ATK_MAG_BUFF_INFO, Skill_Level));
                    }
                    else if (rand == 1)
                    {
                        pack.PushTask(new AddBuff(0, caster, unit, UP_DEF_PHY_BUFF_INFO, Skill_Level));
                    }
                    else
                    {
                        pack.PushTask(new AddBuff(0, caster, unit, UP_DEF_MAG_BUFF_INFO, Skill_Level));
                    }
                }
                // Each ally in range, caster included, is cleared of stuns and given the defence
                // buffs.
                if (RESIST_LEVEL > 0 && GIFT_PHY_DEF_BUFF_INFO != null && GIFT_MAG_DEF_BUFF_INFO != null)
                {
                    unit.RemoveBuffByType(EffectRule_Type_Enum.Stun);
                    pack.PushTask(new AddBuff(0, caster, unit, GIFT_PHY_DEF_BUFF_INFO, RESIST_LEVEL));
                    pack.PushTask(new AddBuff(0, caster, unit, GIFT_MAG_DEF_BUFF_INFO, RESIST_LEVEL));
                }

            }
            else//敌方
            {
                // Enemies roll the same way for the matching debuffs, at the caster's skill level.
                int rand = (int)LittleWhiteLib.isHit(0u, 2u);
                if (rand == 0)
                {
                    pack.PushTask(new AddBuff(0, caster, unit, DOWN_ATK_PHY_BUFF_INFO, Skill_Level));
                    pack.PushTask(new AddBuff(0, caster, unit, DOWN_ATK_MAG_BUFF_INFO, Skill_Level));
                }
                else if (rand == 1)
                {
                    pack.PushTask(new AddBuff(0, caster, unit, DOWN_DEF_PHY_BUFF_INFO, Skill_Level));
                }
                else
                {
                    pack.PushTask(new AddBuff(0, caster, unit, DOWN_DEF_MAG_BUFF_INFO, Skill_Level));
                }
            }
        }
        bool ps = false;
        // Heal and damage reach the heroes and bosses that getTeamUnits returns for a side, not
        // just the units in the area.
        if (HEAL_LEVEL > 0)
        {
            List<CanPlacedUnit> tUnitList = TelvaTorLib.getTeamUnits(caster.sideType, new GLayerType_Enum[]
            {
                GLayerType_Enum.GLayerType_Ground,
                GLayerType_Enum.GLayerType_Sky
            });
            foreach (CanPlacedUnit unit in tUnitList)
            {
                if (unit.IsHero || unit.IsBoss)
                {
                    float heal = RaphaelSkillValue.calcGiftHealValue(HEAL_LEVEL);
                    pack.PushTask(new DoHeal(0, caster, unit, Info.id.GetValue(), heal));
                }
            }
            ps = true;
        }
        if (DAMAGE_LEVEL > 0)
        {
            // 施加伤害
            List<CanPlacedUnit> tUnitList = null;
            // Picks the side opposite the caster's: attackers hit defenders and defenders hit
            // attackers.
            if (caster.sideType == SideTypeEnum.SideType_Attack)
            {
                tUnitList = TelvaTorLib.getTeamUnits(SideTypeEnum.SideType_Defence, new GLayerType_Enum[]
                {
                    GLayerType_Enum.GLayerType_Ground,
                    GLayerType_Enum.GLayerType_Sky
                });
            }
            else
            {
                tUnitList = TelvaTorLib.getTeamUnits(SideTypeEnum.SideType_Attack, new GLayerType_Enum[]
                {
                    GLayerType_Enum.GLayerType_Ground,
                    GLayerType_Enum.GLayerType_Sky
                });
            }
            foreach (CanPlacedUnit unit in tUnitList)
            {
                if (unit.IsHero || unit.IsBoss)
                {
                    #region 天使之击
                    // Each target gets its own pooled context.
                    DamageContext damageContext = DamageFactory.DamageContextPool.GetObject();
                    damageContext.srcUnit = caster;
                    damageContext.target = unit;
                    RaphaelSkillValue.calcGiftDamage(ref damageContext, DAMAGE_LEVEL);
                    pack.PushTask(new DoDamage(0, damageContext));
                    #endregion
                }
            }
            ps = true;
        }

        // The screen effect plays once if the heal or damage gift ran, however many units were
        // touched.
        if (ps) playScreenEffect(caster);
    }

    #region Editor Mode

    /// <summary>
    /// Plays the sound, the skill animation, SetRigid(2.5), a forced-move state and three effects.
    /// Two show at once and go at 2.5 and 5, and one shows at 2 and goes at 4.5. The returned 2 is
    /// the delay before the area resolves.
    /// </summary>
    private float playEffect(CanPlacedUnit hero)
    {
        float Time = 0;
        pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Raphael_Skill", 0f, 1f));
        #region 天使之力
        //英雄施放技能的特效
        hero.getPerformer().getAnimController().PlaySkill(0, true);
        hero.SetRigid(2.5f);
        hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 1400);
        Harmonic.Spawner Spawner = new Harmonic.Spawner("Efx/Skill/Raphael_Skill_1");
        Harmonic.PerformHandler PerHandler = new Harmonic.PerformHandler(Spawner, hero.getPerformer().getGameObject());
        PerHandler.Show(Time, hero.getPerformer().getGameObject(), Vector3.zero);
        PerHandler.Destroy(Time + 2.5f, false);
        PerHandler.Start();
        #endregion

        #region 天使之心
        Spawner = new Harmonic.Spawner("Efx/Skill/Raphael_Skill_2");
        PerHandler = new Harmonic.PerformHandler(Spawner, hero.getPerformer().getGameObject());
        PerHandler.Show(Time, hero.getPerformer().getGameObject(), Vector3.zero);
        PerHandler.Destroy(Time + 5, false);
        PerHandler.Start();
        #endregion
        Time = 2;
        #region 天使之网
        Harmonic.Spawner Spawner1 = new Harmonic.Spawner("Efx/Skill/Raphael_Skill_3");
        Harmonic.PerformHandler PerHandler1 = new Harmonic.PerformHandler(Spawner1, hero.getPerformer().getGameObject());
        PerHandler1.Show(Time, hero.getPerformer().getGameObject(), Vector3.zero);
        PerHandler1.Destroy(Time + 2.5f, false);
        PerHandler1.Start();
        #endregion
        return Time;
    }
    #endregion
    /// <summary>
    /// Shows the effect at the caster's position rather than on its game object, and removes it
    /// after 2.
    /// </summary>
    private void playScreenEffect(CanPlacedUnit caster)
    {
        Harmonic.Spawner Spawner1 = new Harmonic.Spawner("Efx/Skill/Raphael_Tanent_1");
        Harmonic.PerformHandler PerHandler1 = new Harmonic.PerformHandler(Spawner1, caster.getPerformer().getGameObject());
        PerHandler1.Show(0, caster.getPerformer().getPosition(), Vector3.zero);
        PerHandler1.Destroy(2f, false);
        PerHandler1.Start();
    }
    #endregion

    #region Internal
    /// <summary>
    /// Must equal the lib's buff count, indices 0 to 9.
    /// </summary>
    private const int EffectCount = 10;
    private const int GListCount = 3;
    private byte Skill_Level;
    /// <summary>
    /// Gift levels, where 0 skips that gift's effect. As fields, they keep an earlier cast's value
    /// when a later cast has no matching gift on the same instance.
    /// </summary>
    private byte RESIST_LEVEL;
    private byte HEAL_LEVEL;
    private byte DAMAGE_LEVEL;
    List<DWORD> RESIST_VALUES;
    List<DWORD> HEAL_VALUES;
    List<DWORD> DAMAGE_VALUES;
    /// <summary>
    /// Reloaded only when the lib has ten buffs; otherwise earlier values stay.
    /// </summary>
    private BuffInfoC UP_ATK_PHY_BUFF_INFO;
    private BuffInfoC UP_ATK_MAG_BUFF_INFO;
    private BuffInfoC UP_DEF_PHY_BUFF_INFO;
    private BuffInfoC UP_DEF_MAG_BUFF_INFO;
    private BuffInfoC DOWN_ATK_PHY_BUFF_INFO;
    private BuffInfoC DOWN_ATK_MAG_BUFF_INFO;
    private BuffInfoC DOWN_DEF_PHY_BUFF_INFO;
    private BuffInfoC DOWN_DEF_MAG_BUFF_INFO;
    private BuffInfoC GIFT_PHY_DEF_BUFF_INFO;
    private BuffInfoC GIFT_MAG_DEF_BUFF_INFO;
    #endregion
}

class RaphaelSkillValue
{
    public RaphaelSkillValue()
    {
    }

    /// <summary>
    /// This and the seven helpers after it return 100 regardless of level.
    /// </summary>
    public static float calcPhyAtkUp(byte level)
    {
        #region description
        // 物理攻击提升
        #endregion
        float value = 100;
        return value;
    }

    public static float calcMagAtkUp(byte level)
    {
        #region description
        // 法术攻击提升
        #endregion
        float value = 100;
        return value;
    }

    public static float calcPhyDefUp(byte level)
    {
        #region description
        // 物理防御提升
        #endregion
        float value = 100;
        return value;
    }

    public static float calcMagDefUp(byte level)
    {
        #region description
        // 法术防御提升
        #endregion
        float value = 100;
        return value;
    }

    public static float calcPhyAtkDown(byte level)
    {
        #region description
        // 物理攻击下降
        #endregion
        float value = 100;
        return value;
    }

    public static float calcMagAtkDown(byte level)
    {
        #region description
        // 法术攻击下降
        #endregion
        float value = 100;
        return value;
    }

    public static float calcPhyDefDown(byte level)
    {
        #region description
        // 物理防御下降
        #endregion
        float value = 100;
        return value;
    }

    public static float calcMagDefDown(byte level)
    {
        #region description
        // 法术防御下降
        #endregion
        float value = 100;
        return value;
    }

    /// <summary>
    /// 490 + 70 × level, e.g. 630 at level 2.
    /// </summary>
    public static float calcGiftHealValue(byte level)
    {
        #region description
        // 每单位每秒回血量
        #endregion
        float value = 490 + 70 * (level);
        return value;
    }

    /// <summary>
    /// Sets 292 + 38 × level as base physical damage and marks it direct, e.g. 406 at level 3.
    /// </summary>
    public static void calcGiftDamage(ref DamageContext context, byte level)
    {
        #region description
        // 每秒对敌方造成伤害
        #endregion
        context.basePhysicsDmg = 292 + 38 * (level);
        context.directDmg = true;
    }
}
