/*
 * Runs the monster-side version of the same line skill. Cast accepts any CanPlacedUnit caster and
 * aims at the target unit's cell centre. It takes the skill level and gift list from TelvaTorLib
 * for that caster rather than from the context. The remaining steps match IlyinaIntv: gift fields
 * and the stun buff are filled, IlyinaEffect builds the timeline and sets ATK_TIME, and the line
 * attack queued afterwards calls LineOP for each collected unit. There are no effect-value methods
 * here, so STUN_BUFF is loaded only by Cast.
 */
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;
using Harmonic;

public class IlyinaIntvMonster : SkillScript
{
	const int EffectCount = 1;
	/// <summary>
	/// Gift levels are read only when the skill lists exactly this many gift slots: 0 is magic sum,
	/// 1 is strike and 2 is stun.
	/// </summary>
	const int GListCount = 3;

	byte Skill_Level;
	/// <summary>
	/// IlyinaEffect sets this (about 1.87), and Cast then uses it as the line attack delay.
	/// </summary>
	float ATK_TIME = 0f;
	float DMG_1ST_TIME = 0f;

	/// <summary>
	/// A level of zero means no matching gift was found, and LineOP skips that effect.
	/// </summary>
	byte MAGIC_SUM_LEVEL = 0;
	byte STRIKE_LEVEL = 0;
	byte STUN_LEVEL = 0;
	List<DWORD> MAGIC_SUM_VALUES;
	List<DWORD> STRIKE_VALUES;
	List<DWORD> STUN_VALUES;
	/// <summary>
	/// Null until a skill library listing exactly one buff is read; the stun branch requires it.
	/// </summary>
	BuffInfoC STUN_BUFF;

	Vector3 HIT_POSITION = Vector3.zero;
	

	public IlyinaIntvMonster()
	{
		
	}

