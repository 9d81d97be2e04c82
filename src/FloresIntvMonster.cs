/*
 * Plays a projectile skill at the target's position and then damages enemies in an area there,
 * with extra effects on units whose DefenceType is 7. Cast reads the skill level and up to three
 * gift slots into fields through TelvaTorLib's monster helpers, loads five buff definitions, plays
 * the cast effects through FloresAtkEffect and queues a GenericAOE whose callback is AoeOP.
 * FloresAtkEffect must run before the AOE is queued because it writes F_TIME, the delay at which
 * the AOE fires. AoeOP reads the gift levels, values and buffs that Cast stored, so these fields
 * are state shared between the two calls.
 */
using inch.dramevo;
using System.Collections.Generic;
using UnityEngine;

public class FloresIntvMonster : SkillScript
{
	private const int EffectCount = 5;
	private const int GListCount = 3;

	/// <summary>
	/// Set in Cast and passed to the base and tower damage calculations in AoeOP.
	/// </summary>
	private byte Skill_Level;

	/// <summary>
	/// Each gift level stays 0 unless Cast finds that gift, and AoeOP treats 0 as the gift being
	/// absent.
	/// </summary>
	private byte DISTURB_LEVEL;
	private byte WEAKEN_LEVEL;
	private byte BOMB_LEVEL;

	private List<DWORD> DISTURB_VALUES;
	private List<DWORD> WEAKEN_VALUES;
	private List<DWORD> BOMB_VALUES;

	private BuffInfoC DISTURB_PHYSICAL_ATK_BUFF;
	private BuffInfoC DISTURB_MAGIC_ATK_BUFF;
	private BuffInfoC DISTURB_TIMES_BUFF;
	private BuffInfoC WEAKEN_PHYSICAL_DEF_BUFF;
	private BuffInfoC WEAKEN_MAIGC_DEF_BUFF;

	/// <summary>
	/// Delay in seconds before the AOE fires: 1.45 plus the projectile's flight time.
	/// </summary>
	private float F_TIME;

	public FloresIntvMonster()
	{ }

	public override void Cast(SkillContext context)
	{
		CanPlacedUnit m = context.caster;
		CanPlacedUnit n = context.target;
		SkillInfoC skill = context.skillInfo;

		//初始化共用数据
		Skill_Level = TelvaTorLib.setMonsterHeroSkillLevel(m);	//设置怪物的技能等级
		List<GiftAttribute> list_gift = TelvaTorLib.setMonsterHeroGift(m, skill);	//设置怪物的天赋

		// The impact point is the target's position at cast time; the AOE does not follow the
		// target afterwards.
		Vector3 heroPos = n.getPerformer().getPosition();

		List<inch.dramevo.GiftItem> gList = skill.GiftList;
		// Gifts are parsed only when the skill defines exactly three gift slots. Otherwise the
		// gift fields keep whatever they already hold, which is 0 or null on a new instance.
		if (gList.Count == GListCount)
		{
			//初始化天赋数据
			foreach (GiftAttribute gift in list_gift)
			{
				ushort id = gift.GiftID;
				byte level = gift.GiftLevel;

				inch.dramevo.GiftInfo giftInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(id);

				// LvInfo is indexed from 0 and gift levels start at 1, so level 1 reads entry 0.
				List<DWORD> vals = giftInfo.LvInfo[level - 1].vals;


				// A gift is matched to a slot by its position in the skill's GiftList: slot 0 is
				// disturb, 1 is weaken and 2 is bomb. A gift that matches none of them is ignored.
				if (id == gList[0].GiftID.GetValue())
				{
					DISTURB_LEVEL = level;
					DISTURB_VALUES = vals;

				}
				else if (id == gList[1].GiftID.GetValue())
				{
					WEAKEN_LEVEL = level;
					WEAKEN_VALUES = vals;

				}
				else if (id == gList[2].GiftID.GetValue())
				{
					BOMB_LEVEL = level;
					BOMB_VALUES = vals;
				}


				//天赋相关属性
				SkillLibInfoC lib = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skill.LibId.GetValue());

				// Buffs are read by position, so the list order must be disturb physical attack,
				// disturb magic attack, disturb count, weaken physical defence, weaken magic
				// defence. With any other count the fields are left unchanged, and AoeOP skips an
				// effect whose buffs are null.
				if (lib.BuffIDList.Count == EffectCount)
				{
					DISTURB_PHYSICAL_ATK_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(lib.BuffIDList[0].BuffID.GetValue());
					DISTURB_MAGIC_ATK_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(lib.BuffIDList[1].BuffID.GetValue());
					DISTURB_TIMES_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(lib.BuffIDList[2].BuffID.GetValue());
					WEAKEN_PHYSICAL_DEF_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(lib.BuffIDList[3].BuffID.GetValue());
					WEAKEN_MAIGC_DEF_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(lib.BuffIDList[4].BuffID.GetValue());
				}
			}
		}
		GameGridN gGridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
		Cell heroCell = gGridN.GetCell(CellHelp.Vec3ToPos2D(heroPos));

