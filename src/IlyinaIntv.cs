/*
 * Runs a hero's line-shaped skill. Cast reads the caster, snaps the aimed point to a grid cell,
 * and loads three optional gift upgrades and a stun buff from config into fields. It then builds
 * the visual timeline and queues a line area attack. IlyinaEffect sets ATK_TIME, which the queued
 * attack uses as its delay, so the effect call must stay ahead of the push. When the attack
 * resolves, LineOP reads the gift fields to build damage, defence weakening and a possible stun
 * for each enemy. GetSkillEfxValues computes display numbers from config, and it also fills the
 * stun buff field.
 */
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;
using Harmonic;

public class IlyinaIntv : SkillScript
{
	/// <summary>
	/// Length of the array GetIntvSkillValues returns.
	/// </summary>
	const int EffectCount = 1;
	/// <summary>
	/// Gift levels are read only when the skill's gift list has exactly this many slots: slot 0 is
	/// magic sum, slot 1 is strike and slot 2 is stun.
	/// </summary>
	const int GListCount = 3;

	byte Skill_Level;
	/// <summary>
	/// Set at the end of IlyinaEffect (about 1.87 for the timings there) and passed right after by
	/// Cast as the LineAOE delay.
	/// </summary>
	float ATK_TIME = 0f;
	float DMG_1ST_TIME = 0f;

	/// <summary>
	/// Each level stays 0 unless Cast matches a gift to its slot, and LineOP skips any effect whose
	/// level is 0.
	/// </summary>
	byte MAGIC_SUM_LEVEL = 0;
	byte STRIKE_LEVEL = 0;
	byte STUN_LEVEL = 0;
	/// <summary>
	/// Per-level config values of a matched gift, taken from LvInfo[level - 1].
	/// </summary>
	List<DWORD> MAGIC_SUM_VALUES;
	List<DWORD> STRIKE_VALUES;
	List<DWORD> STUN_VALUES;
	/// <summary>
	/// Null until a skill library listing exactly one buff is read, either in Cast or in
	/// GetGiftEfxValues; the stun branch in LineOP needs it to be non-null.
	/// </summary>
	BuffInfoC STUN_BUFF;

	/// <summary>
	/// Absolute cell-centre point that Cast aims at, handed to IlyinaEffect.
	/// </summary>
	Vector3 HIT_POSITION = Vector3.zero;
	

	public IlyinaIntv()
	{
		
	}

