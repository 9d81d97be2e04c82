/*
 * Runs a summoned chain unit's passive skill, which boosts allies according to the gifts of
 * whoever summoned it. Cast takes the summoner's gift list and skill level, either from the hero
 * directly or, for a non-hero summoner, through its first active skill, and records three gift
 * levels by their position in that list. It loads seven buffs from the skill library, puts the
 * life and heal buffs on the chain, and queues one immediate area pass whose callback, aoeOp, adds
 * attack, defence and stun buffs to every ally in range. GetSkillEfxValues returns display numbers
 * for the skill or one gift, and reloads the buffs it reads.
 */
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using Harmonic;

public class ChainGold : SkillScript
{
    /// <summary>
    /// 特效节点个数
    /// </summary>
    private const int EffectCount = 7;

    private byte ATK_LEVEL;
    private byte DEF_LEVEL;
    private byte STUN_LEVEL;

    private List<DWORD> ATK_VALUES;
    private List<DWORD> DEF_VALUES;
    private List<DWORD> STUN_VALUES;

    private BuffInfoC LIFE_BUFF_INFO;
    private BuffInfoC HEAL_BUFF_INFO;
    private BuffInfoC ATK_PHYSICAL_BUFF_INFO;
    private BuffInfoC ATK_MAGIC_BUFF_INFO;
    private BuffInfoC DEF_PHYSICAL_BUFF_INFO;
    private BuffInfoC DEF_MAGIC_BUFF_INFO;
    private BuffInfoC STUN_BUFF_INFO;

