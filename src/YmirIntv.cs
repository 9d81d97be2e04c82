/*
 * Casts the Ymir hero skill and reports its display values. Cast matches the context's gifts, by
 * position, against the skill's three gift slots (frozen, shield, magic). It loads five buff infos
 * from the skill library, starts the teleport effect, and queues self-buffs after the effect's
 * 0.5-second lead. GetSkillEfxValues returns either the default magic buff value or a gift's
 * values, reloading the buff infos into the same fields that Cast uses.
 */
using System.Collections.Generic;
using inch.dramevo;
using AI;
using UnityEngine;
using Harmonic;

public class YmirIntv : SkillScript
{
	/// <summary>
	/// Required BuffIDList length; with any other count, the buff fields are not loaded here.
	/// </summary>
	private const int EffectCount = 5;
	/// <summary>
	/// Required number of skill gift slots; with any other count, no gift levels are read in this
	/// call.
	/// </summary>
	private const int GListCount = 3;
	
	private byte Skill_Level;
	
	private byte FROZEN_LEVEL;
	private byte SHEILD_LEVEL;
	private byte MAGIC_LEVEL;

    private List<DWORD> FROZEN_VALUES;
    private List<DWORD> SHEILD_VALUES;
    private List<DWORD> MAGIC_VALUES;

    private BuffInfoC DEF_MAGIC_BUFF_INFO;
    private BuffInfoC FROZEN_BUFF_INFO;
    private BuffInfoC SHIELD_BUFF_INFO;
    private BuffInfoC MAGIC_BUFF_INFO;
	
	/// <summary>
	/// 艾蜜尔的传送技能
	/// </summary>
	public YmirIntv():base()
	{
		
	}

    public override void Cast(SkillContext context)
    {
        ActorHero Hero = context.caster as ActorHero;
        Vector3 Position = context.position;
        SkillInfoC SkillInfo = context.skillInfo;

        // Becomes the level of the default magic buff.
        Skill_Level = context.IntvSkillLv;

        List<GiftAttribute> giftList = context.giftList;

        List<GiftItem> Items = SkillInfo.GiftList;
        // Slot order decides meaning: slot 0 is frozen, slot 1 shield, slot 2 magic. A gift id
        // that matches no slot is ignored.
        if (Items.Count == GListCount)
        {
            foreach (var gift in giftList)
            {
                ushort ID = gift.GiftID;
                byte Level = gift.GiftLevel;

                GiftInfo giftInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(ID);
                // LvInfo is indexed from 0 while levels start at 1, so level 1 reads LvInfo[0]; a
                // level of 0 would give index -1, which is out of range.
                List<DWORD> values = giftInfo.LvInfo[Level - 1].vals;
				
				// 在这里区分传入的属性ID
				if(ID == Items[0].GiftID.GetValue())
				{
					FROZEN_LEVEL = Level;
					FROZEN_VALUES = values;
				}
				else if(ID == Items[1].GiftID.GetValue())
				{
					SHEILD_LEVEL = Level;
					SHEILD_VALUES = values;
				}
				else if(ID == Items[2].GiftID.GetValue())
				{
					MAGIC_LEVEL = Level;
					MAGIC_VALUES = values;
				}
            }
        }

        SkillLibInfoC SkillLibInfo = SkillLibInfoC_Reader.getInstance().getInfo(SkillInfo.LibId.GetValue());
		// BuffIDList slots: 0 default magic, 1 frozen, 2 the stun buff stored as a frozen-buff
		// parameter, 3 shield, 4 magic.
		if(SkillLibInfo.BuffIDList.Count == EffectCount)
		{
			DEF_MAGIC_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(SkillLibInfo.BuffIDList[0].BuffID.GetValue());
			
			FROZEN_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(SkillLibInfo.BuffIDList[1].BuffID.GetValue());
			// Registers slot 2's buff id as a parameter of the frozen buff, under
			// YmirGiftMakeFrozenBuff's stun-result key.
			context.caster.GetBuffController().SetParamter(FROZEN_BUFF_INFO.id.GetValue(),
			                                               YmirGiftMakeFrozenBuff.RESULT_STUNBUFFID,
			                                               SkillLibInfo.BuffIDList[2].BuffID.GetValue());
			
			SHIELD_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(SkillLibInfo.BuffIDList[3].BuffID.GetValue());
			MAGIC_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(SkillLibInfo.BuffIDList[4].BuffID.GetValue());
		}

        // Stays 0 when DEF_MAGIC_BUFF_INFO is null, so gift buffs are pushed with wait 0 and apply
        // at once. Otherwise YmirEffect sets it to 0.5, and every buff lands half a second after
        // the effect starts.
        float TimeCounter = 0.0f;

        if (DEF_MAGIC_BUFF_INFO != null)
        {
            TimeCounter = YmirEffect(Hero);
            pack.PushTask(new AddBuff(TimeCounter, Hero, Hero, DEF_MAGIC_BUFF_INFO, Skill_Level));
        }

        // A gift level of 0 skips its buff.
        if (FROZEN_LEVEL > 0 && FROZEN_BUFF_INFO != null)
        {
			pack.PushTask(new AddBuff(TimeCounter, Hero, Hero, FROZEN_BUFF_INFO, FROZEN_LEVEL));
        }

        if (SHEILD_LEVEL > 0 && SHIELD_BUFF_INFO != null)
        {
            pack.PushTask(new AddBuff(TimeCounter, Hero, Hero, SHIELD_BUFF_INFO, SHEILD_LEVEL));
        }

        if (MAGIC_LEVEL > 0 && MAGIC_BUFF_INFO != null)
        {
            pack.PushTask(new AddBuff(TimeCounter, Hero, Hero, MAGIC_BUFF_INFO, MAGIC_LEVEL));
        }
    }

