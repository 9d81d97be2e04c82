/*
 * Casts a hero's active skill that buffs the caster and repeatedly marks nearby allies. Cast
 * matches three gifts by position in the skill's gift list, loads seven buffs from the skill
 * library and stops if any of them is missing. It then plays the effect and queues five area
 * passes one second apart; their callback, aoeOp, puts a transfer buff on each ally in range. It
 * also queues the caster's own buffs, writing each buff's parameters to the buff controller before
 * that buff is added.
 */
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using Harmonic;

public class BruttoIntv : SkillScript
{
    /// <summary>
    /// 特效节点个数
    /// </summary>
    private const int EffectCount = 7;
    /// <summary>
    /// Gift matching runs only when the skill lists exactly this many gifts.
    /// </summary>
    private const int GListCount = 3;

    private byte Skill_Level;

    private byte HEAL_LEVEL;
    private byte HIT_LEVEL;
    private byte SHIELD_LEVEL;

    private List<DWORD> HEAL_VALUES;
    private List<DWORD> HIT_VALUES;
    private List<DWORD> SHIELD_VALUES;

    private BuffInfoC TRANSFER_BUFF_INFO;
    private BuffInfoC INJURED_BUFF_INFO;
    private BuffInfoC PHY_DEF_BUFF_INFO;
    private BuffInfoC MAG_DEF_BUFF_INFO;
    private BuffInfoC HEAL_BUFF_INFO;
    private BuffInfoC HIT_BUFF_INFO;
    private BuffInfoC SHIELD_BUFF_INFO;

