/*
 * Casts a four-gust wind attack toward a chosen point. Cast reads gift levels, resets the skill
 * cooldown, turns the caster and plays a wind-up. It then plays four staggered wind effects with
 * sideways offsets and queues four line area checks along the caster-to-cell direction, each of
 * which calls lineOp to queue damage for every enemy hit. atkedList records the units already hit
 * in the current cast so that later gusts can add extra damage. The gift levels and Skill_Level
 * are instance fields set by Cast and read by lineOp when each line task fires; AeolusSkillValue
 * holds the damage formulas.
 */
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;
/*
 * 攻击自己作为目标的物理攻击技能
 */
public class  AeolusIntv : SkillScript{
	
	private const int EffectCount = 3;
	private const int GListCount = 3;
	
	/* 技能等级 */
	private byte Skill_Level;
	
	// 魔魇
	private byte EXTRA_DAMAGE_LEVEL;
	private List<DWORD> EXTRA_DAMAGE_VALUES;
	
	// 头目杀手
	private byte HERO_DAMAGE_LEVEL;
	private List<DWORD> HERO_DAMAGE_VALUES;

	// 脆弱猎手
	private byte BREAK_LEVEL;
	private List<DWORD> BREAK_VALUES;
	
	/// <summary>
	/// Recreated at each Cast and shared by all four line checks of that cast.
	/// </summary>
	private List<CanPlacedUnit> atkedList;

	/// <summary>
	/// Travel length of each wind effect, measured from the caster's position along the blow
	/// direction.
	/// </summary>
	private float _skillLength = 20f;

	public AeolusIntv(){
	}
	
	public override void Cast(SkillContext context){
		ActorHero caster = context.caster as ActorHero;
		Vector3 position = context.position;
		SkillInfoC info = context.skillInfo;
		Skill_Level = context.IntvSkillLv;
		List<GiftAttribute> skillGiftList = context.giftList;
		List<GiftItem> infoGiftList = info.GiftList;
		
		// success，重置cd，与服务器用
		caster.SetSkillCD(info.id.GetValue(), 0);
		// Gift bonuses are read only when the skill defines exactly three gift slots; slots 0, 1
		// and 2 map to the three bonus kinds below, and a gift matching none of them is ignored.
		// GiftLevel is used as 1-based, so level 1 reads LvInfo[0].
		if (infoGiftList.Count == GListCount)
		{
			foreach ( GiftAttribute item in skillGiftList )
			{
				ushort id = item.GiftID;
				byte level = item.GiftLevel;
                GiftInfo gi = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(id);
				List<DWORD> vals = gi.LvInfo[level - 1].vals;
				
				if (id == infoGiftList[0].GiftID.GetValue())
				{
					/* 魔魇 */
					EXTRA_DAMAGE_LEVEL = level;
					EXTRA_DAMAGE_VALUES = vals;
				}
				else if (id == infoGiftList[1].GiftID.GetValue())
				{
					/* 头目杀手 */
					HERO_DAMAGE_LEVEL = level;
					HERO_DAMAGE_VALUES = vals;
				}
				else if (id == infoGiftList[2].GiftID.GetValue())
				{
					/* 脆弱猎手 */
					BREAK_LEVEL = level;
					BREAK_VALUES = vals;
				}
			}
		}

		atkedList = new List<CanPlacedUnit>();
		
		// 收集距离
		GameGridN grid = GameAttack.gCtl.GetAIManager().GetGameGridN();
		// The target point is snapped to its cell center, so the blow direction runs from the
		// caster to that center.
		position = grid.GetCellCenter(position);
		Vector3 direct = position - caster.getPerformer().getPosition();	
		// 吹气
		float pDelay = playReadyEffect(context.caster, position);
		// playReadyEffect returns 0, so the four gusts start at 0, 0.4, 0.8 and 1.2.
		float bp_WindDelay = pDelay;
		float bp_NextDelay = pDelay + 0.4f;
		float bp_GoreDelay = pDelay + 0.8f;
		float bp_FireDelay = pDelay + 1.2f;

		// Each playAtkEffect call returns 2 + 2 × delay, so the line checks fire at 2.0, 2.8, 3.6
		// and 4.4, each after its wind effect has ended at 2 + delay.
		float pDelayAway = playAtkEffect(context.caster, position, bp_WindDelay, 1, new Vector3(-1.5f, 0, 0));
		float pDelayFire = playAtkEffect(context.caster, position, bp_NextDelay, 2, new Vector3(-0.5f, 0, 0));
		float pDelayBite = playAtkEffect(context.caster, position, bp_GoreDelay, 3, new Vector3(0.5f, 0, 0));
		float pDelayLight = playAtkEffect(context.caster, position, bp_FireDelay, 4, new Vector3(1.5f, 0, 0));

		// Line AOE
		pack.PushTask(new LineAOE(pDelayAway, caster, info, direct, caster, 20f, (int)info.AtkRange.GetValue(), 0, 2, lineOp, new GLayerType_Enum[2]{GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky}));
		pack.PushTask(new LineAOE(pDelayFire, caster, info, direct, caster, 20f, (int)info.AtkRange.GetValue(), 0, 1, lineOp, new GLayerType_Enum[2]{GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky}));
		pack.PushTask(new LineAOE(pDelayBite, caster, info, direct, caster, 20f, (int)info.AtkRange.GetValue(), 0, 0, lineOp, new GLayerType_Enum[2]{GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky}));
		pack.PushTask(new LineAOE(pDelayLight, caster, info, direct, caster, 20f, (int)info.AtkRange.GetValue(), 0, -1, lineOp, new GLayerType_Enum[2]{GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky}));

	}
	
