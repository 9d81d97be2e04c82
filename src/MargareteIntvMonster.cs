/*
 * Runs the same area skill and three add-ons as MargareteIntv, but for an AI-driven caster. The
 * skill level and gift list come from TelvaTorLib helpers for the caster instead of the cast
 * context, and the hit position is the target unit's position. Cast matches gifts to the skill's
 * three slots, stores their levels and tables in fields, loads the stun buff, plays the effects
 * and queues a delayed area task. That task calls AoeOP, which deals damage and applies drain,
 * execute and stun per enemy using MargareteIntvValue for every number.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Harmonic;
using inch.dramevo;

public class MargareteIntvMonster : SkillScript
{

    /// <summary>
    /// Unlike MargareteIntv, the library must list exactly two buffs here, and the first one is
    /// used as the stun buff.
    /// </summary>
    private const int BuffCount = 2;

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

    float F_TIME = 0;

    public MargareteIntvMonster()
    {

    }

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster; //释放主体
        CanPlacedUnit target = context.target;
        SkillInfoC info = context.skillInfo;

        // 获取AI设定的技能等级
        Skill_Level = TelvaTorLib.setMonsterHeroSkillLevel(caster);

        //================礼包等级==================
        // 根据AI配置的技能等级创建礼包配置
        List<GiftAttribute> giftList = TelvaTorLib.setMonsterHeroGift(caster, info);
        // The position is read at cast time, so the area lands on the cell found below even if the
        // target moves before the task fires.
        Vector3 HitPosition = target.getPerformer().getPosition();
        //=======================技能礼包部分=============================        
        List<GiftItem> giftLists = info.GiftList;


        //=============================================
        if (giftLists.Count == GListCount)
        {
            foreach (GiftAttribute at in giftList)
            {
                ushort GiftID = at.GiftID;
                byte GiftLevel = at.GiftLevel;

                GiftInfo giftinfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(GiftID);
                // Level 1 reads entry 0, so gift levels from the AI helper start at 1.
                List<DWORD> list = giftinfo.LvInfo[(GiftLevel - 1)].vals;// 获取当前等级的礼包的数值表

                // Slot order gives the meaning: 0 drain, 1 execute, 2 stun. A gift matching none
                // of them is skipped.
                if (GiftID == giftLists[0].GiftID.GetValue())
                {
                    DRAINS_LEVEL = (GiftLevel);
                    DRAINS_VALUE = list;
                }
                else if (GiftID == giftLists[1].GiftID.GetValue())
                {
                    SECKILL_LEVEL = (GiftLevel);
                    SECKILL_VALUE = list;
                }
                else if (GiftID == giftLists[2].GiftID.GetValue())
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
            STUN_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue());
        }

        GameGridN gGrid = GameAttack.gCtl.GetAIManager().GetGameGridN();

        // The area is centred on the cell under the target, not on the unit itself.
        Cell HitCell = gGrid.GetCell(CellHelp.Vec3ToPos2D(HitPosition));//获取目标格

        // This sets F_TIME to 0.225, which the task below reads as its delay.
        MargareteAtkEffect(caster, HitPosition, false, info);
        pack.PushTask(new GenericAOE(F_TIME, caster, info, HitCell, TelvaTorLib.getAoeCells(info, 0), AoeOP, GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky));

    }

    public void AoeOP(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
        //只对防御单位有效
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);

        //======== 吸取  ====================

        float drainsMaxValue = 0;
        float drainsValue = 0;

        // The drain pool and fraction are computed once per area hit and shared by every enemy
        // struck.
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
                    // Example: a pool of 50 and a fraction of 0.1 against hits of 200, 200 and 200
                    // heal 20, 20 and then the remaining 10. After that the pool is 0 and drain
                    // stops.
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
                    // The threshold is 0 when the execute table is missing or has fewer than three
                    // entries.
                    float drainsATKValue = MargareteIntvValue.calcGiftSeckillValue(caster, SECKILL_LEVEL, SECKILL_VALUE);
                    if (unit.unitAttribute.HP < drainsATKValue)
                    {
                        giftSECKILLEffect(unit); //确保在杀死之前对目标放技能效果
                        DamageContext dmgSECKILL = DamageFactory.DamageContextPool.GetObject();
                        dmgSECKILL.srcUnit = caster;
                        dmgSECKILL.target = unit;
                        dmgSECKILL.srcSkillID = info.id.GetValue();
                        dmgSECKILL.directDmg = true; // 忽略所有减免，直接造成致死性伤害
                        dmgSECKILL.baseMagicDmg = float.MaxValue;
                        // Runs after the ordinary damage task queued with delay 0 for the same
                        // enemy.
                        pack.PushTask(new DoDamage(0.1f, dmgSECKILL));

                        //献祭 增加的攻击力

                        float addATK = MargareteIntvValue.calcGiftSeckillATKValue(caster, info, SECKILL_LEVEL);
                        // Every execute uses the same skill-ID key for the caster's added magic
                        // attack.
                        caster.AttrEnhance(info.id.GetValue().ToString(), AttrEnhanceType.MagicAtkPlus, addATK);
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
                        pack.PushTask(new AddBuff(0, caster, unit, STUN_BUFF, STUN_LEVEL));
                    }
                }
            }
        }

    }

    //================= 显示特效  ===============================================
    public void MargareteAtkEffect(CanPlacedUnit hero, Vector3 HitPosition, bool isDoubleAtk, SkillInfoC info)
    {
        // This takes a plain CanPlacedUnit instead of ActorHero, and otherwise plays the same
        // animation, freeze, sound and effects as MargareteIntv's version.
        hero.getPerformer().getAnimController().PlaySkill(0, true);

        hero.SetRigid(2.0f);
        hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 1400);
        pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Margarete_Skill", 0.25f, 1f));

        Vector3 Dir = hero.getPerformer().getPosition() - HitPosition;
        Dir.Normalize();
        var startTime = 0f;

        startTime = 0;

        Spawner ss1 = new Spawner(hero.getPerformer().getGameObject());
        PerformHandler arrow = new PerformHandler(ss1, ss1.GetActualObject());
        // Turn toward the hit point at time 0. The impact effect is shown 0.225 seconds later and
        // destroyed at 2.485 seconds.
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
        // Heal effect on the caster: it follows the unit for 3.9 seconds and is destroyed at 4
        // seconds.
        Spawner Tooth = new Spawner("Efx/Skill/Heal_03");
        PerformHandler Tooth_gear = new PerformHandler(Tooth, Unit.getPerformer().getGameObject());

        Tooth_gear.Show(0, Unit.getPerformer().getGameObject(), Vector3.zero);
        Tooth_gear.Follow(0.0f, 3.9f, Unit.getPerformer().getGameObject());
        Tooth_gear.Destroy(4.0f, false);
        Tooth_gear.Start();
    }

    private void giftDrainsEffectByTarget(CanPlacedUnit unit)
    {
        Spawner Tooth = new Spawner("Efx/Skill/Heal_03");
        PerformHandler Tooth_gear = new PerformHandler(Tooth, unit.getPerformer().getGameObject());

        Tooth_gear.Show(0, unit.getPerformer().getGameObject(), Vector3.zero);
        Tooth_gear.Follow(0.0f, 3.9f, unit.getPerformer().getGameObject());
        Tooth_gear.Destroy(4.0f, false);
        Tooth_gear.Start();
    }

    private void giftSECKILLEffect(CanPlacedUnit target)
    {

        // Explosion effect on the executed target, destroyed at 2 seconds.
        Spawner Tooth = new Spawner("Efx/Skill/Margarete_Explosion");
        PerformHandler Tooth_gear = new PerformHandler(Tooth, target.getPerformer().getGameObject());

        Tooth_gear.Show(0.0f, target.getPerformer().getGameObject(), Vector3.zero);
        Tooth_gear.Destroy(2.0f, false);
        Tooth_gear.Start();

    }
    //----------------------------end of 特效---------------
}
