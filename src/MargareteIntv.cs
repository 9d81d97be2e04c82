/*
 * Runs a targeted area skill with three optional add-ons taken from the cast's gift list: a life
 * drain, an execute that kills weak enemies outright, and a stun. Cast records the skill level and
 * matches each gift to one of the skill's three configured gift slots, storing that gift's level
 * and value table in fields. It then loads the stun buff, plays the cast effects and queues a
 * delayed area task. AoeOP, called back by that task, reads those fields to deal damage and apply
 * each add-on per enemy, so Cast must run on the same instance first. GetSkillEfxValues separately
 * builds display numbers from configuration.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Harmonic;
using inch.dramevo;

public class MargareteIntv : SkillScript
{
    /// <summary>
    /// The stun buff is loaded only when the skill library lists exactly this many buffs.
    /// </summary>
    private const int BuffCount = 1; // 眩晕 BUFF

    /// <summary>
    /// Gift slots are matched only when the skill defines exactly three. Slot order carries the
    /// meaning: index 0 is drain, 1 is execute, 2 is stun.
    /// </summary>
    private const int GListCount = 3;//礼包个数

    //----------------------   Skill_Level 是技能等级
    byte Skill_Level = 0;
    //----------------------   DRAINS_LEVEL 吸取礼包等级

    byte DRAINS_LEVEL = 0;
    //----------------------   SECKILL_LEVEL秒杀礼包等级            

    byte SECKILL_LEVEL = 0;
    //----------------------   STUN_LEVEL 眩晕礼包等级
    byte STUN_LEVEL = 0;

    //----------------------   DRAINS_VALUE , SECKILL_VALUE , STUN_VALUE 用来存储礼包的数值表

    List<DWORD> DRAINS_VALUE = null;
    List<DWORD> SECKILL_VALUE = null;
    List<DWORD> STUN_VALUE = null;

    BuffInfoC STUN_BUFF = null; //晕眩buff info

    /// <summary>
    /// Delay in seconds before the area task fires. MargareteAtkEffect sets it to the moment the
    /// impact effect appears, 0.225.
    /// </summary>
    float F_TIME = 0;

    public MargareteIntv()
    {
    }

    public override void Cast(SkillContext context)
    {
        ActorHero caster = context.caster as ActorHero; //释放主体
        Vector3 HitPosition = context.position; //目标坐标
        SkillInfoC info = context.skillInfo;
        // The skill level comes from the context's IntvSkillLv and feeds only the damage
        // calculation in AoeOP.
        Skill_Level = context.IntvSkillLv;

        //=======================技能礼包部分=============================
        List<GiftAttribute> ats = context.giftList;
        List<GiftItem> giftList = info.GiftList;

        //=============================================
        if (giftList.Count == GListCount)
        {
            foreach (GiftAttribute at in ats)
            {
                ushort GiftID = at.GiftID;
                byte GiftLevel = at.GiftLevel;

                GiftInfo giftinfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(GiftID);
                // LvInfo is indexed by level minus one, so gift level 1 reads entry 0. Gift levels
                // therefore start at 1.
                List<DWORD> list = giftinfo.LvInfo[(GiftLevel - 1)].vals;// 获取当前等级的礼包的数值表

                // Each gift goes to the first slot whose ID matches it. A gift matching none of
                // the three is skipped.
                if (GiftID == giftList[0].GiftID.GetValue())
                {
                    DRAINS_LEVEL = (GiftLevel);
                    DRAINS_VALUE = list;
                }
                else if (GiftID == giftList[1].GiftID.GetValue())
                {
                    SECKILL_LEVEL = (GiftLevel);
                    SECKILL_VALUE = list;
                }
                else if (GiftID == giftList[2].GiftID.GetValue())
                {
                    STUN_LEVEL = (GiftLevel);
                    STUN_VALUE = list;
                }
            }
        }

        //================buff info for intv skill==================
        SkillLibInfoC libInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        //取得技能库中的 BUFF列表
        if (libInfo.BuffIDList.Count == BuffCount)
        {
            // Only the first buff ID in the library list is used as the stun buff.
            STUN_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue());
        }

        GameGridN gGrid = GameAttack.gCtl.GetAIManager().GetGameGridN();

        // The area is centred on the grid cell containing the chosen position, not on a unit.
        Cell HitCell = gGrid.GetCell(CellHelp.Vec3ToPos2D(HitPosition));//获取目标格

        // This must run before the area task is queued, because it sets F_TIME, the task's delay.
        MargareteAtkEffect(caster, HitPosition, false, info);

        pack.PushTask(new GenericAOE(F_TIME, caster, info, HitCell, TelvaTorLib.getAoeCells(info, 0), AoeOP, GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky));
    }

    public void AoeOP(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);

        //======== 吸取  ====================

        float drainsMaxValue = 0;
        float drainsValue = 0;

        // Drain is set up once per area hit, not per enemy. drainsMaxValue is a healing pool
        // shared by every enemy struck, and drainsValue is the fraction of each enemy's damage
        // returned as healing.
        if (DRAINS_LEVEL > 0)
        {
            giftDrainsEffectBySelf(caster);
            //获取吸取的最大数值和比例
            drainsMaxValue = MargareteIntvValue.calcGiftDrainsMaxValue(caster, info, DRAINS_LEVEL);
            drainsValue = MargareteIntvValue.calcGiftDrainsValue(caster, DRAINS_LEVEL, DRAINS_VALUE);
        }

        foreach (CanPlacedUnit unit in Units)
        {
            if (unit.sideType != caster.sideType)
            {
                DamageContext dmgContext = DamageFactory.DamageContextPool.GetObject();
                dmgContext.srcUnit = caster;
                dmgContext.target = unit;
                dmgContext.srcSkillID = info.id.GetValue();
                MargareteIntvValue.calcSkillDamage(dmgContext, Skill_Level);
                pack.PushTask(new DoDamage(0, dmgContext));

                DefenceTypeEnum UnitType = (DefenceTypeEnum)(unit.unitAttribute.DefenceType);
                //================== 吸取  ======================
                if ((DRAINS_LEVEL > 0) && (drainsMaxValue > 0) && (UnitType != DefenceTypeEnum.DefenceType_Build) && (UnitType != DefenceTypeEnum.DefenceType_Trap))
                {
                    // Each enemy heals the caster by damage times fraction until the pool runs
                    // dry. Example: with a pool of 100 and a fraction of 0.2, two hits of 300 heal
                    // 60 and then the remaining 40. The pool is then 0, and the outer check skips
                    // every later enemy.
                    if (drainsMaxValue > (dmgContext.baseMagicDmg * drainsValue))
                    {
                        pack.PushTask(new DoHeal(0, caster, caster, info.id.GetValue(), dmgContext.baseMagicDmg * drainsValue));
                        drainsMaxValue -= (dmgContext.baseMagicDmg * drainsValue);
                    }
                    else
                    {
                        pack.PushTask(new DoHeal(0, caster, caster, info.id.GetValue(), drainsMaxValue));
                        drainsMaxValue = 0;
                    }
                }
                //===================== 献祭  ============（建筑或者陷阱时无效）
                if ((SECKILL_LEVEL > 0) && (UnitType != DefenceTypeEnum.DefenceType_Build) && (UnitType != DefenceTypeEnum.DefenceType_Trap) && (!unit.IsHero) && (!unit.IsBoss))
                {
                    float drainsATKValue = MargareteIntvValue.calcGiftSeckillValue(caster, SECKILL_LEVEL, SECKILL_VALUE);
                    // The threshold from calcGiftSeckillValue is 0 when the execute table is
                    // missing or has fewer than three entries.
                    if (unit.unitAttribute.HP < drainsATKValue)
                    {
                        giftSECKILLEffect(unit); //确保在杀死之前对目标放技能效果
                        DamageContext dmgSECKILL = DamageFactory.DamageContextPool.GetObject();
                        dmgSECKILL.srcUnit = caster;
                        dmgSECKILL.target = unit;
                        dmgSECKILL.srcSkillID = info.id.GetValue();
                        dmgSECKILL.directDmg = true; // 忽略所有减免，直接造成致死性伤害
                        // Defence is ignored and the damage is the largest float. The 0.1-second
                        // delay places this after the ordinary damage task queued with delay 0 for
                        // the same enemy.
                        dmgSECKILL.baseMagicDmg = float.MaxValue;
                        pack.PushTask(new DoDamage(0.1f, dmgSECKILL));

                        //献祭 增加的攻击力

                        float addATK = MargareteIntvValue.calcGiftSeckillATKValue(caster, info, SECKILL_LEVEL);
                        // Each execute adds magic attack to the caster under a key built from the
                        // skill ID, so every execute from this skill uses the same key.
                        caster.AttrEnhance(info.id.GetValue().ToString(), AttrEnhanceType.MagicAtkPlus, addATK);
                        // An executed enemy is never stunned.
                        continue; // 成功秒杀则跳过后续技能，继续下一个
                    }
                }

                //================眩 晕 的 施 加 =================
                if ((STUN_BUFF != null) && (STUN_LEVEL > 0) && (UnitType != DefenceTypeEnum.DefenceType_Build) && (UnitType != DefenceTypeEnum.DefenceType_Trap) && LittleWhiteLib.CanAddBuff(unit, info))
                {
                    //添加控制类BUFF  STUN_BUFF
                    bool isStun = MargareteIntvValue.calcIsStun(caster, unit, info, STUN_LEVEL);
                    if (isStun)
                    {
                        // The buff is applied at the stun gift's level, not at the skill level.
                        pack.PushTask(new AddBuff(0, caster, unit, STUN_BUFF, STUN_LEVEL));
                    }
                }
            }
        }

    }

    //================= 显示特效  ===============================================
    public void MargareteAtkEffect(ActorHero hero, Vector3 HitPosition, bool isDoubleAtk, SkillInfoC info)
    {
        hero.getPerformer().getAnimController().PlaySkill(0, true);

        // The caster is frozen for 2 seconds and put into the forced-move state with 1400 as its
        // argument.
        hero.SetRigid(2.0f); //动作表现强硬长度
        hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 1400);
        pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Margarete_Skill", 0.25f, 1f));

        Vector3 Dir = hero.getPerformer().getPosition() - HitPosition;
        Dir.Normalize();
        var startTime = 0f;

        startTime = 0;

        Spawner ss1 = new Spawner(hero.getPerformer().getGameObject());
        PerformHandler arrow = new PerformHandler(ss1, ss1.GetActualObject());
        // The caster is turned toward the hit point at time 0. The impact effect is shown 0.225
        // seconds later and destroyed at 0.225 + 0.26 + 2.0 = 2.485 seconds.
        arrow.PointAt(startTime, HitPosition, Vector3.zero, 0.5f);
        arrow.Start();
        startTime += 0.225f;

        const string assetName1 = "Efx/Skill/Margarete_Skill";
        Spawner handlerRT3 = new Spawner(assetName1);
        var performerRT3 = new PerformHandler(handlerRT3, hero.getPerformer().getGameObject());
        performerRT3.Show(startTime, HitPosition, new Vector3(0f, 0f, 0f));
        const float dTime2 = 2.0f;
        performerRT3.Destroy(startTime + 0.26f + dTime2, false);
        performerRT3.Start();
        //--------------------装弹阻塞时间------------
        pack.MarkAsUnstoppable(0.67f);
        //=====================================

        F_TIME = startTime;
    }

    //--------------------------three kinds of effect for skill gifts-------------------

    private void giftDrainsEffectBySelf(CanPlacedUnit Unit)
    {
        // Shows a heal effect on the unit, follows it for 3.9 seconds and destroys it at 4
        // seconds. It is started directly with Start, not through a HandlerStart task on the pack.
        Spawner Tooth = new Spawner("Efx/Skill/Heal_03");
        PerformHandler Tooth_gear = new PerformHandler(Tooth, Unit.getPerformer().getGameObject());

        Tooth_gear.Show(0, Unit.getPerformer().getGameObject(), Vector3.zero);
        Tooth_gear.Follow(0.0f, 3.9f, Unit.getPerformer().getGameObject());
        Tooth_gear.Destroy(4.0f, false);
        Tooth_gear.Start();
    }

    private void giftDrainsEffectByTarget(CanPlacedUnit unit)
    {
        // Builds the same effect as giftDrainsEffectBySelf, attached to the given unit.
        Spawner Tooth = new Spawner("Efx/Skill/Heal_03");
        PerformHandler Tooth_gear = new PerformHandler(Tooth, unit.getPerformer().getGameObject());

        Tooth_gear.Show(0, unit.getPerformer().getGameObject(), Vector3.zero);
        Tooth_gear.Follow(0.0f, 3.9f, unit.getPerformer().getGameObject());
        Tooth_gear.Destroy(4.0f, false);
        Tooth_gear.Start();
    }

    private void giftSECKILLEffect(CanPlacedUnit target)
    {

        // Explosion effect on the executed target. It is shown at time 0 and destroyed at 2
        // seconds.
        Spawner Tooth = new Spawner("Efx/Skill/Margarete_Explosion");
        PerformHandler Tooth_gear = new PerformHandler(Tooth, target.getPerformer().getGameObject());

        Tooth_gear.Show(0.0f, target.getPerformer().getGameObject(), Vector3.zero);
        Tooth_gear.Destroy(2.0f, false);
        Tooth_gear.Start();

    }
    //----------------------------end of 特效---------------
    public override int[] GetSkillEfxValues(params int[] pars)
    {
        // pars[0] selects the kind of values. 0 returns the skill's own values; any other value
        // returns one gift's values, with pars[1] as the gift slot. pars[2] is the skill ID and
        // pars[3] the level, so at least four entries are read.
        if (pars[0] == 0)
            return GetIntvSkillValues((ushort)pars[2], (byte)pars[3]);
        else
            return GetGiftEfxValues((ushort)pars[2], pars[1], (byte)pars[3]);
    }

    private int[] GetIntvSkillValues(ushort skillID, byte Level)
    {
        // A single entry: the damage value for this skill ID and level.
        int[] retValues = new int[1]; // 只需返回伤害
        retValues[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Damage, skillID, Level);
        return retValues;
    }

    private int[] GetGiftEfxValues(ushort skillID, int index, byte Level)
    {
        int[] retValues = null;
        //------------------------------------------------
        SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillID);
        //取得技能库中的 BUFF列表
        SkillLibInfoC libInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        // Loads STUN_BUFF into the shared field the same way Cast does. Slot 2 below reads the
        // buff's lifespan from this field.
        if (libInfo.BuffIDList.Count == BuffCount)
        {
            STUN_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue());
        }
        switch (index)
        {
            // Slot 0 returns the first entry of the drain gift's level table and the skill's heal
            // value.
            case 0: //吸取
                {
                    retValues = new int[2];
                    GiftInfo giftinfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(info.GiftList[0].GiftID.GetValue());
                    // Level 1 reads entry 0, as in Cast.
                    List<DWORD> list = giftinfo.LvInfo[(Level - 1)].vals;

                    retValues[0] = (int)list[0].GetValue();
                    retValues[1] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Heal, skillID, Level);
                    break;
                }

            // Slot 1 returns the HP threshold computed from the execute table and the skill's
            // magic-attack change.
            case 1: //献祭
                {
                    retValues = new int[2];
                    GiftInfo giftinfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(info.GiftList[1].GiftID.GetValue());
                    List<DWORD> list = giftinfo.LvInfo[(Level - 1)].vals;// 获取当前等级的礼包的数值表
                    retValues[0] = (int)LittleWhiteLib.CalcGiftHpValue(Level, list);
                    retValues[1] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.MagicAtkChange, skillID, Level);
                    break;
                }

            // Slot 2 returns the stun buff's lifespan and the skill's stun value.
            case 2: //晕眩，眩晕时间和概率
                {
                    retValues = new int[2];

                    //眩晕的buff时长        
                    retValues[0] = (int)STUN_BUFF.LifeSpan.GetValue();
                    //眩晕的概率
                    retValues[1] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Stun, skillID, Level);
                    break;
                }
            // Any other slot returns null.
            default:
                break;
        }
        return retValues;
    }

}
//==========玛格丽特技能的相关=======
class MargareteIntvValue
{
    //技能伤害
    public static void calcSkillDamage(DamageContext context, byte Skill_Level)
    {
        // Same as MargareteValue.calcDamage, except the skill level is passed instead of 1.
        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
        context.baseMagicDmg = LittleWhiteLib.CalcDmg(context, false,false,Skill_Level);
    }

    //吸取最大值
    public static float calcGiftDrainsMaxValue(CanPlacedUnit caster, SkillInfoC info, byte level)
    {
        // The drain pool's size is the skill's heal value at the drain gift's level.
        float value = LittleWhiteLib.CalcHeal(caster, info, false, level);
        return value;
    }

    //吸取比例
    public static float calcGiftDrainsValue(CanPlacedUnit caster, byte level, List<DWORD> values)
    {
        float value = 0;
        if (values != null && values.Count > 0)
        {
            // The first table entry is a percentage, so a stored 25 becomes 0.25. A null or empty
            // table gives 0, and each drain then heals 0.
            value = (float)values[0].GetValue() / 100f;
        }
        return value;
    }

    public static float calcGiftSeckillValue(CanPlacedUnit caster, byte level, List<DWORD> values)
    {
        float value = 0;
        // A null table, or one with fewer than three entries, gives a threshold of 0.
        if (values != null && values.Count >= 3)
            value = LittleWhiteLib.CalcGiftAtkValue(caster, level, values, false);
        return value;
    }

    //秒杀后增加的攻击力
    public static float calcGiftSeckillATKValue(CanPlacedUnit caster, SkillInfoC info, byte level)
    {
        // This is the magic attack added after each execute, at the execute gift's level.
        float value = LittleWhiteLib.CalcAtkChange(caster, info, false, level);
        return value;
    }

    public static bool calcIsStun(CanPlacedUnit caster, CanPlacedUnit target, SkillInfoC info, byte level)
    {
        bool isStun = false;
        // The result comes wholly from LittleWhiteLib.CalcStun with the skill ID and the stun gift
        // level.
        isStun = LittleWhiteLib.CalcStun(caster, target, info.id.GetValue(), 0, level);

        return isStun;
    }
}