    /// <summary>
    /// Queues the skill sound with wait 0, so it plays at once. It then plays skill animation 0,
    /// sets the hero rigid for 2.2 and in forced move for 1400, and shows the teleport effect on
    /// the hero, destroyed at 1.5. The returned 0.5 is the wait the caller gives to the buffs.
    /// </summary>
    private float YmirEffect(CanPlacedUnit hero)
    {
        float TimeCounter = 0.0f;

        pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Ymir_Skill", 0.0f, 1.0f));

        hero.getPerformer().getAnimController().PlaySkill(0, true);

        hero.SetRigid(2.2f);
        hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 1400);

        Spawner TeleportSpawner = new Spawner("Efx/Skill/Ymir_Skill");
        PerformHandler handler = new PerformHandler(TeleportSpawner, hero.getPerformer().getGameObject());
        handler.Show(0.0f, hero.getPerformer().getGameObject(), Vector3.zero);
        handler.Follow(0.0f, 90 * 40);
        handler.Destroy(1.5f, false);
        handler.Start();

        TimeCounter += 0.5f;

        return TimeCounter;
    }

    /// <summary>
    /// pars[0] of 0 takes the base skill path, and any other value takes the gift path. pars[2] is
    /// the skill id and pars[3] the level; on the gift path, pars[1] is the slot index. For
    /// example, (1, 2, id, 3) returns the magic buff value at level 3.
    /// </summary>
    public override int[] GetSkillEfxValues(params int[] pars)
    {
        if (pars[0] == 0)//SkillType_Intv
        {
            return GetIntvSkillValues((ushort)pars[2], (byte)pars[3]);
        }
        else//SkillType_Gift
        {
            return GetGiftEfxValues((ushort)pars[2], pars[1], (byte)pars[3]);
        }
    }

    /// <summary>
    /// Returns one value, the default magic buff's value at Level. If BuffIDList does not have five
    /// entries, the DEF_MAGIC_BUFF_INFO already held in the field is used.
    /// </summary>
    private int[] GetIntvSkillValues(ushort skillID, byte Level)
    {
        int[] values = new int[1];
        SkillInfoC SkillInfo = SkillInfoC_Reader.getInstance().getInfo(skillID);
        SkillLibInfoC SkillLibInfo = SkillLibInfoC_Reader.getInstance().getInfo(SkillInfo.LibId.GetValue());
        if (SkillLibInfo.BuffIDList.Count == EffectCount)
        {
            DEF_MAGIC_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(SkillLibInfo.BuffIDList[0].BuffID.GetValue());
        }

        values[0] = LittleWhiteLib.CalcBuffValue(DEF_MAGIC_BUFF_INFO.id.GetValue(), Level);
		
        return values;
    }

    /// <summary>
    /// Index 0 returns two values: the frozen buff value, and the LifeSpan of the slot-2 buff, or 0
    /// when that info was not loaded. Indexes 1 and 2 return one value each, and any other index
    /// returns null.
    /// </summary>
    private int[] GetGiftEfxValues(ushort skillID, int index, byte Level)
    {
        int[] values = null;
        SkillInfoC SkillInfo = SkillInfoC_Reader.getInstance().getInfo(skillID);
        SkillLibInfoC SkillLibInfo = SkillLibInfoC_Reader.getInstance().getInfo(SkillInfo.LibId.GetValue());
		
		BuffInfoC frozenExtendInfo = null;
        if (SkillLibInfo.BuffIDList.Count == EffectCount)
        {
            DEF_MAGIC_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(SkillLibInfo.BuffIDList[0].BuffID.GetValue());
            FROZEN_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(SkillLibInfo.BuffIDList[1].BuffID.GetValue());
			frozenExtendInfo = BuffInfoC_Reader.getInstance().getInfo(SkillLibInfo.BuffIDList[2].BuffID.GetValue());
            SHIELD_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(SkillLibInfo.BuffIDList[3].BuffID.GetValue());
            MAGIC_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(SkillLibInfo.BuffIDList[4].BuffID.GetValue());
        }

        switch (index)
        {
            case 0:
				values = new int[2];
                values[0] = LittleWhiteLib.CalcBuffValue(FROZEN_BUFF_INFO.id.GetValue(), Level);
				if(frozenExtendInfo != null)
				{
                	values[1] = (int)frozenExtendInfo.LifeSpan.GetValue();
				}
				else
				{
					values[1] = 0;
				}
                break;
            case 1:
				values = new int[1];
                values[0] = LittleWhiteLib.CalcBuffValue(SHIELD_BUFF_INFO.id.GetValue(), Level);
                break;
            case 2:
				values = new int[1];
                values[0] = LittleWhiteLib.CalcBuffValue(MAGIC_BUFF_INFO.id.GetValue(), Level);
                break;
            default:
                break;
        }

        return values;
    }
}

class YmirSkillValue
{

}
