/*
 * Mase's hero active skill. Cast learns which of the skill's three gift slots the caster has
 * unlocked and at what level, loads the three matching buffs from the skill's library record,
 * plays the cast effect and queues an area operation on the hero's own cell. AoeOP then runs over
 * the units found: each living enemy may get stun, bleed and weaken buffs and always gets magic
 * damage. The levels and buffs are instance fields that Cast writes and AoeOP reads, so Cast must
 * run first. GetSkillEfxValues serves the numbers shown for the skill and its gifts.
 */
using inch.dramevo;
using JokerConfig;
using System.Collections.Generic;
using UnityEngine;

public class MaseIntv : SkillScript
{
	/// <summary>
	/// Required length of both the skill's gift list and the library's buff list. Index 0 is stun,
	/// 1 is bleed and 2 is weaken in both lists.
	/// </summary>
	private const int BuffCount = 3;
	private const int GListCount = 3;
    /// <summary>
    /// Taken from context.IntvSkillLv in Cast and handed to the damage calculation in AoeOP.
    /// </summary>
    private byte Skill_Level;

	/// <summary>
	/// Gift levels, where 0 means not unlocked and AoeOP skips that buff. They are only written
	/// when a matching gift is found, so a gift missing from a later cast keeps the level from an
	/// earlier one.
	/// </summary>
	private byte STUN_LEVEL;
	private byte BLOOD_LEVEL;
	private byte WEAKEN_LEVEL;

	/// <summary>
	/// Value rows from the gift's level table for the unlocked level.
	/// </summary>
	private List<DWORD> STUN_VALUE;
	private List<DWORD> BLOOD_VALUE;
	private List<DWORD> WEAKEN_VALUE;

	/// <summary>
	/// Buff definitions taken by position from the library's BuffIDList. They stay null until a
	/// list of exactly three is read, and AoeOP checks each for null.
	/// </summary>
	private BuffInfoC STUN_BUFF;
	private BuffInfoC BLOOD_BUFF;
	private BuffInfoC WEAKEN_BUFF;
	private float F_TIME;

