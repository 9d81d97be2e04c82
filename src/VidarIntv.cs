/*
 * Casts Vidar's intervention skill on the caster. Cast reads the caster's gift levels, plays the
 * wind-up through HighOctaneEffect, loads four buff records from the skill's library entry and
 * queues self-buffs on the action pack. Gift levels, gift value lists and buff records are
 * instance fields, and GetSkillEfxValues and its helpers refill the buff fields from the same
 * library layout when building display numbers. VidarSkillValue holds the static formulas;
 * calcDeadBoomDamage is called here and from VidarIntvMonster. HighOctaneEffect must run before
 * any buff is queued because it sets BUFF_TIME.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;
using JokerConfig;

public class VidarIntv : SkillScript
{

    private const int EffectCount = 4;
    private const int GListCount = 3;
    private const float BASE_BUFF_TIME = 6f;
    
    /// <summary>
    /// Holds 0 until HighOctaneEffect sets it to 0.675. It is then passed as the first AddBuff
    /// argument for every buff Cast queues.
    /// </summary>
    private float BUFF_TIME;
    
    /// <summary>
    /// Gift levels from Cast, where 0 skips that gift's buff. Cast does not clear them, so a level
    /// set by an earlier cast on the same instance stays unless a matching gift overwrites it.
    /// </summary>
    private byte MAGIC_DEF_LEVEL;
    private byte ELECT_LEVEL;
    private byte DEAD_BOOM_LEVEL;
    private List<DWORD> MAGIC_DEF_VALUES;
    private List<DWORD> ELECT_VALUES;
    private List<DWORD> DEAD_BOOM_VALUES;
    /// <summary>
    /// Buff records taken by list position from the skill library: 0 status, 1 magic defence, 2
    /// elect, 3 elect stun. They stay as they were when the list does not hold exactly EffectCount
    /// entries.
    /// </summary>
    private BuffInfoC STATUS_BUFF_INFO;
    private BuffInfoC MAGIC_DEF_BUFF_INFO;
    private BuffInfoC ELECT_BUFF_INFO;
    private BuffInfoC ELECT_STUN_BUFF_INFO;
    
    public override void Cast(SkillContext context)
    {
        ActorHero hero = context.caster as ActorHero;
        Vector3 HitPosition = context.position;        
        SkillInfoC info = context.skillInfo;   
        List<GiftAttribute> GiftInfoList = context.giftList;
        List<GiftItem> GiftList = info.GiftList;
        // Gifts are matched only when the skill defines exactly three. Each owned gift's ID is
        // compared with slots 0, 1 and 2 in that order, and an ID matching none of them is
        // ignored.
        if (GiftList.Count == GListCount)
        {
            foreach (GiftAttribute attr in GiftInfoList)
            {
                ushort GiftId = attr.GiftID;
                byte GiftLevel = attr.GiftLevel;
                GiftInfo gInfo = Skill_Set.getInstance().GetGiftInfoByID(GiftId);
                // Levels are 1-based: level 1 reads LvInfo[0], and a GiftLevel of 0 gives index
                // -1.
                List<DWORD> GiftValue = gInfo.LvInfo[GiftLevel - 1].vals;
                if (GiftId == GiftList[0].GiftID.GetValue())   //MAGIC_DEF_UP
                {
                    MAGIC_DEF_LEVEL = GiftLevel;
                    MAGIC_DEF_VALUES = GiftValue;
                }
                else if (GiftId == GiftList[1].GiftID.GetValue())  //ELECT_STATUS
                {
                    ELECT_LEVEL = GiftLevel;
                    ELECT_VALUES = GiftValue;
                }
                else if (GiftId == GiftList[2].GiftID.GetValue())  //DEAD_BOOM
                {                    
                    DEAD_BOOM_LEVEL = GiftLevel;
                    DEAD_BOOM_VALUES = GiftValue;
                }
            }
        }

        // Clears speed-change buffs on the hero before HighOctaneEffect puts it into the
        // forced-move state.
        hero.RemoveBuffByType(EffectRule_Type_Enum.SpeedChange);
        
        // Must come before the AddBuff tasks below, because it sets BUFF_TIME, which each of them
        // reads.
        HighOctaneEffect(hero, HitPosition, info, GiftInfoList);

        SkillLibInfoC smInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        if (smInfo.BuffIDList.Count == EffectCount)
        {
            STATUS_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(smInfo.BuffIDList[0].BuffID.GetValue());
            MAGIC_DEF_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(smInfo.BuffIDList[1].BuffID.GetValue());
            ELECT_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(smInfo.BuffIDList[2].BuffID.GetValue());
            ELECT_STUN_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(smInfo.BuffIDList[3].BuffID.GetValue());
        }

        // Without the status record, no gift buff or buff-controller parameter is set. The status
        // AddBuff at the end is queued outside this check.
        if (STATUS_BUFF_INFO != null)
        {
            //魔防增加
            if (MAGIC_DEF_BUFF_INFO != null && MAGIC_DEF_LEVEL > 0)
            {
                pack.PushTask(new AddBuff(BUFF_TIME, hero, hero, MAGIC_DEF_BUFF_INFO, MAGIC_DEF_LEVEL));
            }

            //雷霆免疫眩晕状态
            if (ELECT_BUFF_INFO != null && ELECT_STUN_BUFF_INFO != null && ELECT_LEVEL > 0)
            {
                // The stun record is stored on the hero's buff controller under the elect buff's
                // ID before that buff is queued, so it is already present when the queued task
                // runs.
                hero.GetBuffController().SetParamter(ELECT_BUFF_INFO.id.GetValue(), "KEY_VIDAR_STUN_BUFF_INFO", ELECT_STUN_BUFF_INFO);
                pack.PushTask(new AddBuff(BUFF_TIME, hero, hero, ELECT_BUFF_INFO, ELECT_LEVEL));
            }

            //死亡kaboom
            if (DEAD_BOOM_LEVEL > 0)
            {
                // The damage is computed now from the hero's stats and stored under the status
                // buff's ID, so it reflects the hero at cast time.
                float damage = VidarSkillValue.calcDeadBoomDamage(hero, DEAD_BOOM_LEVEL, DEAD_BOOM_VALUES);
                hero.GetBuffController().SetParamter(STATUS_BUFF_INFO.id.GetValue(), "KEY_VIDAR_DEAD_BOOM_DAMAGE", damage);
            }
        }
        //状态
        pack.PushTask(new AddBuff(BUFF_TIME, hero, hero, STATUS_BUFF_INFO, context.IntvSkillLv));
    }

    private void HighOctaneEffect(CanPlacedUnit hero, Vector3 HitPosition, SkillInfoC info, List<GiftAttribute> GiftInfoList)
    {
        // Wind-up sequence: skill animation 0, SetRigid(1.3), forced-move state with 1300, and
        // sound at 0.65. The CatBot effect is shown at 0.675, pointed along (0, 0, 1), and
        // destroyed at 3.175 (0.675 + 2.5).
        hero.getPerformer().getAnimController().PlaySkill(0, true);
        hero.SetRigid(1.3f);
        hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 1300);

        pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Vidar_Skill", 0.65f));

        float fTime = 0.675f;
        
        Harmonic.Spawner spawn = new Harmonic.Spawner("Efx/Skill/CatBot_01");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(spawn, hero.getPerformer().getGameObject());
        handler.Show(fTime, hero.getPerformer().getGameObject(), Vector3.zero);
        handler.PointAt(fTime, hero.getPerformer().getGameObject(), new Vector3(0, 0, 1));
        handler.Destroy(fTime + 2.5f, false);
        handler.Start();

        // The unstoppable mark uses 0.5, and the camera shake starts together with the effect at
        // fTime.
        pack.MarkAsUnstoppable(0.5f);
        pack.PushTask(new DoShakeCamera("CatBot", 1f, fTime, true));

        BUFF_TIME = fTime;
    }

    /// <summary>
    /// Returns display numbers. A pars[0] of 0 selects the intervention skill and any other value
    /// selects a gift; pars[1] is the gift index, pars[2] the skill ID and pars[3] the level. For
    /// example, (1, 1, id, 2) returns the elect values at level 2.
    /// </summary>
    public override int[] GetSkillEfxValues(params int[] pars)
    {
        if (pars[0] == 0)
        {
            return GetIntvSkillValues((ushort)pars[2], (byte)pars[3]);
        }
        else
        {
            return GetGiftEfxValues((ushort)pars[2], pars[1], (byte)pars[3]);
        }
    }

    /// <summary>
    /// Returns [status buff LifeSpan, status buff value at Level]. If the library list is not
    /// exactly four entries long, it uses whatever STATUS_BUFF_INFO an earlier call left.
    /// </summary>
    private int[] GetIntvSkillValues(UInt16 skillID, byte Level)
    {
        int[] values = new int[2];
        SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillID);
        SkillLibInfoC smInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        if (smInfo.BuffIDList.Count == EffectCount)
        {
            STATUS_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(smInfo.BuffIDList[0].BuffID.GetValue());
        }
        values[0] = (int)STATUS_BUFF_INFO.LifeSpan.GetValue();
        values[1] = LittleWhiteLib.CalcBuffValue(STATUS_BUFF_INFO.id.GetValue(), Level);
        return values;
    }

    /// <summary>
    /// Index 0 returns [magic defence buff value]. Index 1 returns [stun buff LifeSpan, elect buff
    /// value]. Index 2 returns [attack value from the third gift's level data]. Any other index
    /// returns null.
    /// </summary>
    private int[] GetGiftEfxValues(UInt16 skillID, int index, byte Level)
    {
        int[] values = null;

        SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillID);
        SkillLibInfoC smInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        if (smInfo.BuffIDList.Count == EffectCount)
        {
            MAGIC_DEF_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(smInfo.BuffIDList[1].BuffID.GetValue());
            ELECT_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(smInfo.BuffIDList[2].BuffID.GetValue());
            ELECT_STUN_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(smInfo.BuffIDList[3].BuffID.GetValue());
        }

        switch (index)
        {
            case 0:
                values = new int[1];
                values[0] = LittleWhiteLib.CalcBuffValue(MAGIC_DEF_BUFF_INFO.id.GetValue(), Level);
                break;
            case 1:
                values = new int[2];
                values[0] = (int)ELECT_STUN_BUFF_INFO.LifeSpan.GetValue();
                values[1] = LittleWhiteLib.CalcBuffValue(ELECT_BUFF_INFO.id.GetValue(), Level);
                break;
            case 2:
                values = new int[1];
                GiftInfo giftInfo = Skill_Set.getInstance().GetGiftInfoByID(info.GiftList[2].GiftID.GetValue());
                // Level is 1-based here too: Level 1 reads LvInfo[0].
                List<DWORD> GiftValue = giftInfo.LvInfo[Level - 1].vals;
                values[0] = (int)LittleWhiteLib.CalcGiftAtkValue(Level, GiftValue);
                break;
            default:
                break;
        }

        return values;
    }
}

class VidarSkillValue
{
    /// <summary>
    /// Wraps LittleWhiteLib.CalcAtkChange with its flag set to true.
    /// </summary>
    public static float calcSkillValue(CanPlacedUnit hero, SkillInfoC info, byte Lv)
    {
        float value = 0;
        value = LittleWhiteLib.CalcAtkChange(hero, info, true, Lv);
        return value;
    }

    /// <summary>
    /// Sums a percentage of current magic defence, values[0] and values[1] × level, so it needs
    /// entries 0 to 2. For example, MagicDefence 200, values [10, 5, 20] and level 3 give 200 × 0.2
    /// + 10 + 15 = 65. A null or empty list gives 0.
    /// </summary>
    public static float calcMagicDef(CanPlacedUnit hero, byte level, List<DWORD> values)
    {
        float value = 0;
        if (values != null && values.Count > 0)
        {
            value = hero.MagicDefence * ((float)values[2].GetValue() / 100) + (float)values[0].GetValue() + (float)(values[1].GetValue() * level);
        }
        return value;
    }

    /// <summary>
    /// Computes values[0] + values[1] × level: [30, 10] at level 2 gives 50. A null or empty list
    /// gives 0.
    /// </summary>
    public static float calcStunRatio(byte level, List<DWORD> values)
    {
        float value = 0;
        if (values != null && values.Count > 0)
        {
            value = (float)(values[0].GetValue() + values[1].GetValue() * level);
        }
        return value;
    }

    /// <summary>
    /// Returns 0 for a null list, so a dead-boom level without values stores a damage of 0.
    /// </summary>
    public static float calcDeadBoomDamage(CanPlacedUnit hero, byte level, List<DWORD> values)
    {
        float value = 0;
        if (values != null)
        {
            value = LittleWhiteLib.CalcGiftAtkValue(hero, level, values, true);
        }
        return value;
    }
}