    public override void Cast(SkillContext context)
    {
        // Because of the `as`, a caster that is not an ActorHero becomes null here.
        var Caster = context.caster as ActorHero; //技能释放者
        var pos = context.position; //技能释放位置
        SkillInfoC Info = context.skillInfo;
        // The level comes from the context, not from the caster, and it sets the level of the
        // transfer buff and of both defence buffs.
        Skill_Level = context.IntvSkillLv;

        List<GiftAttribute> GiftList = context.giftList; //天赋技能等级

        var gList = Info.GiftList;
        // Gift IDs are compared with positions 0, 1 and 2 of the skill's gift list (heal, hit,
        // shield). Levels start at 1, so level 1 reads LvInfo[0].
        if (gList.Count == GListCount)
        {
            foreach (var gift in GiftList)
            {
                var giftID = (ushort)gift.GiftID;
                var giftLevel = (byte)gift.GiftLevel;
                GiftInfo info = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(giftID);

                var vals = info.LvInfo[giftLevel - 1].vals;

                if (giftID == gList[0].GiftID.GetValue())//治疗天赋
                {
                    HEAL_LEVEL = giftLevel;
                    HEAL_VALUES = vals;
                }
                else if (giftID == gList[1].GiftID.GetValue())//打击天赋
                {
                    HIT_LEVEL = giftLevel;
                    HIT_VALUES = vals;
                }
                else if (giftID == gList[2].GiftID.GetValue())//护盾天赋
                {
                    SHIELD_LEVEL = giftLevel;
                    SHIELD_VALUES = vals;
                }
            }
        }

        SkillLibInfoC libInfo = SkillLibInfoC_Reader.getInstance().getInfo(Info.LibId.GetValue());
        // Buff order in the library is 0 transfer, 1 injured, 2 physical defence, 3 magic defence,
        // 4 heal, 5 hit, 6 shield; nothing is loaded unless exactly seven are listed.
        if (libInfo.BuffIDList.Count == EffectCount)
        {
            TRANSFER_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue()); //转移痛苦
            INJURED_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[1].BuffID.GetValue());
            PHY_DEF_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[2].BuffID.GetValue());
            MAG_DEF_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[3].BuffID.GetValue());
            HEAL_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[4].BuffID.GetValue());
            HIT_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[5].BuffID.GetValue());
            SHIELD_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[6].BuffID.GetValue());
        }

        // If any buff is missing, the cast ends before the effect, the area passes or any buff is
        // queued.
        if (TRANSFER_BUFF_INFO == null || INJURED_BUFF_INFO == null || PHY_DEF_BUFF_INFO == null || MAG_DEF_BUFF_INFO == null || 
            HEAL_BUFF_INFO == null || HIT_BUFF_INFO == null || SHIELD_BUFF_INFO == null)
            return;

        // playEffect returns 0.5 seconds (0.1 plus 0.4); this is the delay of the first area pass
        // and of every self buff.
        float beginTime = playEffect(Caster);

        // Passes fire at beginTime plus 0 to 4, so with beginTime 0.5 they run at 0.5, 1.5, 2.5,
        // 3.5 and 4.5 seconds, and each one re-scans the caster's area.
        for (int i = 0; i < 5; i++)
        {
            pack.PushTask(new GenericAOE(beginTime + i, Caster, Info, Caster.getCell(), TelvaTorLib.getAoeCellsByBigSize(Info),
            aoeOp, new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }));
        }
        // The injured value parameter is reset to 0 before the injured buff is added at level 1.
        Caster.GetBuffController().SetParamter(INJURED_BUFF_INFO.id.GetValue(), "KEY_INJURED_VALUE", 0);
        pack.PushTask(new AddBuff(beginTime, Caster, Caster, INJURED_BUFF_INFO, 1));
        pack.PushTask(new AddBuff(beginTime, Caster, Caster, PHY_DEF_BUFF_INFO, Skill_Level));
        pack.PushTask(new AddBuff(beginTime, Caster, Caster, MAG_DEF_BUFF_INFO, Skill_Level));

        if (HEAL_LEVEL > 0)
        {
            // The heal depends only on the level; for example, level 2 gives 122 + 38 = 160. The
            // heal buff receives it through the KEY_HEAL_VALUE parameter.
            float healCount = BruttoSkillValue.calcHeal(Caster, HEAL_LEVEL, HEAL_VALUES);

            Caster.GetBuffController().SetParamter(HEAL_BUFF_INFO.id.GetValue(), "KEY_HEAL_VALUE", healCount); //兼容buff持续恢复值

            pack.PushTask(new AddBuff(beginTime, Caster, Caster, HEAL_BUFF_INFO, HEAL_LEVEL));
        }

        if (HIT_LEVEL > 0)
        {
            // With the hit gift on, the injured buff's own ID is stored under the injured buff,
            // and the skill info under the hit buff, before the hit buff is added.
            Caster.GetBuffController().SetParamter(INJURED_BUFF_INFO.id.GetValue(), "KEY_INJURED_BUFFID", INJURED_BUFF_INFO.id.GetValue());
            Caster.GetBuffController().SetParamter(HIT_BUFF_INFO.id.GetValue(), "KEY_DAMAGE_RANGE_INFOC", Info);
            pack.PushTask(new AddBuff(beginTime, Caster, Caster, HIT_BUFF_INFO, HIT_LEVEL));
        }

        if (SHIELD_LEVEL > 0)
        {
            // Shield level 1 gives a shield of 2180 + 280 = 2460 and an offset limit of 218 + 28 =
            // 246; both are passed as shield buff parameters.
            float shieldCount = BruttoSkillValue.calcShieldValue(SHIELD_LEVEL);
            float offsetCE = BruttoSkillValue.calcOffsetLimit(SHIELD_LEVEL);

            Caster.GetBuffController().SetParamter(SHIELD_BUFF_INFO.id.GetValue(), "KEY_SHIELD_VALUE", shieldCount);
            Caster.GetBuffController().SetParamter(SHIELD_BUFF_INFO.id.GetValue(), "KEY_OFFSET_LIMIT", offsetCE);

            pack.PushTask(new AddBuff(beginTime, Caster, Caster, SHIELD_BUFF_INFO, SHIELD_LEVEL));
        }
    }

    /// <summary>
    /// 方法Aoe
    /// </summary>
    private void aoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> units)
    {
        //这个技能仅命中建筑物一次
        LittleWhiteLib.FilterUnitToOne(inch.dramevo.UnitsType_Enum.UnitsType_DefenceFlag, ref units);
        foreach (var item in units)
        {
            // Only allies other than the caster get the transfer buff, at Skill_Level, and every
            // pass adds it again to allies still in range.
            if (item.sideType == caster.sideType && item != caster)
            {
                pack.PushTask(new AddBuff(0f, caster, item, TRANSFER_BUFF_INFO, Skill_Level));
            }
        }
    }
    /// <summary>
    /// 技能特效
    /// </summary>
    private float playEffect(CanPlacedUnit hero)
    {
        // Timeline: the sound plays at 0, the effect shows at 0.25 seconds and is destroyed at 7.1
        // seconds, and the return value is 0.5 seconds.
        float beginTime = 0.1f;

        pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Brutto_Skill", 0f, 1.0f));
        //技能动画
        hero.getPerformer().getAnimController().PlaySkill(0, true);
        // A rigid time of 5.5 seconds matches the 5500 ms forced-move state, and both outlast the
        // last area pass at 4.5 seconds.
        hero.SetRigid(5.5f);
        hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 5500);
        //技能释放特效
        Spawner Effect = new Spawner("Efx/Skill/Brutto_Skill");
        PerformHandler HandleEffect = new PerformHandler(Effect, hero.getPerformer().getGameObject());
        HandleEffect.Show((beginTime + 0.15f), hero.getPerformer().getGameObject(), new Vector3(0, 0, 0));
        HandleEffect.Destroy((beginTime + 7), false);
        HandleEffect.Start();
        beginTime += 0.4f;
        return beginTime;
    }
}