	public override void Cast(SkillContext context)
	{
		// 获得参数
		ActorHero hero = context.caster as ActorHero;
		Vector3 HitPosition = context.position;
		SkillInfoC info = context.skillInfo;
        Skill_Level = context.IntvSkillLv;
        List<GiftAttribute> giftList = context.giftList;
        // The skill's own gift slots, whose order fixes which field a caster gift fills.
        List<GiftItem> gList = info.GiftList;

		// 获得技能天赋 和 buff信息
		if (gList.Count == BuffCount)
		{
			// Each gift the caster owns is matched against the three slot IDs. A gift that matches
			// none still reaches the buff loading below.
			foreach (GiftAttribute gift in giftList)
			{
				ushort giftID = gift.GiftID;
				byte giftLevel = gift.GiftLevel;
				GiftInfo mGiftInfo = Skill_Set.getInstance().GetGiftInfoByID(giftID);
				// Level table rows are 1-based, so level 3 reads row 2. The code expects giftLevel
				// to be at least 1.
				List<DWORD> vals = mGiftInfo.LvInfo[giftLevel - 1].vals;
				if (giftID == gList[0].GiftID.GetValue())
				{
					STUN_LEVEL = giftLevel;
					STUN_VALUE = vals;
				}
				else if (giftID == gList[1].GiftID.GetValue())
				{
					BLOOD_LEVEL = giftLevel;
					BLOOD_VALUE = vals;
				}
				else if (giftID == gList[2].GiftID.GetValue())
				{
					WEAKEN_LEVEL = giftLevel;
					WEAKEN_VALUE = vals;
				}

				// Buffs are loaded inside the loop, so an empty gift list leaves them as earlier
				// casts left them.
				SkillLibInfoC libInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
				if (libInfo.BuffIDList.Count == BuffCount)
				{
					STUN_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue());
					BLOOD_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[1].BuffID.GetValue());
					WEAKEN_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[2].BuffID.GetValue());
				}
			}
		}
		
        
        // 执行技能
        playIntvEffect(hero, hero.getPerformer().getPosition(), info);

        
        // The area comes from getAoeCellsByBigSize around the hero's own cell and covers both
        // ground and sky layers. AoeOP is handed over to act on the units found there.
        pack.PushTask(new GenericAOE(1.5f, hero, info, hero.getCell(), TelvaTorLib.getAoeCellsByBigSize(info, 0), AoeOP, new GLayerType_Enum[]
        {
            GLayerType_Enum.GLayerType_Ground,
            GLayerType_Enum.GLayerType_Sky
        }));
	}

    public void AoeOP(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
        // Units is passed by ref, so the list the loop walks may be a replaced or trimmed one.
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
		foreach (CanPlacedUnit current in Units)
		{
			if (current.sideType != caster.sideType && current.healthState == HealthStateEnum.HealthState_Alive)
			{

				// Stun needs its buff, a nonzero level and CanAddBuff, and is then still subject
				// to the roll in calcIsStun.
				if (STUN_BUFF != null && STUN_LEVEL > 0 && LittleWhiteLib.CanAddBuff(current, info))
				{
					bool isStun = MaseIntvValue.calcIsStun(caster, current, info, STUN_LEVEL);
					if (isStun)
					{
                        pack.PushTask(new AddBuff(0f, caster, current, STUN_BUFF, STUN_LEVEL));
					}
				}

				// Bleed skips buildings, air units, heroes and bosses, and also needs CanAddBuff.
				if (BLOOD_BUFF != null && BLOOD_LEVEL > 0
					&& current.unitAttribute.DefenceType != (byte)DefenceTypeEnum.DefenceType_Build
					&& current.unitAttribute.DefenceType != (byte)DefenceTypeEnum.DefenceType_Air
					&& !current.IsHero && !current.IsBoss && LittleWhiteLib.CanAddBuff(current, info))
				{
                    pack.PushTask(new AddBuff(0f, caster, current, BLOOD_BUFF, BLOOD_LEVEL));
				}

				// Weaken only skips buildings and makes no CanAddBuff check, so it reaches more
				// targets than bleed.
				if (WEAKEN_BUFF != null && WEAKEN_LEVEL > 0
					&& current.unitAttribute.DefenceType != (byte)DefenceTypeEnum.DefenceType_Build)
				{
                    pack.PushTask(new AddBuff(0f, caster, current, WEAKEN_BUFF, WEAKEN_LEVEL));
				}

				// A pooled context is filled with source, target and skill ID before
				// calcSkillDamage reads it.
				DamageContext context = DamageFactory.DamageContextPool.GetObject();
				context.srcUnit = caster;
				context.target = current;
				context.srcSkillID = info.id.GetValue();

				// Sets directDmg and baseMagicDmg on the context before the damage task is queued.
				MaseIntvValue.calcSkillDamage(context, Skill_Level);
                pack.PushTask(new DoDamage(0f, context));
			}
		}
	}

    /// <summary>
    /// Cast passes the hero's own position as HitPosition, so dist and flySpeed come out 0 here.
    /// </summary>
    public void playIntvEffect(CanPlacedUnit hero, Vector3 HitPosition, SkillInfoC info)
    {
        hero.getPerformer().getAnimController().PlaySkill(0, true);
        hero.SetRigid(2.7f);
        hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 1400);
        float dist = Vector3.Distance(hero.getPerformer().getPosition(), HitPosition);
        Vector3 dest = HitPosition;
        float flySpeed = dist / 8f;

        float stime = 0f;
        float freeze = 1f + 0.45f;
        pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Mase_Skill", 0.4f, 1f));

        //特效
        Harmonic.Spawner spn = new Harmonic.Spawner("Efx/Skill/Mase_skill_1");
        Harmonic.PerformHandler hdr = new Harmonic.PerformHandler(spn, hero.getPerformer().getGameObject());
        hdr = new Harmonic.PerformHandler(spn, hero.getPerformer().getGameObject());
        hdr.Show(0f, hero.getPerformer().getGameObject(), Vector3.zero);
        // The effect's removal is scheduled at 3, and HandlerStart below starts it at time 0.
        hdr.Destroy(3f, false);

        pack.PushTask(new HandlerStart(stime, hdr));

        pack.MarkAsUnstoppable(1f);

        F_TIME = stime;
    }

	public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
	{
		GameGridN current = GameAttack.gCtl.GetAIManager().GetGameGridN();
		GameGridNHelper.PrintCells(current, Cells);
	}

    /// <summary>
    /// pars[0] selects the path: 0 for the skill itself, anything else for a gift. pars[1] is the
    /// gift index, pars[2] the skill ID and pars[3] the level.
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

    private int[] GetIntvSkillValues(ushort skillID, byte Level)
    {
        int[] values = new int[1];
        values[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Damage, skillID, Level);

        return values;
    }

    /// <summary>
    /// Reloads the buff fields from the skill's library record, so the shown values do not rely on
    /// an earlier Cast. This also overwrites the fields AoeOP uses.
    /// </summary>
    private int[] GetGiftEfxValues(ushort skillID, int index, byte Level)
    {
        int[] values = null;
        SkillInfoC skillInfo = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillID);
        SkillLibInfoC libInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());
        if (libInfo.BuffIDList.Count == BuffCount)
        {
            STUN_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue());
            BLOOD_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[1].BuffID.GetValue());
            WEAKEN_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[2].BuffID.GetValue());
        }
        // An index outside 0–2 returns null.
        switch (index)
        {
            case 0:
                {
                    values = new int[2];
                    values[0] = (int)STUN_BUFF.LifeSpan.GetValue();
                    values[1] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Stun, skillID, Level);
                }
                break;
            case 1:
                {
                    values = new int[2];
                    values[0] = (int)BLOOD_BUFF.LifeSpan.GetValue();
                    values[1] = LittleWhiteLib.CalcBuffValue(BLOOD_BUFF.id.GetValue(), Level);
                }
                break;
            case 2:
                {
                    values = new int[2];
                    values[0] = (int)WEAKEN_BUFF.LifeSpan.GetValue();
                    // Abs keeps the shown weaken figure positive whatever sign the buff value has.
                    values[1] = Mathf.Abs(LittleWhiteLib.CalcBuffValue(WEAKEN_BUFF.id.GetValue(), Level));
                }
                break;
        }
        return values;
    }
}
