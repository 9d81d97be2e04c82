/*
 * Runs a hero skill that strikes around the caster. It applies an attack-down buff to nearby
 * enemies and deals one hit to a single chosen unit, preferring enemy heroes or bosses. Cast
 * stores the skill level, gift levels and values, and two buff definitions in fields, then queues
 * a GenericAOE whose callback AoeOp reads them. AoeOp picks its target through
 * GetCanPlacedUnitByFarsideRange, plays the FranzEffect sequence, and queues damage, stun and
 * bonus effects at 1.3 s, when that sequence's final cut lands. GetSkillEfxValues returns
 * description values and reloads the same buff fields from the skill data.
 */
using Harmonic;
using inch.dramevo;
using System;
using System.Collections.Generic;
using UnityEngine;

public class FranzIntv : SkillScript
{
	private const int EffectCount = 2;
	private const int GListCount = 3;

	/// <summary>
	/// Taken from the context in Cast and passed to FranzSkillValue.calcSkillDamage.
	/// </summary>
	private byte Skill_Level;

	/// <summary>
	/// Each level stays 0 unless Cast finds its gift, and AoeOp treats 0 as the gift being absent.
	/// </summary>
	private byte HERO_DMG_LEVEL;
	private byte STUN_LEVEL;
	private byte ATK_DOWN_LEVEL;

	private List<DWORD> HERO_DMG_VALUES;
	private List<DWORD> STUN_VALUES;
	private List<DWORD> ATK_DOWN_VALUES;

	/// <summary>
	/// Loaded by position from the library's buff list. On a new instance they stay null unless the
	/// list has exactly two entries, and AoeOp skips any effect whose buff is null.
	/// </summary>
	private BuffInfoC STUN_BUFF_INFO;
	private BuffInfoC ATK_DOWN_BUFF_INFO;

	/// <summary>
	/// buff施加给自己的持续时间
	/// </summary>
	private float BUFF_TIME_CASTER = 1.3f;

	/// <summary>
	/// buff施加给敌方的持续时间
	/// </summary>
	private float BUFF_TIME_DEFEND = 1.3f;

	public FranzIntv()
	{ }

	public override void Cast(SkillContext context)
	{
		// The caster must be an ActorHero, because as yields null for any other type and
		// caster.getCell() is used below.
		ActorHero caster = context.caster as ActorHero;
		Vector3 HeroPos = context.position;
		SkillInfoC skillInfo = context.skillInfo;		
		
		Skill_Level = context.IntvSkillLv;
		List<GiftAttribute> list_gift = context.giftList;

		List<inch.dramevo.GiftItem> gList = skillInfo.GiftList;
		// Gifts are matched by their position in GiftList: slot 0 is hero damage, 1 is stun and 2
		// is attack down. LvInfo is indexed by level minus 1.
		if (gList.Count == GListCount)
		{
			//初始化天赋数据
			foreach (GiftAttribute gift in list_gift)
			{
				ushort id = gift.GiftID;
				byte level = gift.GiftLevel;

				inch.dramevo.GiftInfo giftInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(id);

				List<DWORD> vals = giftInfo.LvInfo[level - 1].vals;


				if (id == gList[0].GiftID.GetValue())
				{
					HERO_DMG_LEVEL = level;
					HERO_DMG_VALUES = vals;

				}
				else if (id == gList[1].GiftID.GetValue())
				{
					STUN_LEVEL = level;
					STUN_VALUES = vals;

				}
				else if (id == gList[2].GiftID.GetValue())
				{
					ATK_DOWN_LEVEL = level;
					ATK_DOWN_VALUES = vals;
				}
			}
		}

		//天赋相关属性
		SkillLibInfoC lib = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());
		// Buff 0 is stun and buff 1 is attack down. This runs once, whether or not any gift was
		// parsed.
		if (lib.BuffIDList.Count == EffectCount)
		{				
			STUN_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(lib.BuffIDList[0].BuffID.GetValue());
			ATK_DOWN_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(lib.BuffIDList[1].BuffID.GetValue());
		}