		GLayerType_Enum[] glayers = new GLayerType_Enum[]{
			GLayerType_Enum.GLayerType_Ground,
			GLayerType_Enum.GLayerType_Sky
		};

		// This must come before the AOE task because it sets F_TIME, which the next line reads.
		FloresAtkEffect(m, heroPos, skill);

		// Cells come from TelvaTorLib.getAoeCells around the cell under the impact point, and both
		// the ground and sky layers are hit.
		pack.PushTask(new GenericAOE(this.F_TIME, m, skill, heroCell, TelvaTorLib.getAoeCells(skill, 0),
				new AoeBase.AoeOpType(this.AoeOP), glayers));
	}

	public void AoeOP(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
	{
		int towerNum = 0;
		// Units is passed by ref, so the filter may replace the list that both loops below use.
		LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);

		//计算周边塔的数量
		foreach (CanPlacedUnit unit in Units)
		{
			// Counting happens before the side and health checks, so allied or dead units with
			// DefenceType 7 also raise the count used by the bomb gift.
			if (unit.unitAttribute.DefenceType == 7)
			{
				++towerNum;
			}
		}


		foreach (CanPlacedUnit unit in Units)
		{
			if (unit.sideType == caster.sideType || unit.healthState != HealthStateEnum.HealthState_Alive)
				continue;

			// One pooled context per unit collects the base damage plus any tower and bomb extra
			// before DoDamage consumes it.
			DamageContext damageContext = DamageFactory.DamageContextPool.GetObject();
			damageContext.srcUnit = caster;
			damageContext.target = unit;
			damageContext.srcSkillID = info.id.GetValue();

			FloresSkillValue.calcSkillDamage(damageContext, this.Skill_Level);

			//高塔处理
			if (unit.unitAttribute.DefenceType == 7)
			{
				//对高塔基础伤害
				FloresSkillValue.calcSkillTowerDamage(damageContext, info, this.Skill_Level);

				//干扰天赋
				if (DISTURB_PHYSICAL_ATK_BUFF != null && DISTURB_MAGIC_ATK_BUFF != null && DISTURB_TIMES_BUFF != null && DISTURB_LEVEL > 0)
				{
					// Disturb needs all three disturb buffs and a nonzero level.
					playDisturbEffect(unit, DISTURB_PHYSICAL_ATK_BUFF.id.GetValue());
					int times = FloresSkillValue.calcDisturbTimes(DISTURB_LEVEL, DISTURB_VALUES);

					//干扰buff效果
					pack.PushTask(new AddBuff(0f, caster, unit, DISTURB_PHYSICAL_ATK_BUFF, DISTURB_LEVEL));
					pack.PushTask(new AddBuff(0f, caster, unit, DISTURB_MAGIC_ATK_BUFF, DISTURB_LEVEL));

					// SetParamter takes effect at once, while the AddBuff calls are only queued.
					// So the count buff's three parameters are already stored under its ID when
					// that buff is applied.
					unit.GetBuffController().SetParamter(DISTURB_TIMES_BUFF.id.GetValue(), GrenadeDisturbCountBuff.KEY_DISTURB_BUFFID_PHYSICAL,
						DISTURB_PHYSICAL_ATK_BUFF.id.GetValue());
					unit.GetBuffController().SetParamter(DISTURB_TIMES_BUFF.id.GetValue(), GrenadeDisturbCountBuff.KEY_DISTURB_BUFFID_MAGIC,
						DISTURB_MAGIC_ATK_BUFF.id.GetValue());
					unit.GetBuffController().SetParamter(DISTURB_TIMES_BUFF.id.GetValue(), GrenadeDisturbCountBuff.KEY_DISTURB_LAST_TIMES, times);

					//干扰次数buff效果
					pack.PushTask(new AddBuff(0f, caster, unit, DISTURB_TIMES_BUFF, DISTURB_LEVEL));
				}

				// Weaken applies both defence buffs only to units with DefenceType 7.
				if (WEAKEN_PHYSICAL_DEF_BUFF != null && WEAKEN_MAIGC_DEF_BUFF != null && WEAKEN_LEVEL > 0)
				{
					pack.PushTask(new AddBuff(0f, caster, unit, WEAKEN_PHYSICAL_DEF_BUFF, WEAKEN_LEVEL));
					pack.PushTask(new AddBuff(0f, caster, unit, WEAKEN_MAIGC_DEF_BUFF, WEAKEN_LEVEL));
				}
			}

			//炸弹天赋处理
			if (BOMB_LEVEL > 0 && towerNum >= 1)
			{
				// The bomb bonus is added to every enemy hit, not only to type-7 units, and scales
				// with the count from the first loop. It is skipped when that count is 0.
				float damage = FloresSkillValue.calcTowerCountDamage(towerNum, caster, BOMB_LEVEL, BOMB_VALUES);
				damageContext.extraPhysicsDmg += damage;
			}

			// The delay is 0 here because the AOE itself already fires at F_TIME.
			pack.PushTask(new DoDamage(0f, damageContext));
		}
	}

	/// <summary>
	/// 播放英雄攻击效果，并记录伤害到来的时间。
	/// </summary>		
	public void FloresAtkEffect(CanPlacedUnit hero, Vector3 HitPosition, SkillInfoC info)
	{
		hero.getPerformer().getAnimController().PlaySkill(0, true);  //播放技能动画
		// Locks the hero for 2.3 s and keeps it in the forced-move state while the skill plays.
		hero.SetRigid(2.3f);
		hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 1400);

		pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Flores_Skill", 0.25f, 1f));

		float distance = Vector3.Distance(hero.getPerformer().getPosition(), HitPosition);     //英雄与目标之间的距离
		Vector3 targetPos = HitPosition;
		// The projectile moves at 8 units per second, so a target 16 units away gives a flight
		// time of 2 s.
		float flyTime = distance / 8;  //子弹飞行时间

		float currentTime = 0;
		float step1_Time = 1.45f;
		Harmonic.Spawner spw;
		Harmonic.PerformHandler performer;

		//第一阶段，引导光圈
		spw = new Harmonic.Spawner("Efx/Skill/Open_Fire_01");
		performer = new Harmonic.PerformHandler(spw, hero.getPerformer().getGameObject());
		// The charge ring is started at once, but it is shown only at 1.32 s on Socket_002 and
		// destroyed at 2 s.
		performer.Show(1.32f, hero.GetSocket("Socket_002"), Vector3.zero);
		performer.ConstraitForward(0, 0, hero.GetSocket("Socket_002"));
		performer.Destroy(currentTime + 2f);
		performer.Start();

		currentTime += step1_Time;

		//第二阶段，子弹飞行
		spw = new Harmonic.Spawner("Efx/Skill/MazinPunch");
		performer = new Harmonic.PerformHandler(spw, hero.getPerformer().getGameObject());
		performer.Show(0, hero.GetSocket("Socket_002"), new Vector3(-0, -0, 0));

		// Beyond 5 units the projectile follows a curve scaled by the distance; closer targets get
		// a straight line. Both paths take flyTime.
		if (distance > 5)
			performer.HermiteCurve(0, flyTime, HitPosition, Vector3.zero, distance * 1.5f, 0.8f, distance * 1f, -1, true);
		else
			performer.LinearMove(0, flyTime, HitPosition, Vector3.zero, true, 0);
		performer.Destroy(flyTime + 0.1f);

		// This stage is started by a queued task at 1.45 s, so its Show, move and Destroy times
		// count from launch.
		pack.PushTask(new HandlerStart(currentTime, performer));

		currentTime += flyTime;

		//第三阶段，伤害到来
		//显示部分效果
		spw = new Harmonic.Spawner("Efx/Skill/Flores_Skill_01");
		performer = new Harmonic.PerformHandler(spw, hero.getPerformer().getGameObject());
		performer.Show(0, HitPosition, Vector3.zero);
		performer.Destroy(5);
		// The impact effect starts when the projectile lands, at 1.45 + flyTime, and is destroyed
		// 5 s later.
		pack.PushTask(new HandlerStart(currentTime, performer));


		//防止放技能的时候惯性移动
		pack.MarkAsUnstoppable(1.17f);

		// In the 16-unit example, F_TIME is 1.45 + 2 = 3.45 s, which matches the impact effect.
		F_TIME = currentTime;
	}

	private void playDisturbEffect(CanPlacedUnit unit, ushort buffID)
	{
		//巨炮受到影响后的效果
		Harmonic.Spawner spw = new Harmonic.Spawner("Efx/Skill/Hit_less");
		Harmonic.PerformHandler performer = new Harmonic.PerformHandler(spw, unit.getPerformer().getGameObject());
		// Shown 1.5 above the unit's model idle height, made to follow the unit, and destroyed
		// after 2 s.
		performer.Show(0, unit.getPerformer().getGameObject(), new Vector3(0, unit.ModelIdelHeight + 1.5f, 0));
		performer.Follow(0, 3600);
		performer.Destroy(2);
		performer.Start();
	}
}