    public override void Cast(SkillContext context)
    {

		// This version expects an ActorHero caster; IlyinaIntvMonster accepts any CanPlacedUnit.
		ActorHero HeroPtr = context.caster as ActorHero;
		Vector3 HitPosition = context.position;
		SkillInfoC Info = context.skillInfo;
		Skill_Level = context.IntvSkillLv;
		List<GiftAttribute> GMagLevelList = context.giftList;
        GameGridN gameGridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
        // Snaps the aimed point to its cell centre, so the line and the effects aim at the middle
        // of a cell.
        HitPosition = gameGridN.GetCellCenter(HitPosition);
        // This is an offset from the caster rather than a world point; it goes to LineAOE, while
        // HIT_POSITION keeps the absolute point for the effects.
        Vector3 blockPosition = HitPosition - HeroPtr.getPerformer().getPosition();
		HIT_POSITION = HitPosition;

		//获得礼物
		//记录各种礼物的等级
		List<GiftItem> GiftLevels = Info.GiftList;
		// With any other slot count no gift is read, and every gift field keeps the value it
		// already had.
		if ( GiftLevels.Count == GListCount)
		{
			foreach(GiftAttribute giftData in GMagLevelList)
			{
				ushort ID = giftData.GiftID;
				byte Lv = giftData.GiftLevel;
				
				// Level Lv reads LvInfo[Lv - 1], so gift levels start at 1; a level of 0 would
				// index -1 and throw.
				GiftInfo mag = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(ID);
				List<DWORD> Vals = mag.LvInfo[Lv-1].vals;
				// IDs are checked against slots 0, 1 and 2 in that order; a gift that matches no
				// slot is ignored, and a later gift with the same ID overwrites an earlier one.
				if (ID == GiftLevels[0].GiftID.GetValue())
				{
					MAGIC_SUM_LEVEL = Lv;
					MAGIC_SUM_VALUES = Vals;
				}
				else if (ID == GiftLevels[1].GiftID.GetValue())
				{
					STRIKE_LEVEL = Lv;
					STRIKE_VALUES = Vals;
				}
				else if (ID == GiftLevels[2].GiftID.GetValue())
				{
					STUN_LEVEL = Lv;
					STUN_VALUES = Vals;
				}
			}
		}

		SkillLibInfoC libInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
		// With no buff or with several, STUN_BUFF is left unchanged.
		if (libInfo.BuffIDList.Count == 1)
		{
			STUN_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue());
		}
		// Must run before the push below, because it sets ATK_TIME, which the LineAOE is created
		// with.
		IlyinaEffect(HeroPtr, HIT_POSITION, Info);
		// Queues the line attack toward blockPosition on the ground and sky layers, using the
		// skill's AtkRange, with LineOP as the callback for the units it collects.
		pack.PushTask (new LineAOE(ATK_TIME, HeroPtr, Info, blockPosition, HeroPtr, 30.0f, (int)Info.AtkRange.GetValue(), LineOP, new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }));
    }
	/// <summary>
	/// Passes the cells to GameGridNHelper.PrintCells for the current AI grid.
	/// </summary>
	public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
	{
		GameGridN gameGridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
		GameGridNHelper.PrintCells(gameGridN, Cells);
	}
	/// <summary>
	/// Line attack callback. For each unit on a side other than the caster's, it fills one pooled
	/// damage context and queues an optional stun buff and a damage task. Same-side units get no
	/// context at all.
	/// </summary>
	public void LineOP(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
		//只计算建筑信息
		LittleWhiteLib.FilterUnitToOne(inch.dramevo.UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        foreach (CanPlacedUnit unit in Units) {
			inch.dramevo.UnitsType_Enum UnitType = unit.unitAttribute.unitsType;
            if (unit.sideType != caster.sideType) {
				// The context comes from a shared pool and is handed to DoDamage rather than kept
				// here.
				DamageContext context = DamageFactory.DamageContextPool.GetObject();
				context.srcUnit = caster;
				context.target = unit;
				context.srcSkillID = info.id.GetValue();
				// Sets the base physical damage; the strike branch below adds the defence weakening.
				IlyinaSkillValue.calcSkillDamage(context, Skill_Level);

				//攻击力
				if (MAGIC_SUM_LEVEL > 0)
				{
					float Mag_Sum_Value = IlyinaSkillValue.calcMagicSumDamage(caster, MAGIC_SUM_LEVEL, MAGIC_SUM_VALUES);
					// Uses +=, so it stacks on any extra magic damage the context already holds.
					context.extraMagicDmg += Mag_Sum_Value;
				}
				if (STRIKE_LEVEL > 0)
				{
					float STRIKE_TIME = IlyinaSkillValue.calcStrikeDamage(info, STRIKE_LEVEL);
					// The strike gift puts the same value into both the magic and the physical
					// defence weakening.
					context.weakenMagDef = STRIKE_TIME;
					context.weakenPhyDef = STRIKE_TIME;
				}
				// Only heroes and bosses can be stunned; all other enemies still take damage.
				if (UnitType == inch.dramevo.UnitsType_Enum.UnitsType_Hero ||  UnitType == inch.dramevo.UnitsType_Enum.UnitsType_Boss )
				{
					//眩晕
					if ( STUN_BUFF != null && STUN_LEVEL > 0 && LittleWhiteLib.CanAddBuff(unit, info))
					{
						bool STUN_INNER = IlyinaSkillValue.calcIsStun(caster, unit, info, STUN_LEVEL);
						if (STUN_INNER)
						{
							// The buff is queued ahead of the damage task, both at delay 0, and it
							// carries the stun gift's level.
							pack.PushTask(new AddBuff(0, caster, unit, STUN_BUFF, (byte)STUN_LEVEL));
						}
					}
				}
					
				pack.PushTask(new DoDamage (0, context));
            }
        }
    }
	
	/// <summary>
	/// Plainer damage path: each enemy takes the caster's Attack as base physical damage, with the
	/// defence-ignore flag from IsIgnoreDefByPAB and no gift effects.
	/// </summary>
	void AoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
	{
		foreach (CanPlacedUnit unit in Units) {
			if (unit.sideType != caster.sideType)
			{
				DamageContext context = DamageFactory.DamageContextPool.GetObject();
				context.srcUnit              = caster;
				context.srcSkillID           = info.id.GetValue();
				context.basePhysicsDmg       = caster.Attack;
				context.ignorePhysicsDef     = LittleWhiteLib.IsIgnoreDefByPAB(caster);
				context.target               = unit;
				pack.PushTask(new DoDamage(0, context));
			}
		}
	}

	/// <summary>
	/// Schedules the animation, sounds, particles and camera shake relative to the start of the
	/// cast. ANIM_ZERO acts as a running clock: 0, then 0.42, 0.67 and 0.77, then 1.77 when the
	/// beam fires, and 1.87 when it is stored in ATK_TIME.
	/// </summary>
	void IlyinaEffect(CanPlacedUnit caster, Vector3 HitPosition, SkillInfoC info)
	{


		caster.getPerformer().getAnimController().PlaySkill(0, true);
		
		// Holds the caster in place for the cast: SetRigid gets 2.6f and the forced-move state
		// gets 2600, the same span scaled by a thousand.
		caster.SetRigid(2.6f);
		caster.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 2600);


	    pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Ilyina_Skill", 0.21f, 1f));
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_SmallFireBall", 1.48f, 1f));




		float ANIM_ZERO = 0f;
		float REACH_PARAM = 1.4f;
		float MOVE_PARAM = 0.2f;
		float CAST_TIME = 0.55f;
		float BEAM_TIME = 1.0f;
		float GATHER_TIME = 0.42f;
		

		Spawner TRG_LOC = new Spawner(caster.getPerformer().getGameObject());
		PerformHandler handler = new PerformHandler(TRG_LOC, TRG_LOC.GetActualObject());
		// At time 0, turns the caster toward the hit point over 0.5.
		handler.PointAt(ANIM_ZERO, HitPosition, Vector3.zero, 0.5f, 0f);
		handler.Start();

		Spawner particle;
		// At 0.42 the gather particle follows Socket_002 for CAST_TIME (0.55), stops emitting at
		// 0.97 and is removed at 2.47.
		ANIM_ZERO += GATHER_TIME;
		particle = new Spawner ("Efx/Skill/Ilyina_08");
		handler = new PerformHandler (particle, caster.getPerformer().getGameObject());
		handler.Show (ANIM_ZERO, caster.GetSocket("Socket_002"), Vector3.zero);
		handler.Follow (ANIM_ZERO, CAST_TIME, caster.GetSocket("Socket_002"));
		handler.HaltPs( ANIM_ZERO + CAST_TIME);
		handler.Destroy (ANIM_ZERO + CAST_TIME + 1.5f, false );
		handler.Start ();
		// At 0.67 a second particle follows the same socket and is removed at 1.67, when its
		// BEAM_TIME ends.
		ANIM_ZERO += 0.25f;
		particle = new Spawner ("Efx/Skill/Ilyina_10");
		handler = new PerformHandler (particle, caster.getPerformer().getGameObject());
		handler.Show (ANIM_ZERO, caster.GetSocket("Socket_002"), Vector3.zero);
		handler.Follow (ANIM_ZERO, BEAM_TIME, caster.GetSocket("Socket_002"));
		handler.Destroy ( ANIM_ZERO + BEAM_TIME, false );
		handler.Start ();
		// At 0.77 a particle on the right hand points at Socket_002 and is removed 0.2 later.
		ANIM_ZERO += 0.1f;
		particle = new Spawner ("Efx/Skill/Ilyina_09");
		handler = new PerformHandler (particle, caster.getPerformer().getGameObject());
		handler.Show (ANIM_ZERO, caster.GetSocket("RightHand"), Vector3.zero);
		handler.Follow (ANIM_ZERO, BEAM_TIME, caster.GetSocket("RightHand"));
		handler.PointAt (ANIM_ZERO, caster.GetSocket("Socket_002"), Vector3.zero, 0.0f, BEAM_TIME);
		handler.Destroy ( ANIM_ZERO + 0.2f, false );
		handler.Start ();
		// The clock is now 1.77, the beam moment that everything below is timed from.
		ANIM_ZERO += BEAM_TIME;
		
		// A caster standing to the right of the hit point (larger x) gets the first shake name;
		// otherwise it gets the second.
		if (caster.getPerformer().getGameObject().transform.position.x > HitPosition.x)
		{
			pack.PushTask(new DoShakeCamera("Ilyina_L", 0.5f, ANIM_ZERO, true));
		}
		else
			pack.PushTask(new DoShakeCamera("Ilyina_R", 0.5f, ANIM_ZERO, true));
		
		Spawner SimpleDot; 
		SimpleDot = new Spawner ("Efx/Skill/Locator");
		handler = new PerformHandler (SimpleDot, caster.getPerformer().getGameObject());
		// This locator appears 0.017 before the steps that anchor on it and faces the caster's
		// forward; its object becomes STARTING_POINT for the reach locator, the beam and the ring
		// of particles.
		handler.Show (ANIM_ZERO - 0.017f, caster.GetSocket ("Socket_002"), Vector3.zero);
		handler.ConstraitForward ( ANIM_ZERO - 0.017f, 0f, caster.getPerformer().getGameObject(), FAxis.Forward );
		handler.Destroy ( ANIM_ZERO + 5.5f, false);
		handler.Start ();

		Spawner reachDot;
		
		GameObject STARTING_POINT = SimpleDot.GetActualObject ();
		reachDot = new Spawner ("Efx/Skill/Locator");
		handler = new PerformHandler (reachDot, caster.getPerformer().getGameObject());
		handler.Show (ANIM_ZERO, caster.GetSocket ("Socket_002"), Vector3.zero);
		// The reach locator moves from STARTING_POINT to 30 along local z over MOVE_PARAM (0.2),
		// and the beam below stretches between the two locators.
		handler.LinearMove ( ANIM_ZERO, MOVE_PARAM, STARTING_POINT, new Vector3( 0f, 0f, 30f ), false, 0f );
		handler.Destroy ( ANIM_ZERO + 5f, false );
		handler.Start ();
		
		//起手
		Spawner reach;
		MaterialHandler MatHandler;
		reach = new Spawner ("Efx/Skill/Ilyina_02");
		handler = new PerformHandler (reach, caster.getPerformer().getGameObject());
		handler.Show (ANIM_ZERO, caster.GetSocket ("Socket_002"), Vector3.zero);
		handler.GetterBeam ( ANIM_ZERO, 1f, STARTING_POINT, Vector3.zero, reachDot.GetActualObject(), Vector3.zero);
		handler.Destroy ( ANIM_ZERO + 1f, false );
		handler.Start ();
		
		MatHandler = new MaterialHandler (reach.GetActualObject());
		MatHandler.MaterialParamChange (ANIM_ZERO + 0.1f, 1.3f, "Ilyina_02", "_Sizzile", 0.5f);
		MatHandler.MaterialParamChange (ANIM_ZERO + 2.4f, 3f, "Ilyina_02", "_Fade", 0f);
		MatHandler.Start ();
		
		//攻击Aoe
		particle = new Spawner ("Efx/Skill/Ilyina_09");
		handler = new PerformHandler (particle, caster.getPerformer().getGameObject());
		handler.Show (ANIM_ZERO, caster.GetSocket("Socket_002"), Vector3.zero);
		handler.LinearMove (ANIM_ZERO, MOVE_PARAM, STARTING_POINT, new Vector3( 0f, 0f, 20f), true, 0.0f); //放射	
		// The projectile moves 20 along z over 0.2 while scaling additively, and is removed at
		// 2.07.
		handler.Scale (ANIM_ZERO, MOVE_PARAM*0.1f, particle.GetActualObject(), ScaleAxis.X_Axis, 3.5f, ScaleAxis.Y_Axis, 3.5f, ScaleAxis.Z_Axis, 5f, Scale_Op_Type.Additive);
		handler.Destroy ( ANIM_ZERO + MOVE_PARAM + 0.1f, false );
		handler.Start ();
		
		//攻击范围
		particle = new Spawner ("Efx/Skill/Ilyina_06");
		handler = new PerformHandler (particle, caster.getPerformer().getGameObject());
		handler.Show ( ANIM_ZERO, caster.GetSocket ("Socket_002"), Vector3.zero );
		handler.Destroy ( ANIM_ZERO + 5f, false );
		handler.Start ();
		
		float CAST_ZERO = ANIM_ZERO;
		// Spawns seven particles for i from 4 to 10. For i = 4 the particle appears at 1.95 at a z
		// of about 12; for i = 10 it appears at 2.07 at a z of about 30. Each z is jittered by up
		// to 0.5 either way.
		for(int i = 4; i < 11; ++i)
		{
			CAST_ZERO = ANIM_ZERO + 0.02f*i + 0.1f;
			particle = new Spawner ("Efx/Skill/Ilyina_03");
			handler = new PerformHandler (particle, caster.getPerformer().getGameObject());
			handler.Show (CAST_ZERO, STARTING_POINT, new Vector3( 0f, 0f, 3*i + UnityEngine.Random.Range(-0.5f, 0.5f)));	
			handler.ConstraitForward(CAST_ZERO, 0f, STARTING_POINT, FAxis.Forward);
			handler.Destroy ( CAST_ZERO + 5f, false );
			handler.Start ();
		}
		ANIM_ZERO += 0.1f;
		particle = new Spawner ("Efx/Skill/Ilyina_05");
		handler = new PerformHandler (particle, caster.getPerformer().getGameObject());
		handler.Show ( ANIM_ZERO, caster.GetSocket ("Socket_002"), Vector3.zero );
		handler.ConstraitForward ( ANIM_ZERO, 0f, caster.getPerformer().getGameObject(), FAxis.Forward );
		handler.Destroy ( ANIM_ZERO + 5f, false );
		handler.Start ();
		
		// With the timings above this is 1.87, and Cast uses it as the delay of the line attack.
		ATK_TIME = ANIM_ZERO;
		
		pack.MarkAsUnstoppable(1f);
	}

	/// <summary>
	/// pars[0] selects the kind of value: 0 gives the skill's own value, anything else gives a
	/// gift's. pars[2] is the skill ID and pars[3] the level, both narrowed by the casts, and
	/// pars[1] is the gift index. At least four entries are needed.
	/// </summary>
	public override int[] GetSkillEfxValues(params int[] pars)
	{
		if (pars[0] == 0)
		{
			return GetIntvSkillValues((ushort)pars[2], (byte) pars[3]);
		}
		else
			return GetGiftEfxValues ((ushort)pars[2], pars[1], (byte)pars[3]);
	}
	
	int[] GetIntvSkillValues(ushort skillID, byte Level)
	{
		int[] EfxVal = new int[EffectCount];
		
		EfxVal[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Damage, skillID, Level);
		
		return EfxVal;
	}
	/// <summary>
	/// Returns null for any index other than 0, 1 or 2. Loading STUN_BUFF here also sets the field
	/// that LineOP checks.
	/// </summary>
	int[] GetGiftEfxValues (ushort skillID, int index, byte Level)
	{
		int[] EfxVal = null;
		
		SkillInfoC info = DataReaderClassEx< SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillID);
		SkillLibInfoC libInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
		if (libInfo.BuffIDList.Count == 1)
		{
			STUN_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue());
		}

		switch (index)
		{
			//magic sum
		case 0:
		{
			EfxVal = new int[1];

			// Magic sum reads the gift in slot 0 and its LvInfo[Level - 1], so Level must be at
			// least 1.
			GiftInfo mag = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(info.GiftList[0].GiftID.GetValue());
			List<DWORD> Vals = mag.LvInfo[Level - 1].vals;
			
			EfxVal[0] = (int)LittleWhiteLib.CalcGiftAtkValue(Level, Vals);
		}
			break;
		case 1:
		{
			EfxVal = new int[ 1 ];
			
			EfxVal[ 0 ] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.WeakenResist, skillID, Level);
		}
			break;
		case 2:
		{
			EfxVal = new int[2];
			// Index 2 needs STUN_BUFF, which comes from the load just above or from an earlier
			// call; the first value is the buff's LifeSpan.
			EfxVal[0] = (int)STUN_BUFF.LifeSpan.GetValue();
			EfxVal[ 1 ] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Stun, skillID, Level);
		}
			break;
			
		default:
			break;
		}
		return EfxVal;
	}
}