    public override void Cast(SkillContext context)
    {

		CanPlacedUnit HeroPtr = context.caster;
		// A target is required, because its position is the aim point.
		CanPlacedUnit TargetPtr = context.target;
		SkillInfoC Info = context.skillInfo;
		// Level and gifts come from the caster itself via TelvaTorLib, not from the context.
		Skill_Level = TelvaTorLib.setMonsterHeroSkillLevel(HeroPtr);
		List<GiftAttribute> GMagLevelList = TelvaTorLib.setMonsterHeroGift(HeroPtr, Info);
		Vector3 HitPosition = TargetPtr.getPerformer().getPosition();
        GameGridN gameGridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
        // Snapped to the cell centre; blockPosition is the caster-relative offset for LineAOE, and
        // HIT_POSITION keeps the absolute point.
        HitPosition = gameGridN.GetCellCenter(HitPosition);
        Vector3 blockPosition = HitPosition - HeroPtr.getPerformer().getPosition();
		HIT_POSITION = HitPosition;

		//获得礼物
		//记录各种礼物的等级
		List<GiftItem> GiftLevels = Info.GiftList;
		// Any other slot count leaves every gift field as it was.
		if ( GiftLevels.Count == GListCount)
		{
			foreach(GiftAttribute giftData in GMagLevelList)
			{
				ushort ID = giftData.GiftID;
				byte Lv = giftData.GiftLevel;
				
				GiftInfo mag = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(ID);
				// Reads LvInfo[Lv - 1], so gift levels start at 1.
				List<DWORD> Vals = mag.LvInfo[Lv-1].vals;
				// The first matching slot wins, and a gift that matches no slot is ignored.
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
		// With no buff or with several, STUN_BUFF is not changed.
		if (libInfo.BuffIDList.Count == 1)
		{
			STUN_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue());
		}
		// Runs first so that ATK_TIME is set before the LineAOE below is created with it.
		IlyinaEffect(HeroPtr, HIT_POSITION, Info);
		pack.PushTask (new LineAOE(ATK_TIME, HeroPtr, Info, blockPosition, HeroPtr, 30.0f, (int)Info.AtkRange.GetValue(), LineOP, new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }));
    }
	public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
	{
		GameGridN gameGridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
		GameGridNHelper.PrintCells(gameGridN, Cells);
	}
	/// <summary>
	/// For each unit on another side, this fills a pooled damage context with base damage, optional
	/// magic sum, weakening and stun, then queues a DoDamage task.
	/// </summary>
	public void LineOP(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
		//只计算建筑信息
		LittleWhiteLib.FilterUnitToOne(inch.dramevo.UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        foreach (CanPlacedUnit unit in Units) {
			inch.dramevo.UnitsType_Enum UnitType = unit.unitAttribute.unitsType;
            if (unit.sideType != caster.sideType) {
				DamageContext context = DamageFactory.DamageContextPool.GetObject();
				context.srcUnit = caster;
				context.target = unit;
				context.srcSkillID = info.id.GetValue();
				// Sets base physical damage; the strike branch below adds the defence weakening.
				IlyinaSkillValue.calcSkillDamage(context, Skill_Level);

				//攻击力
				if (MAGIC_SUM_LEVEL > 0)
				{
					float Mag_Sum_Value = IlyinaSkillValue.calcMagicSumDamage(caster, MAGIC_SUM_LEVEL, MAGIC_SUM_VALUES);
					// Uses +=, so it stacks on extra magic damage already in the context.
					context.extraMagicDmg += Mag_Sum_Value;
				}
				if (STRIKE_LEVEL > 0)
				{
					float STRIKE_TIME = IlyinaSkillValue.calcStrikeDamage(info, STRIKE_LEVEL);
					context.weakenMagDef = STRIKE_TIME;
					context.weakenPhyDef = STRIKE_TIME;
				}
				// Only heroes and bosses can be stunned, and the others still take damage.
				if (UnitType == inch.dramevo.UnitsType_Enum.UnitsType_Hero ||  UnitType == inch.dramevo.UnitsType_Enum.UnitsType_Boss )
				{
					//眩晕
					if ( STUN_BUFF != null && STUN_LEVEL > 0 && LittleWhiteLib.CanAddBuff(unit, info))
					{
						bool STUN_INNER = IlyinaSkillValue.calcIsStun(caster, unit, info, STUN_LEVEL);
						if (STUN_INNER)
						{
							// Queued ahead of the damage task at the same zero delay, at the stun
							// gift's level.
							pack.PushTask(new AddBuff(0, caster, unit, STUN_BUFF, (byte)STUN_LEVEL));
						}
					}
				}
					
				pack.PushTask (new DoDamage (0, context));
            }
        }
    }
	
	/// <summary>
	/// Plainer damage path: the caster's Attack is the base physical damage, and no gift effects
	/// apply.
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
	/// Same timeline as in IlyinaIntv: the running clock goes 0, 0.42, 0.67 and 0.77, then 1.77
	/// when the beam fires, and 1.87 when ATK_TIME is stored.
	/// </summary>
	void IlyinaEffect(CanPlacedUnit caster, Vector3 HitPosition, SkillInfoC info)
	{


		caster.getPerformer().getAnimController().PlaySkill(0, true);
		
		caster.SetRigid(2.6f);
		// SetRigid gets 2.6f and the forced-move state gets 2600, the same span scaled by a
		// thousand.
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
		handler.PointAt(ANIM_ZERO, HitPosition, Vector3.zero, 0.5f, 0f);
		handler.Start();

		Spawner particle;
		ANIM_ZERO += GATHER_TIME;
		particle = new Spawner ("Efx/Skill/Ilyina_08");
		handler = new PerformHandler (particle, caster.getPerformer().getGameObject());
		handler.Show (ANIM_ZERO, caster.GetSocket("Socket_002"), Vector3.zero);
		handler.Follow (ANIM_ZERO, CAST_TIME, caster.GetSocket("Socket_002"));
		handler.HaltPs( ANIM_ZERO + CAST_TIME);
		handler.Destroy (ANIM_ZERO + CAST_TIME + 1.5f, false );
		handler.Start ();
		ANIM_ZERO += 0.25f;
		particle = new Spawner ("Efx/Skill/Ilyina_10");
		handler = new PerformHandler (particle, caster.getPerformer().getGameObject());
		handler.Show (ANIM_ZERO, caster.GetSocket("Socket_002"), Vector3.zero);
		handler.Follow (ANIM_ZERO, BEAM_TIME, caster.GetSocket("Socket_002"));
		handler.Destroy ( ANIM_ZERO + BEAM_TIME, false );
		handler.Start ();
		ANIM_ZERO += 0.1f;
		particle = new Spawner ("Efx/Skill/Ilyina_09");
		handler = new PerformHandler (particle, caster.getPerformer().getGameObject());
		handler.Show (ANIM_ZERO, caster.GetSocket("RightHand"), Vector3.zero);
		handler.Follow (ANIM_ZERO, BEAM_TIME, caster.GetSocket("RightHand"));
		handler.PointAt (ANIM_ZERO, caster.GetSocket("Socket_002"), Vector3.zero, 0.0f, BEAM_TIME);
		handler.Destroy ( ANIM_ZERO + 0.2f, false );
		handler.Start ();
		ANIM_ZERO += BEAM_TIME;
		
		// The shake chosen depends on whether the caster's x is greater than the hit point's x.
		if (caster.getPerformer().getGameObject().transform.position.x > HitPosition.x)
		{
			pack.PushTask(new DoShakeCamera("Ilyina_L", 0.5f, ANIM_ZERO, true));
		}
		else
			pack.PushTask(new DoShakeCamera("Ilyina_R", 0.5f, ANIM_ZERO, true));
		
		Spawner SimpleDot; 
		SimpleDot = new Spawner ("Efx/Skill/Locator");
		handler = new PerformHandler (SimpleDot, caster.getPerformer().getGameObject());
		// Shown 0.017 ahead of the others; its object is STARTING_POINT, the anchor for the reach
		// locator, the beam and the particle ring.
		handler.Show (ANIM_ZERO - 0.017f, caster.GetSocket ("Socket_002"), Vector3.zero);
		handler.ConstraitForward ( ANIM_ZERO - 0.017f, 0f, caster.getPerformer().getGameObject(), FAxis.Forward );
		handler.Destroy ( ANIM_ZERO + 5.5f, false);
		handler.Start ();

		Spawner reachDot;
		
		GameObject STARTING_POINT = SimpleDot.GetActualObject ();
		reachDot = new Spawner ("Efx/Skill/Locator");
		handler = new PerformHandler (reachDot, caster.getPerformer().getGameObject());
		handler.Show (ANIM_ZERO, caster.GetSocket ("Socket_002"), Vector3.zero);
		// Moves to 30 along local z over 0.2, and the beam stretches to it.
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
		// Seven particles with z about 3i for i from 4 to 10, so 12 to 30, each jittered by up to
		// 0.5; they appear between 1.95 and 2.07.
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
		
		// 1.87 with the timings above.
		ATK_TIME = ANIM_ZERO;
		
		pack.MarkAsUnstoppable(1f);
	}
}