	private void lineOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> units)
	{
		LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref units);
		foreach (CanPlacedUnit unit in units)
		{
			if (unit.sideType != caster.sideType)
			{
				DamageContext context = DamageFactory.DamageContextPool.GetObject();
				context.srcUnit = caster;
				context.target = unit;
				context.srcSkillID = info.id.GetValue();
				AeolusSkillValue.calcSkillDamage( ref context, Skill_Level );
				
				// hasAtked is read before the unit is added, so the first gust that hits a unit
				// adds no extra damage; only later gusts of the same cast do.
				bool hasAtked = atkedList.Contains(unit);
				if (EXTRA_DAMAGE_LEVEL > 0 && hasAtked)
				{
					AeolusSkillValue.calcExtraDamage( ref context, Skill_Level);
				}
				// The boss-killer bonus applies only to heroes and bosses, while the break bonus
				// below applies to every enemy hit.
				if (HERO_DAMAGE_LEVEL > 0)
				{
					if (unit.IsHero || unit.IsBoss)
					{
						AeolusSkillValue.calcHeroDamage( ref context, Skill_Level);
					}
				}
				
				if (BREAK_LEVEL > 0)
				{
					AeolusSkillValue.calcBreakValue(ref context , Skill_Level);
				}
				if (!hasAtked)
				{
					atkedList.Add(unit);
				}
				
				pack.PushTask(new DoDamage(0f,context));
			}
		}
	}
	
	/* 即将吹出的生动性表现 */
	private float playReadyEffect(CanPlacedUnit hero, Vector3 hitPosition)
	{
		float pDelay = 0f;
		hero.getPerformer().getAnimController().PlaySkill(0, true);
		hero.SetRigid(3f);
		pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Aeolus_Skill", 0f, 1f));

		hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 3000);
		Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Aeolus_Skill");
		Harmonic.PerformHandler ph = new Harmonic.PerformHandler(sp, hero.getPerformer().getGameObject());
		ph.Show(0f, hero.getPerformer().getGameObject(), Vector3.zero);
		ph.Destroy(1.5f, false);
		pack.PushTask(new HandlerStart(pDelay, ph) );

		return pDelay;
	}

	/* 吹出的反应 */
	private float playAtkEffect(CanPlacedUnit caster, Vector3 hitPosition, float delay, int effectIdx, Vector3 VectorOffset)
	{
		// pDelay starts at 1, so with delay d the wind shows at 1 + d, moves for the lifeSpan of 1
		// and is destroyed at 2 + d. The returned value adds d once more, giving 2 + 2d.
		float pDelay = 1f;
		float lifeSpan = 1f;
		Vector3 vDirection = caster.getPerformer().getPosition();
		Vector3 vDestination = hitPosition;
		Vector3 vVector = (vDestination - vDirection).normalized;
		// Rotating forward onto the blow direction turns the x offset into a sideways offset
		// perpendicular to that direction, so the four gusts (x = -1.5 to 1.5) run side by side.
		Quaternion offsetMark = Quaternion.FromToRotation(Vector3.forward, vVector);

		VectorOffset = offsetMark * VectorOffset;

		Vector3 endPosition = caster.getPerformer().getPosition() + vVector * _skillLength + VectorOffset;

		Harmonic.Spawner sp;
		Harmonic.PerformHandler ph;

		float pDelayEffect = pDelay + delay;

		pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_Wind", pDelayEffect, 0.8f));
		// A handler built on the caster's own object turns it to face the hit point at once; each
		// of the four calls queues this again.
		sp = new Harmonic.Spawner(caster.getPerformer().getGameObject());
		ph = new Harmonic.PerformHandler(sp, sp.GetActualObject());
		ph.PointAt(0f, hitPosition, Vector3.zero, 0.5f, 0f);
		ph.Start();
		
		sp = new Harmonic.Spawner("Efx/Skill/Aeolus_Wind");
		ph = new Harmonic.PerformHandler(sp, caster.getPerformer().getGameObject());

		ph.Show(pDelayEffect, caster.getPerformer().getPosition() + VectorOffset, Vector3.zero);
		pDelay += delay;
		ph.LinearMove(pDelay, lifeSpan, endPosition, Vector3.zero, true, 0f);
		pDelay += lifeSpan;

		ph.Destroy(pDelay, false);
		ph.Start();

		return pDelay + delay;
	}
}
class AeolusSkillValue{
	public AeolusSkillValue(){
	}

	public static void calcSkillDamage(ref DamageContext context, byte Skill_Level){
		context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
		context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, Skill_Level);
	}

	/// <summary>
	/// At level 5 this adds 264 + 42 × 5 = 474 to extraMagicDmg, on top of any extra already there.
	/// </summary>
	public static void calcExtraDamage(ref DamageContext context, byte Skill_Level){
		int extraPhysicsDmg = 264 + 42 * Skill_Level;
		context.extraMagicDmg += extraPhysicsDmg;
	}

	/// <summary>
	/// At level 5 this adds 369 + 52 × 5 = 629 to extraMagicDmg.
	/// </summary>
	public static void calcHeroDamage(ref DamageContext context, byte skillLevel){
		int extraPhysicsDmg = 369 + 52 * skillLevel;
		context.extraMagicDmg += extraPhysicsDmg;
	}
	
	/// <summary>
	/// At level 5 both weakenPhyDef and weakenMagDef rise by 27 + 3 × 5 = 42.
	/// </summary>
	public static void calcBreakValue(ref DamageContext context, byte skillLevel){
		context.weakenPhyDef += 27 + 3 * skillLevel;
		context.weakenMagDef += 27 + 3 * skillLevel;
	}
}