		// The AOE fires at once on a 3x3 block around the caster's cell, ground layer only. The
		// timing of results comes from the delays inside AoeOp.
		pack.PushTask(new GenericAOE(0f, caster, skillInfo, caster.getCell(), TelvaTorLib.getAoeCellsByBigSize(3, 3), new AoeBase.AoeOpType(this.AoeOp), GLayerType_Enum.GLayerType_Ground));
         
    }

	private void AoeOp(CanPlacedUnit Caster, SkillInfoC Info, List<CanPlacedUnit> Units)
	{
        
		CanPlacedUnit HeroTarget = null;
		bool findHero = false;

		// A single pass both applies attack down and chooses the damage target.
		foreach (CanPlacedUnit target in Units)
		{
			//天赋效果
			if (ATK_DOWN_BUFF_INFO != null && ATK_DOWN_LEVEL > 0 && target.sideType != Caster.sideType && LittleWhiteLib.CanAddBuff(target, Info))
			{                   
                  // Attack down is queued at BUFF_TIME_DEFEND for each enemy that can take the
                  // buff, whether or not that enemy becomes the target.
                  pack.PushTask(new AddBuff(BUFF_TIME_DEFEND, Caster, target, ATK_DOWN_BUFF_INFO, ATK_DOWN_LEVEL));

              
			}

			// Before an enemy hero or boss is seen, attackable non-hero units compete by distance.
			// The first enemy hero or boss then replaces that choice outright, and after that only
			// heroes and bosses compete. The helper itself rejects allies.
			if (target != Caster && Caster.CanAtkByAtkType(target))
			{
				//如果已经找到目标是英雄，那就从范围里最远的英雄而未再从最远的建筑里判断。
				if (findHero)
				{
					if (target.unitAttribute.unitsType == UnitsType_Enum.UnitsType_Hero
						|| target.unitAttribute.unitsType == UnitsType_Enum.UnitsType_Boss)
					{
						HeroTarget = GetCanPlacedUnitByFarsideRange(Caster, HeroTarget, target);
					}
				}
				else
				{
					if (target.unitAttribute.unitsType == UnitsType_Enum.UnitsType_Hero
						|| target.unitAttribute.unitsType == UnitsType_Enum.UnitsType_Boss)
					{
						if (Caster.sideType != target.sideType)
						{
							findHero = true;
							HeroTarget = target;
						}
					}
					else
						HeroTarget = GetCanPlacedUnitByFarsideRange(Caster, HeroTarget, target);
				}
			}
		}		

		// The effect plays even when no target was found; with a null target the caster simply
		// does not turn toward anything.
		FranzEffect(Caster, HeroTarget);

		if (HeroTarget != null)
		{
			DamageContext damageContext = DamageFactory.DamageContextPool.GetObject();
			damageContext.srcUnit = Caster;
			damageContext.target = HeroTarget;
			damageContext.srcSkillID = Info.id.GetValue();

			FranzSkillValue.calcSkillDamage(damageContext, Skill_Level);

			// The bonuses below apply only when the chosen target is an enemy hero or boss.
			if (findHero)
			{
				//增加对英雄造成的伤害
				if (HERO_DMG_LEVEL > 0)
				{
					float heroDmg = FranzSkillValue.calcHeroDamage(Caster, HERO_DMG_LEVEL, HERO_DMG_VALUES);
					damageContext.extraPhysicsDmg += heroDmg;

					// The extra weapon glow plays only when the hero damage gift is present.
					FranzAddDmg(Caster, HeroTarget);
				}

				//施加眩晕buff
				if (STUN_BUFF_INFO != null && STUN_LEVEL > 0 && LittleWhiteLib.CanAddBuff(HeroTarget, Info))
				{
					// Stun is rolled by calcIsStun and queued only when the roll succeeds.
					bool canStun = FranzSkillValue.calcIsStun(Caster, HeroTarget, Info, STUN_LEVEL);
					if (canStun)
					{
						pack.PushTask(new AddBuff(BUFF_TIME_CASTER, Caster, HeroTarget, STUN_BUFF_INFO, STUN_LEVEL));
					}
				}
			}

			//伤害
			pack.PushTask(new DoDamage(BUFF_TIME_CASTER, damageContext));
		}
	}

	/// <summary>
	/// Returns whichever of target and challenger should be kept. maxDistance and TargetHp are
	/// taken from the current target, so the farther enemy wins, and on equal distance the one
	/// with more HP.
	/// </summary>
	private CanPlacedUnit GetCanPlacedUnitByFarsideRange(CanPlacedUnit caster, CanPlacedUnit target, CanPlacedUnit challenger)
	{
		//如果阵营相同
		if (challenger.sideType == caster.sideType)
			return target;

		float totalDistance = 0;
		float TargetHp = target != null ? target.unitAttribute.HP : 0;
		float maxDistance = 0;

		// Gaps are measured edge to edge: the distance between centres minus half of each unit's
		// volume.
		float casterHalf = caster.unitAttribute.UnitVolume * 0.5f;
		float challengerHalf = challenger.unitAttribute.UnitVolume * 0.5f;

		// The current target's distance is measured between the two units the same way
		if (target != null)
			maxDistance = Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition()) - casterHalf - target.unitAttribute.UnitVolume * 0.5f;

		// Example: a caster and a challenger both of volume 2 with centres 6 apart have a gap of 6
		// - 1 - 1 = 4. Against a current gap of 3 the challenger wins; against a gap of 5 the
		// current target stays.
		totalDistance = Vector3.Distance(caster.getPerformer().getPosition(), challenger.getPerformer().getPosition());

		//计算距离是两个单位之间的
		totalDistance -= casterHalf;
		totalDistance -= challengerHalf;

		//如果是第一个搜索到的单位，则将直接将其作为最大单位进行记录
		if (maxDistance <= 0 || target == null)
		{
			// A null target, or a current target whose gap is 0 or less because the two units
			// overlap, is replaced by the challenger at any distance.
			maxDistance = totalDistance;
			TargetHp = challenger.unitAttribute.HP;
			return challenger;
		}
		else
		{
			//如果距离相同则找血最多的
			if (totalDistance == maxDistance)
			{
				// On an exact tie in gap the challenger needs strictly more HP; equal HP keeps the
				// current target.
				float challengerHP = challenger.unitAttribute.HP;
				if (challengerHP > TargetHp)
				{
					TargetHp = challengerHP;
					return challenger;
				}
				else
				{
					return target;
				}
			}
			else if (totalDistance > maxDistance)
			{
				maxDistance = totalDistance;
				TargetHp = challenger.unitAttribute.HP;
				return challenger;
			}
			else
			{
				return target;
			}
		}
	}

	#region 英雄从父类抽出来的方法

	private void FranzEffect(CanPlacedUnit caster, CanPlacedUnit target)
	{
		//播放动作和音效
		caster.getPerformer().getAnimController().PlaySkill(0, false);  //播放技能动画
		// Locks the caster for 2.4 s and keeps it in the forced-move state while the sequence
		// plays.
		caster.SetRigid(2.4f);
		caster.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 2400);

		pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Franz_Skill", 0f, 1f));

		//计算角色面向的方向作为技能打出时候的方向
		Vector3 castDir = Camera.main.transform.position - caster.getPerformer().getPosition();
		castDir.Normalize();
		Vector3 effectDir = castDir * 25;


		float _time = 0f;

		//点向特定物件
		if (target != null)
		{
			Harmonic.Spawner spw0 = new Harmonic.Spawner(caster.getPerformer().getGameObject());
			Harmonic.PerformHandler performer0 = new Harmonic.PerformHandler(spw0, spw0.GetActualObject());
			// Turns the caster to face the target on the XZ plane over 0.5 s, starting at once.
			performer0.PointAtPlane(_time, target.getPerformer().getGameObject(), Vector3.zero, 0.5f, 0, Harmonic.POINT_AT_PLANE.XZ);
			performer0.Start();
		}

		// The main effects begin at 0.2 s.
		_time += 0.2f;

		//第一阶段，引导光圈
		Harmonic.Spawner spw = new Harmonic.Spawner("Efx/Skill/Franz_01");
		Harmonic.PerformHandler performer = new Harmonic.PerformHandler(spw, caster.getPerformer().getGameObject());
		performer.Show(_time, caster.getPerformer().getPosition(), Vector3.zero);
		performer.Destroy(_time + 2.5f);
		performer.Start();

		//第二阶段，斩破面
		spw = new Harmonic.Spawner("Efx/Skill/Franz_02");
		performer = new Harmonic.PerformHandler(spw, caster.getPerformer().getGameObject());
		performer.Show(_time, caster.getPerformer().getPosition(), effectDir);
		performer.Destroy(_time + 2.5f);
		performer.Start();

		//第二阶段，武器高亮
		spw = new Harmonic.Spawner(caster.getPerformer().getGameObject());
		Harmonic.MaterialHandler materialer = new Harmonic.MaterialHandler(spw.GetActualObject());

		// Both weapon materials brighten within 0.1 s and are reset at 1.7 s over 0.75 s.
		materialer.MaterialParamChange(_time,.1f, "Berserker_Weapon_L", "_Color", new Vector4(2,0.6f,0.36f,1)*1.1f);
		materialer.MaterialParamChange(_time,.1f,"Berserker_Weapon_R", "_Color", new Vector4(2, 0.6f, 0.36f, 1)*1.1f);
		materialer.MaterialParamChange(_time+1.5f, 0.75f, "Berserker_Weapon_L", "_Color", new Vector4(1, 0,0,0));
		materialer.MaterialParamChange(_time+1.5f, .75f, "Berserker_Weapon_R", "_Color", new Vector4(1, 0, 0, 0));
		materialer.Start();

		//第二阶段，武器发光
		spw = new Harmonic.Spawner("Efx/Skill/Franz_04");
		performer = new Harmonic.PerformHandler(spw, caster.getPerformer().getGameObject());
		performer.Show(_time, caster.GetSocket("Socket_003"), Vector3.zero);
		performer.Follow(_time, 1.6f, caster.GetSocket("Socket_003"));
		// The glow's particles stop at 1.4 s, but the effect object lives until 3.2 s; the glow on
		// the other socket below follows the same schedule.
		performer.HaltPs(_time + 1.2f);
		performer.Destroy(_time + 3f);
		performer.Start();

		//第二阶段，武器发光
		Harmonic.Spawner spw2 = new Harmonic.Spawner("Efx/Skill/Franz_04");
		Harmonic.PerformHandler performer2 = new Harmonic.PerformHandler(spw2, caster.getPerformer().getGameObject());
		performer2.Show(_time, caster.GetSocket("Socket_002"), Vector3.zero);
		performer2.Follow(_time, 1.6f, caster.GetSocket("Socket_002"));
		performer2.HaltPs(_time + 1.2f);
		performer2.Destroy(_time + 3f);
		performer2.Start();

		// The ground smash starts at 0.65 s.
		_time += 0.45f;

		//第二阶段，砸地
		spw = new Harmonic.Spawner("Efx/Skill/Franz_03");
		performer = new Harmonic.PerformHandler(spw, caster.getPerformer().getGameObject());
		performer.Show(_time, caster.getPerformer().getGameObject(), Vector3.zero);
		performer.Destroy(_time + 2.5f);
		performer.Start();

		// The final cut starts at 1.3 s, the same delay AoeOp uses for damage and stun.
		_time += 0.65f;

		//第三阶段，切
		Harmonic.Spawner spw3 = new Harmonic.Spawner("Efx/Skill/Franz_05");
		performer = new Harmonic.PerformHandler(spw3, caster.getPerformer().getGameObject()); 
		performer.Show(_time, caster.getPerformer().getGameObject(), new Vector3(0, 0, 4));			
		performer.PointAt(_time, caster.getPerformer().getGameObject(), new Vector3(0, 0, 8), 0, 0);	
		performer.Destroy(_time + 2.5f);
		performer.Start();
		materialer = new Harmonic.MaterialHandler(spw3.GetActualObject());
		// Animates two parameters on the cut effect's own material over 0.55 s.
		materialer.MaterialParamChange(_time, 0.55f, "Franz_05_IIIIIIIII", "_Sy", 1.2f);
		materialer.MaterialParamChange(_time, 0.55f, "Franz_05_IIIIIIIII", "_Oy", -0.1f);
		materialer.Start();

		//镜头抖动
		pack.PushTask(new DoShakeCamera("Franz", 1f, _time, true));
	}

	private void FranzAddDmg(CanPlacedUnit caster, CanPlacedUnit target)
	{
		// Both glows start 0.3 s in, follow their sockets for 2.5 s and are destroyed at 2.3 s.
		float delay = 0.3f;

		//武器发光
		Harmonic.Spawner spw = new Harmonic.Spawner("Efx/Skill/Franz_06");
		Harmonic.PerformHandler performer = new Harmonic.PerformHandler(spw, caster.getPerformer().getGameObject());
		performer.Show(delay, caster.GetSocket("Socket_002"), Vector3.zero);
		performer.Follow(delay, 2.5f, caster.GetSocket("Socket_002"));
		performer.Destroy(delay + 2f);
		performer.Start();

		Harmonic.Spawner spw1 = new Harmonic.Spawner("Efx/Skill/Franz_07");
		Harmonic.PerformHandler performer1 = new Harmonic.PerformHandler(spw1, caster.getPerformer().getGameObject());
		performer1.Show(delay, caster.GetSocket("Socket_003"), Vector3.zero);
		performer1.Follow(delay, 2.5f, caster.GetSocket("Socket_003"));
		performer1.Destroy(delay + 2f);
		performer1.Start();
	}
	#endregion

	/// <summary>
	/// 获取技能对应的技能描述值
	/// </summary>
	/// <param name="pars">类型、天赋索引、技能ID、等级</param>
	/// <returns></returns>
	public override int[] GetSkillEfxValues(params int[] pars)
	{
		// pars[0] selects the kind of value. 0 gives skill values for skill ID pars[2] at level
		// pars[3]; any other value gives gift values with pars[1] as the gift index.
		if (pars[0] == 0)
		{
			return GetIntvSkillValues((ushort)pars[2], (byte)pars[3]);
		}
		else
		{
			return GetGiftEfxValues((ushort)pars[2], (int)pars[1], (byte)pars[3]);
		}
	}

	private int[] GetIntvSkillValues(ushort skillID, byte Level)
	{
		// One value: the Damage rule value for this skill and level.
		int[] values = new int[1];

		values[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Damage, skillID, Level);

		return values;
	}
	private int[] GetGiftEfxValues(ushort skillID, int index, byte Level)
	{
		int[] values = null;

		SkillInfoC skill = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillID);

		SkillLibInfoC lib = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skill.LibId.GetValue());
		// Reloads the same buff fields that AoeOp reads, using this skill's data.
		if (lib.BuffIDList.Count == EffectCount)
		{
			STUN_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(lib.BuffIDList[0].BuffID.GetValue());
			ATK_DOWN_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(lib.BuffIDList[1].BuffID.GetValue());
		}

		// An index other than 0, 1 or 2 returns null.
		switch (index)
		{
			case 0: //天赋1：
				values = new int[1];
				inch.dramevo.GiftInfo giftInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(skill.GiftList[0].GiftID.GetValue());
				List<inch.dramevo.DWORD> vals = giftInfo.LvInfo[Level - 1].vals;
				// Gift 1 reports one attack value, taken from the first gift slot's table at this
				// level.
				values[0] = (int)LittleWhiteLib.CalcGiftAtkValue(Level, vals);
				break;
			case 1: //天赋2：
				values = new int[2];
				// Gift 2 reports the stun buff's lifespan, then the Stun rule value.
				values[0] = (int)STUN_BUFF_INFO.LifeSpan.GetValue();
				values[1] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Stun, skillID, Level);
				break;
			case 2: //天赋3：
				values = new int[2];
				// Gift 3 reports the attack-down buff value as a positive number, then the buff's
				// lifespan.
				values[0] = Mathf.Abs(LittleWhiteLib.CalcBuffValue(ATK_DOWN_BUFF_INFO.id.GetValue(), Level));
				values[1] = (int)ATK_DOWN_BUFF_INFO.LifeSpan.GetValue();
				break;
		}
		return values;
	}
}