    public override void Cast(SkillContext context)
    {
        var Caster = context.caster;
        PsvtSkillItem info = context.psvSkillItem;
        SkillInfoC Info = context.skillInfo;

        // The summoner's gifts and level decide every buff this skill adds.
        CanPlacedUnit ChainOwner = context.caster.SummonMaster;

        // Starts at 1; both branches below replace it.
        byte level = 1;
        List<GiftAttribute> GiftList;
        CanPlacedUnit hero;
        if (ChainOwner.IsHero) //创建者是英雄
        {
            var chainHero = ChainOwner as ActorHero;
            GiftList = chainHero.GetGiftAttrList();
            hero = chainHero;
            level = chainHero.GetIntvSkillLv();
        }
        else
        {
            hero = ChainOwner;
            // For a non-hero summoner, the gifts are read through its first active skill ID, and
            // the level comes from the helper used for monster heroes.
            SkillInfoC skillIntv = SkillInfoC_Reader.getInstance().getInfo(hero.unitAttribute.InitiativeSkillIDList[0]); //主动技能
            GiftList = TelvaTorLib.setMonsterHeroGift(hero, skillIntv);
            level = TelvaTorLib.setMonsterHeroSkillLevel(hero);
        }

        //超链天赋等级
        foreach (var item in GiftList)
        {
            var giftID = (ushort)item.GiftID;
            var giftLevel = (byte)item.GiftLevel;
            GiftInfo info2 = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(giftID);

            var vals = info2.LvInfo[giftLevel - 1].vals;

            // Gifts are matched against positions in the summoner's own gift list: 0 attack, 1
            // defence, 2 stun. The list therefore needs at least three entries, and level 1 reads
            // LvInfo[0].
            if (giftID == GiftList[0].GiftID)//攻击天赋
            {
                ATK_LEVEL = giftLevel;
                ATK_VALUES = vals;
            }
            else if (giftID == GiftList[1].GiftID) //防御天赋
            {
                DEF_LEVEL = giftLevel;
                DEF_VALUES = vals;
            }
            else if (giftID == GiftList[2].GiftID) //眩晕天赋
            {
                STUN_LEVEL = giftLevel;
                STUN_VALUES = vals;
            }
        }

        // The library ID comes from the passive skill item, not from the skill info.
        SkillLibInfoC libInfo = SkillLibInfoC_Reader.getInstance().getInfo(info.libId);
        // Buff order is 0 life, 1 heal, 2 physical attack, 3 magic attack, 4 physical defence, 5
        // magic defence, 6 stun; nothing is loaded unless exactly seven are listed.
        if (libInfo.BuffIDList.Count == EffectCount)
        {
            LIFE_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue()); //超链本身
            HEAL_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[1].BuffID.GetValue()); //超链回血
            ATK_PHYSICAL_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[2].BuffID.GetValue());//攻击增益（物理，魔法）
            ATK_MAGIC_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[3].BuffID.GetValue());
            DEF_PHYSICAL_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[4].BuffID.GetValue()); //防御增益（物理，魔法）
            DEF_MAGIC_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[5].BuffID.GetValue());
            STUN_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[6].BuffID.GetValue()); //眩晕
        }

        // Both buffs go on the chain at the summoner's level. The passive item is stored as a heal
        // buff parameter before the heal buff is added.
        if (LIFE_BUFF_INFO != null && HEAL_BUFF_INFO != null)
        {
            pack.PushTask(new AddBuff(0.0f, Caster, Caster, this.LIFE_BUFF_INFO, level));
            //KEY_MAGIC_CIRCEL_SKILL_INFO
            Caster.GetBuffController().SetParamter(HEAL_BUFF_INFO.id.GetValue(), "KEY_MAGIC_CIRCEL_SKILL_INFO", info);
            pack.PushTask(new AddBuff(0.0f, Caster, Caster, this.HEAL_BUFF_INFO, level));
        }

        // The pass runs at once with a null skill info, takes its cells from the passive item's
        // own info, and covers ground and sky.
        pack.PushTask(new GenericAOE(0.0f, Caster, null, Caster.getCell(), TelvaTorLib.getAoeCells(info.info),
        aoeOp, new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }));
    }

    /// <summary>
    /// 方法Aoe
    /// </summary>
    private void aoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
        //这个技能仅命中建筑物一次
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        foreach (var item in Units)
        {
            // Each ally in range, the chain included, gets the buffs of every gift whose level is
            // above zero and whose buffs loaded; enemies get nothing.
            if (caster.sideType == item.sideType)
            {
                if (ATK_LEVEL > 0 && ATK_PHYSICAL_BUFF_INFO != null && ATK_MAGIC_BUFF_INFO != null)
                {
                    //物理攻击，攻速增加
                    pack.PushTask(new AddBuff(0.0f, caster, item, this.ATK_PHYSICAL_BUFF_INFO, ATK_LEVEL));
                    //魔法攻击增加
                    pack.PushTask(new AddBuff(0.0f, caster, item, this.ATK_MAGIC_BUFF_INFO, ATK_LEVEL));
                }

                if (DEF_LEVEL > 0 && DEF_PHYSICAL_BUFF_INFO != null && DEF_MAGIC_BUFF_INFO != null)
                {
                    //物理护甲
                    pack.PushTask(new AddBuff(0.0f, caster, item, this.DEF_PHYSICAL_BUFF_INFO, DEF_LEVEL));
                    //魔法护甲
                    pack.PushTask(new AddBuff(0.0f, caster, item, this.DEF_MAGIC_BUFF_INFO, DEF_LEVEL));
                }

                // The stun gift adds a single buff, at the stun gift's level.
                if (STUN_LEVEL > 0 && STUN_BUFF_INFO != null)
                {
                    //眩晕免疫
                    pack.PushTask(new AddBuff(0.0f, caster, item, this.STUN_BUFF_INFO, STUN_LEVEL));
                }
            }
        }
    }

    /// <summary>
    /// pars[0] chooses the source: 0 means the skill's heal buff, anything else means gift index
    /// pars[1]. pars[2] is the skill ID and pars[3] the level, so at least four values are read.
    /// </summary>
    public override int[] GetSkillEfxValues(params int[] pars)
    {
        // pars[0] 天赋标记
        if (pars[0] == 0)
        {
            return GetIntvSkillValues((ushort)pars[2], (byte)pars[3]);
        }
        else
        {
            return GetGiftEfxValues((ushort)pars[2], pars[1], (byte)pars[3]);
        }
    }

    private int[] GetIntvSkillValues(ushort skillID, byte Level)
    {
        // Returns two numbers: the heal buff's lifespan and its value at Level.
        int[] pars = new int[2];

        SkillInfoC info = SkillInfoC_Reader.getInstance().getInfo(skillID);
        SkillLibInfoC libInfo = SkillLibInfoC_Reader.getInstance().getInfo(info.LibId.GetValue());
        if (libInfo.BuffIDList.Count == EffectCount)
        {
            // Only the heal buff is reloaded; if the library does not list seven buffs, whatever
            // HEAL_BUFF_INFO already holds is read.
            HEAL_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[1].BuffID.GetValue()); //超链回血
        }

        pars[0] = (int)HEAL_BUFF_INFO.LifeSpan.GetValue();
        pars[1] = LittleWhiteLib.CalcBuffValue(HEAL_BUFF_INFO.id.GetValue(), Level);

        return pars;
    }

    private int[] GetGiftEfxValues(ushort skillID, int index, byte Level)
    {
        // Stays null for an index outside 0 to 2, so the caller gets null back.
        int[] pars = null;

        SkillInfoC info = SkillInfoC_Reader.getInstance().getInfo(skillID);
        SkillLibInfoC libInfo = SkillLibInfoC_Reader.getInstance().getInfo(info.LibId.GetValue());
        if (libInfo.BuffIDList.Count == EffectCount)
        {
            LIFE_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue()); //超链本身
            HEAL_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[1].BuffID.GetValue()); //超链回血
            ATK_PHYSICAL_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[2].BuffID.GetValue());//攻击增益（物理，魔法）
            ATK_MAGIC_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[3].BuffID.GetValue());
            DEF_PHYSICAL_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[4].BuffID.GetValue()); //防御增益（物理，魔法）
            DEF_MAGIC_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[5].BuffID.GetValue());
            STUN_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[6].BuffID.GetValue()); //眩晕
        }

        // Index 0 reports the physical attack buff, 1 the physical defence buff and 2 the stun
        // buff, each at Level; the magic buffs are not reported.
        switch (index)
        {
            case 0:
                pars = new int[1];
                pars[0] = LittleWhiteLib.CalcBuffValue(ATK_PHYSICAL_BUFF_INFO.id.GetValue(), Level);
                break;

            case 1:
                pars = new int[1];
                pars[0] = LittleWhiteLib.CalcBuffValue(DEF_PHYSICAL_BUFF_INFO.id.GetValue(), Level);
                break;

            case 2:
                pars = new int[1];
                pars[0] = LittleWhiteLib.CalcBuffValue(STUN_BUFF_INFO.id.GetValue(), Level);
                break;

            default:
                break;
        }

        return pars;
    }
}
