/*
 * Attack and active-skill scripts for several units. Each Cast plays animation, sound and effects,
 * then queues timed tasks on the inherited pack: damage, area sweeps, heals and buffs. The effect
 * methods usually run first and write timing fields that Cast then reads to schedule damage, so
 * the call order inside Cast matters. Area skills hand an AoeOp callback to GenericAOE, which
 * later calls it with the units found; the callback keeps enemies and fills pooled DamageContext
 * objects. Two small static helpers compute Brago damage and heal values, and GetSkillEfxValues
 * overrides report skill numbers from a skill id and level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AI;
using inch.dramevo;

/// <summary>
/// 原子炮塔攻击
/// </summary>
public class AtomTowerAtk : SkillScript
{
	/// <summary>
	/// Delay used for the damage task and the effect tasks. PlayEffect sets it to 0.25, and as a
	/// field it keeps that value on later casts.
	/// </summary>
	private float fTime = 0;

	public AtomTowerAtk() { }

	/// <summary>
	/// 技能程序主体
	/// </summary>
	/// PerformScript
	/// <param name="context"></param>
	public override void Cast(SkillContext context)
	{
		CanPlacedUnit attacker = context.caster;
		CanPlacedUnit target = context.target;

		SkillInfoC skillInfo = context.skillInfo;

		// A target that is not alive gets no effect, no rigid lock and no pooled damage context.
		if (target.healthState == HealthStateEnum.HealthState_Alive)
		{
			// Holds the tower for 0.5 s; the beam itself runs for 1.0 s and destroys itself at
			// that time.
			attacker.SetRigid(0.5f);

			// PlayEffect must run before the DoDamage push because it sets fTime to 0.25, which
			// makes the damage land together with the hit effect.
			PlayEffect(attacker, target);
			DamageContext tmp = DamageFactory.DamageContextPool.GetObject();
			tmp.srcUnit = attacker;
			tmp.target = target;
			tmp.srcSkillID = skillInfo.id.GetValue();
			// directDmg is filled before GetBaseDmg, which receives this same context.
			tmp.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(attacker);
			// The result goes into baseMagicDmg, while the other attacks in this file fill
			// basePhysicsDmg.
			tmp.baseMagicDmg = GetBaseDmg(tmp);
			pack.PushTask(new DoDamage(fTime, tmp));
		}
	}

	private void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target)
	{
		// Play Beam Efx
		Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/Skill/Beam_III");
		Harmonic.PerformHandler handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
		handler.Show(0.0f, caster.GetSocket("Socket_002"), Vector3.zero);
		// The beam runs from the tower's Socket_002 to the target's Socket_001, from 0.0 to 1.0 s
		// of the handler's time.
		handler.GetterBeam(0.0f, 1.0f, caster.GetSocket("Socket_002"), Vector3.zero, target.GetSocket("Socket_001"), Vector3.zero);
		handler.Destroy(1.0f, false);

		pack.PushTask(new HandlerStart(fTime, handler));

		Harmonic.MaterialHandler matHandler = new Harmonic.MaterialHandler(spawner.GetActualObject());
		matHandler.MaterialParamChange(0.0f, 0.25f, "Beam_I", "_Fade", 1.0f);
		// The fade-in runs from 0 to 0.25 s. The fade-out starts at 0.25 + 0.25 + 0.125 = 0.625 s
		// and lasts 0.375 s, so it ends at 1.0 s, when the beam handler destroys itself.
		matHandler.MaterialParamChange(0.25f + 0.25f + 0.125f, 0.125f + 0.25f, "Beam_I", "_Fade", 0.0f);
		pack.PushTask(new HandlerStart(fTime, matHandler));

		// Play Hit Efx
		fTime = 0.25f;
		// fTime was just set to 0.25, so the hit effect starts a quarter second in, and Cast
		// reuses the same value as the damage delay.
		spawner = new Harmonic.Spawner("Efx/Skill/BlueBeam_Hit");
		handler = new Harmonic.PerformHandler(spawner, target.getPerformer().getGameObject());
		handler.Show(0.0f, target.GetSocket("Socket_001"), Vector3.zero);
		handler.Follow(0.0f, 2.0f, target.GetSocket("Socket_001"));
		// The hit effect follows the target's socket for 2 s and faces the tower. Its particles
		// halt at 0.5 s and it is destroyed at 2.0 s.
		handler.PointAt(0.0f, caster.GetSocket("Socket_002"), Vector3.zero, 0.0f, 0.0f);
		handler.HaltPs(0.5f);
		handler.Destroy(2.0f, false);

		pack.PushTask(new HandlerStart(fTime, handler));


		// Mark as unstoppable
		pack.MarkAsUnstoppable(0.0f);


		// Play Sound
		pack.PushTask(new PlaySkillSound(caster, "Audio/Defense/Audio_Unit_AtomTower_Attack", 0.0f, 0.75f));
	}

	private float GetBaseDmg(DamageContext context)
	{
		// Fixed level 1. BerserkerAtk passes true as the third argument where this passes false.
		float baseDmg = LittleWhiteLib.CalcDmg(context, false, false, 1);
		return baseDmg;
	}
}

/// <summary>
/// 碎裂地面攻击
/// </summary>
public class BerserkerAtk : SkillScript
{
	private float fTime = 0f;

	public BerserkerAtk() { }

	/// <summary>
	/// 技能程序主体
	/// </summary>
	/// PerformScript
	/// <param name="context"></param>
	public override void Cast(SkillContext context)
	{
		CanPlacedUnit attacker = context.caster;
		CanPlacedUnit target = context.target;

		SkillInfoC skillInfo = context.skillInfo;

		if (target.healthState == HealthStateEnum.HealthState_Alive)
		{
			// A 1.5 s lock covers both hits, which land at 0.33 and 0.87 s.
			attacker.SetRigid(1.5f);

			PlayEffect(attacker, target);
			DamageContext tmp = DamageFactory.DamageContextPool.GetObject();
			tmp.srcUnit = attacker;
			tmp.target = target;
			tmp.srcSkillID = skillInfo.id.GetValue();
			tmp.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(attacker);
			// GetBaseDmg halves the CalcDmg result, so the two hits together add up to one full
			// result. For example, 200 gives 100 at 0.33 s and 100 at 0.87 s.
			tmp.basePhysicsDmg = GetBaseDmg(tmp);
			pack.PushTask(new DoDamage(0.33f, tmp));
			// A second pooled context is cloned from tmp so that each DoDamage task owns its own
			// object.
			DamageContext tmp2 = DamageFactory.DamageContextPool.GetObject();
			tmp2.Clone(tmp);
			pack.PushTask(new DoDamage(0.87f, tmp2));
		}
	}

	private void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target)
	{
		// Play Cast Anim
		caster.getPerformer().getAnimController().PlayAttack();



		// Play Sound
		pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_AxVStone", 0.25f, 1.0f));
		// Each sound leads its hit slightly: 0.25 s before the 0.33 s hit, and 0.73 s before the
		// 0.87 s hit.
		pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_AxVStone", 0.73f, 1.0f));

		// Play Effect
		float localTime = 0f;
		// The first swing's effects start at 0.27 s, with the second part at 0.345 s. The second
		// swing's effects start at 0.75 s and 0.87 s.
		localTime = 0.25f + 0.02f;
		Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/Skill/Berserker_02");
		Harmonic.PerformHandler handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
		handler.Show(0.0f, caster.GetSocket("Socket_002"), Vector3.zero);
		handler.Follow(0.0f, 0.25f, caster.GetSocket("Socket_002"));
		handler.Destroy(0.25f, false);

		pack.PushTask(new HandlerStart(localTime, handler));

		spawner = new Harmonic.Spawner("Efx/Skill/Berserker_01");
		handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
		handler.Show(0.0f, caster.GetSocket("Socket_002"), Vector3.zero);
		// Berserker_01 is aligned to the socket's forward axis once, at spawn, and lives 2.5 s.
		// The short Berserker_02 flash follows the socket instead.
		handler.ConstraitForward(0.0f, 0.0f, caster.GetSocket("Socket_002"), Harmonic.FAxis.Forward);
		handler.Destroy(2.5f, false);

		pack.PushTask(new HandlerStart(localTime + 0.075f, handler));

		localTime = 0.75f;
		spawner = new Harmonic.Spawner("Efx/Skill/Berserker_02");
		handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
		handler.Show(0.0f, caster.GetSocket("Socket_003"), Vector3.zero);
		handler.Follow(0.0f, 0.2f, caster.GetSocket("Socket_003"));
		handler.Destroy(0.2f, false);

		pack.PushTask(new HandlerStart(localTime, handler));

		spawner = new Harmonic.Spawner("Efx/Skill/Berserker_01");
		handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
		handler.Show(0.0f, caster.GetSocket("Socket_003"), Vector3.zero);
		handler.ConstraitForward(0.0f, 0.0f, caster.GetSocket("Socket_003"), Harmonic.FAxis.Forward);
		handler.Destroy(2.5f, false);

		pack.PushTask(new HandlerStart(localTime + 0.12f, handler));

		// Mark as unstoppable
		pack.MarkAsUnstoppable(0.7f);
	}

	private float GetBaseDmg(DamageContext context)
	{
		float baseDmg = LittleWhiteLib.CalcDmg(context, false, true, 1);
		// Halved because Cast applies this value twice.
		return baseDmg * 0.5f;
	}
}

/// <summary>
/// 烈焰脉冲
/// </summary>
public class BerserkerIntv : SkillScript
{
	private float fTime = 0;
	/// <summary>
	/// Cached from the context because AoeOP runs later as a callback and passes this level to
	/// GetBaseDmg.
	/// </summary>
	private byte Skill_Level = 1;
	public BerserkerIntv() { }

	/// <summary>
	/// 技能程序主体
	/// </summary>
	/// PerformScript
	/// <param name="context"></param>
	public override void Cast(SkillContext context)
	{
		CanPlacedUnit attacker = context.caster;
		CanPlacedUnit target = context.target;
		Skill_Level = context.IntvSkillLv;
		SkillInfoC skillInfo = context.skillInfo;

		// Reads the target's normal attack skill. If it has no skill info, Cast returns before any
		// effect.
		SkillInfoC atkSkillInfo = SkillInfoC_Reader.getInstance().getInfo(target.unitAttribute.normalSkillId);

		if (atkSkillInfo == null)
			return;
		float range = atkSkillInfo.MaxRange.GetValue();

		// The dash only fires against live targets whose normal attack MaxRange is at least 4.0. A
		// target with range 3.5 gets nothing.
		if (target.healthState == HealthStateEnum.HealthState_Alive && range >= 4.0f)
		{
			// PlayEffect
			PlayEffect(attacker, target);

			// Called after PlayEffect has moved the caster with setPos and advanced fTime, so the
			// ground-only sweep starts from that cell and time. If PlayEffect found no cell, the
			// caster stays put but the sweep is still queued.
			pack.PushTask(new GenericAOE(fTime, attacker, skillInfo, attacker.getCell()
			, TelvaTorLib.getAoeCells(skillInfo, 0), new AoeBase.AoeOpType(this.AoeOP)
			, new GLayerType_Enum[]{
				GLayerType_Enum.GLayerType_Ground
			}
			));
		}
	}

	private void AoeOP(CanPlacedUnit Caster, SkillInfoC Info, List<CanPlacedUnit> Units)
	{
		// The list is passed by ref and filtered before the side checks, so this call can change
		// which units the loop sees.
		LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
		foreach (var unit in Units)
		{
			// Allies, and enemies the caster's attack type cannot hit, are skipped.
			if (unit.sideType != Caster.sideType)
			{
                if (!Caster.CanAtkByAtkType(unit))
                {
                    continue;
                }

				DamageContext tmp = DamageFactory.DamageContextPool.GetObject();
				tmp.srcUnit = Caster;
				tmp.srcSkillID = Info.id.GetValue();
				// Here the PAB result is written to ignorePhysicsDef.
				tmp.ignorePhysicsDef = LittleWhiteLib.IsIgnoreDefByPAB(Caster);
				tmp.target = unit;

				tmp.basePhysicsDmg = GetBaseDmg(tmp);
				// A zero delay makes the damage count from when GenericAOE calls this callback.
				pack.PushTask(new DoDamage(0.0f, tmp));
			}
		}
	}

	/// <summary>
	/// Prints the given cells on the AI manager's grid. Its signature takes caster, skill info and
	/// a cell list.
	/// </summary>
	public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
	{
		// 计算AOE的网格
		GameGridN ggn = GameAttack.gCtl.GetAIManager().GetGameGridN();
		GameGridNHelper.PrintCells(ggn, Cells);
	}

	private void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target)
	{
		Pos2D tmpPos = new Pos2D();
		// Picks the first available cell from which the caster can attack the target. If there is
		// none, it returns before moving or animating.
		List<Cell> cells = AIFunctions.getAttackableCell(caster, target);

		if (cells == null || cells.Count == 0)
		{
			return;
		}

		var availCells = AIFunctions.getAvailableCells(caster, cells);

		if (availCells.Count == 0)
		{
			return;
		}
		var cell = availCells[0];

		tmpPos = CellHelp.CellToPos2D(cell);

		// setPos moves the unit's logical position to the new cell. The performer's visual
		// position is then put back, so the dash below carries the model from the old spot.
		Vector3 tmpVec = caster.getPerformer().getPosition();
		caster.setPos(tmpPos);
		caster.getPerformer().setPosition(tmpVec);


		// Wind-up, dash and recovery durations in seconds. Only the dash length is recomputed.
		float timePhase1 = 0.13f;
		float timePhase2 = 0.53f;
		float timePhase3 = 0.53f;
		// Anim
		float dis = Vector3.Distance(caster.getPerformer().getPosition(), tmpPos.Pos2DToVec3());

		// Dash time is the distance divided by 8.5, with a floor of 0.583 s (0.53 × 1.1). Example:
		// a distance of 8.5 gives 1.0 s; a distance of 3.4 gives 0.4 s, which is raised to 0.583
		// s.
		float timePhase2Actual = dis / 8.5f;
		if (timePhase2Actual < timePhase2 * 1.1f)
		{
			timePhase2Actual = timePhase2 * 1.1f;
		}
		// The animation speed stretches the 0.53 s clip to the actual dash time. Example: 0.53 /
		// 1.0 = 0.53; 0.53 / 0.583 ≈ 0.91.
		float fTimePhase2Actual = timePhase2 / timePhase2Actual;

		caster.getPerformer().getAnimation()["Ani_Berserker_Skill_01_P2"].speed = fTimePhase2Actual;

		pack.PushTask(new PlayAnim(fTime, caster.getPerformer().getGameObject(), "Ani_Berserker_Skill_01_P1", WrapMode.ClampForever));
		pack.PushTask(new PlayAnim(fTime + timePhase1, caster.getPerformer().getGameObject(), "Ani_Berserker_Skill_01_P2", WrapMode.ClampForever));
		pack.PushTask(new PlayAnim(fTime + timePhase1 + timePhase2Actual, caster.getPerformer().getGameObject(), "Ani_Berserker_Skill_01_P3", WrapMode.ClampForever));
		// The rigid lock and the forced-move state both last wind-up + dash + recovery. The state
		// duration is given in milliseconds, so 1.66 s becomes 1660.
		caster.SetRigid(timePhase1 + timePhase2Actual + timePhase3);
		caster.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, (int)((timePhase1 + timePhase2Actual + timePhase3) * 1000f));


		// 1. 塞入 PointAt 用Z坐标朝向目标点，在队列的控制器中进行判定。
		// 2. MoveTo Action.

		// 3. 加入基本动作过程中的连续缩放变化过程。
		var pointerHelper = new Harmonic.Spawner(caster.getPerformer().getGameObject());
		// The spawner wraps the caster's own GameObject, so the pointing, moving and scaling below
		// act on the caster's model.
		var performHandler = new Harmonic.PerformHandler(pointerHelper, pointerHelper.GetActualObject());

		// Turns the model toward the destination in the XZ plane before it moves.
		performHandler.PointAtPlane(fTime, tmpPos.Pos2DToVec3(), Vector3.zero, 0.0f, 0.0f, Harmonic.POINT_AT_PLANE.XZ);

		// The move starts after the wind-up and lasts exactly the computed dash time, so it ends
		// when P3 starts playing.
		performHandler.LinearMove(fTime + timePhase1, timePhase2Actual, tmpPos.Pos2DToVec3(), Vector3.zero, false, 1.4f);

		// Additive scaling over the first quarter of the dash with 1.25 on each axis, and over the
		// last quarter with 0.8.
		performHandler.Scale(fTime + timePhase1, timePhase2Actual * 0.25f, caster.getPerformer().getGameObject()
		, Harmonic.ScaleAxis.X_Axis, 1.25f
		, Harmonic.ScaleAxis.Y_Axis, 1.25f
		, Harmonic.ScaleAxis.Z_Axis, 1.25f
		, Harmonic.Scale_Op_Type.Additive);

		performHandler.Scale(fTime + timePhase1 + timePhase2Actual * 0.75f, timePhase2Actual * 0.25f, caster.getPerformer().getGameObject()
		, Harmonic.ScaleAxis.X_Axis, 0.8f
		, Harmonic.ScaleAxis.Y_Axis, 0.8f
		, Harmonic.ScaleAxis.Z_Axis, 0.8f
		, Harmonic.Scale_Op_Type.Additive);

		// Started at once instead of through the pack, so its times count from now.
		performHandler.Start();


		// Moves fTime to the arrival moment. Cast reads the field after this method returns, and
		// the landing effect below uses it.
		fTime = fTime + timePhase1 + timePhase2Actual;
		// Effect
		var spawner = new Harmonic.Spawner("Efx/Skill/Berserker_Skill");
		var handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
		handler.Show(fTime, caster.getPerformer().getGameObject(), Vector3.zero);
		// The landing effect appears on arrival and is destroyed 3 s after arrival.
		handler.Destroy(fTime + 1.5f + 1.5f, false);
		handler.Start();

		// Sound
		pack.PushTask(new PlaySkillSound(caster, "Audio/Soldier/Audio_CHR_Berserker_Skill", 0.0f, 1.0f));
	}

	private float GetBaseDmg(DamageContext context)
	{
		float baseDmg = LittleWhiteLib.CalcDmg(context, false, true, Skill_Level);
		return baseDmg;
	}

	public override int[] GetSkillEfxValues(params int[] pars)
	{
		// pars needs at least four entries. pars[2] is narrowed to ushort and pars[3] to byte.
		return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
	}
}

/// <summary>
/// 神圣光剑·横斩.
/// </summary>
public class BragoAtk : SkillScript
{
	/// <summary>
	/// Set by PlayEffect1/2/3 and then read by Cast, so each PlayEffect call must come before the
	/// pushes that use these fields.
	/// </summary>
	private float fTime = 0;
	private float fTime2 = 0;
	private float fTime3 = 0;
	public BragoAtk() { }

	/// <summary>
	/// 技能程序主体
	/// </summary>
	/// PerformScript
	/// <param name="context"></param>
	public override void Cast(SkillContext context)
	{
		// Every branch ends with the skill marked unstoppable from 0.55 s.
		CanPlacedUnit attacker = context.caster;
		CanPlacedUnit target = context.target;

		SkillInfoC skillInfo = context.skillInfo;
		BuffStatus status = attacker.HasBuff(4016);
		// A CurrLv below 1 means buff 4016 is not active on the attacker; an active buff selects
		// the six-hit sword-wave branch.
		if (status.CurrLv < 1)
		{
			ushort count = attacker.GetSkillCastCount(skillInfo.id.GetValue());
			// Cast counts 0, 3, 6 and so on give one full-damage sweep at 1.06 s. Counts such as
			// 1, 2, 4 and 5 give two half-damage sweeps at 0.56 and 0.93 s.
			if ((count % 3) == 0)
			{
				PlayEffect1(attacker, target);
				// Sweeps are placed on the target's transform and hit both ground and sky layers.
				pack.PushTask(new GenericAOE(fTime, attacker, skillInfo, target.getPerformer().getTransform()
				, TelvaTorLib.getAoeCells(skillInfo, 0), new	AoeBase.AoeOpType(this.AoeOp)
				, new GLayerType_Enum[]{
				GLayerType_Enum.GLayerType_Ground
					,GLayerType_Enum.GLayerType_Sky}
				));
			}
			else
			{
				PlayEffect2(attacker, target);
				pack.PushTask(new GenericAOE(fTime, attacker, skillInfo, target.getPerformer().getTransform()
				, TelvaTorLib.getAoeCells(skillInfo, 0), new AoeBase.AoeOpType(this.AoeOp1)
				, new GLayerType_Enum[]{
					GLayerType_Enum.GLayerType_Ground
						,GLayerType_Enum.GLayerType_Sky}
				));
				pack.PushTask(new GenericAOE(fTime2, attacker, skillInfo, target.getPerformer().getTransform()
				, TelvaTorLib.getAoeCells(skillInfo, 0), new AoeBase.AoeOpType(this.AoeOp1)
				, new GLayerType_Enum[]{
					GLayerType_Enum.GLayerType_Ground
						,GLayerType_Enum.GLayerType_Sky}
				));
			}
		}
		else  //连剑气的时候
		{


			// PlayEffect3 sets fTime to 0.6, fTime2 to 1.2 and fTime3 to 1.8. Subtracting 0.3
			// gives six half-damage sweeps at 0.3, 0.6, 0.9, 1.2, 1.5 and 1.8 s.
			PlayEffect3(attacker, target);
			pack.PushTask(new GenericAOE(fTime - 0.3f, attacker, skillInfo, target.getPerformer().getTransform()
				, TelvaTorLib.getAoeCells(skillInfo, 0), new AoeBase.AoeOpType(this.AoeOp1)
				, new GLayerType_Enum[]{
					GLayerType_Enum.GLayerType_Ground
						,GLayerType_Enum.GLayerType_Sky}
			));
			pack.PushTask(new GenericAOE(fTime, attacker, skillInfo, target.getPerformer().getTransform()
				, TelvaTorLib.getAoeCells(skillInfo, 0), new AoeBase.AoeOpType(this.AoeOp1)
				, new GLayerType_Enum[]{
					GLayerType_Enum.GLayerType_Ground
						,GLayerType_Enum.GLayerType_Sky}
			));
			pack.PushTask(new GenericAOE(fTime2 - 0.3f, attacker, skillInfo, target.getPerformer().getTransform()
				, TelvaTorLib.getAoeCells(skillInfo, 0), new AoeBase.AoeOpType(this.AoeOp1)
				, new GLayerType_Enum[]{
					GLayerType_Enum.GLayerType_Ground
						,GLayerType_Enum.GLayerType_Sky}
			));
			pack.PushTask(new GenericAOE(fTime2, attacker, skillInfo, target.getPerformer().getTransform()
				, TelvaTorLib.getAoeCells(skillInfo, 0), new AoeBase.AoeOpType(this.AoeOp1)
				, new GLayerType_Enum[]{
					GLayerType_Enum.GLayerType_Ground
						,GLayerType_Enum.GLayerType_Sky}
				));
			pack.PushTask(new GenericAOE(fTime3 - 0.3f, attacker, skillInfo, target.getPerformer().getTransform()
				, TelvaTorLib.getAoeCells(skillInfo, 0), new AoeBase.AoeOpType(this.AoeOp1)
				, new GLayerType_Enum[]{
					GLayerType_Enum.GLayerType_Ground
						,GLayerType_Enum.GLayerType_Sky}
				));
			pack.PushTask(new GenericAOE(fTime3, attacker, skillInfo, target.getPerformer().getTransform()
				, TelvaTorLib.getAoeCells(skillInfo, 0), new AoeBase.AoeOpType(this.AoeOp1)
				, new GLayerType_Enum[]{
					GLayerType_Enum.GLayerType_Ground
						,GLayerType_Enum.GLayerType_Sky}
				));
		}


		// Mark as unstoppable
		pack.MarkAsUnstoppable(0.55f);
	}

	/// <summary>
	/// Full-damage callback, used only by the every-third-cast branch.
	/// </summary>
	private void AoeOp(CanPlacedUnit caster, SkillInfoC Info, List<CanPlacedUnit> Units)
    {
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
		foreach (CanPlacedUnit u in Units)
		{
			if (u.sideType != caster.sideType)
            {
                if (!caster.CanAtkByAtkType(u))
                {
                    continue;
                }

				DamageContext tmpDamageCtx = DamageFactory.DamageContextPool.GetObject();
				tmpDamageCtx.srcUnit = caster;
				tmpDamageCtx.target = u;

				tmpDamageCtx.srcSkillID = Info.id.GetValue();
				BragoBaseValue.calcDamage(tmpDamageCtx);
				pack.PushTask(new DoDamage(0.0f, tmpDamageCtx));
			}
		}

	}
	private void AoeOp1(CanPlacedUnit caster, SkillInfoC Info, List<CanPlacedUnit> Units)
	{
		LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
		foreach (CanPlacedUnit u in Units)
		{
			if (u.sideType != caster.sideType)
			{
				if (!caster.CanAtkByAtkType(u))
				{
					continue;
				}

				DamageContext tmpDamageCtx = DamageFactory.DamageContextPool.GetObject();
				tmpDamageCtx.srcUnit = caster;
				tmpDamageCtx.target = u;

				tmpDamageCtx.srcSkillID = Info.id.GetValue();
				BragoBaseValue.calcDamage(tmpDamageCtx);
				// Halves after the shared calculation. For example, 120 becomes 60 per sweep, so
				// two sweeps match one full hit.
				tmpDamageCtx.basePhysicsDmg = tmpDamageCtx.basePhysicsDmg / 2;
				pack.PushTask(new DoDamage(0.0f, tmpDamageCtx));

			}
		}

	}

	private void PlayEffect1(CanPlacedUnit caster, CanPlacedUnit target)
	{
		// 1.53 − 0.06 = 1.47 s of lock.
		caster.SetRigid(1.53f - 3 * 0.02f);
		// Play Sound
		pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Brago_Attack_1" , 0.7f, 0.7f));

		Harmonic.Spawner spawner;
		Harmonic.PerformHandler handler;

		// Value used as the effect start; it is then overwritten with the sweep time that Cast
		// reads.
		fTime = 0.31f;

		// Cast Anim
		caster.getPerformer().getAnimController().PlayAttack(1);

		spawner = new Harmonic.Spawner("Efx/Skill/Eragon_Attack_2");
		handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
		handler.Show(0.0f, caster.getPerformer().getGameObject(), Vector3.zero);
		handler.Destroy(2.0f, false);
		pack.PushTask(new HandlerStart(fTime, handler));

		fTime = 1.06f;
	}

	private void PlayEffect2(CanPlacedUnit caster, CanPlacedUnit target)
	{
		caster.SetRigid(1.53f - 3 * 0.02f);
		// Play Sound
		pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Brago_Attack_2" , 0.4f, 0.7f));

		Harmonic.Spawner spawner;
		Harmonic.PerformHandler handler;

		fTime = 0.31f;

		// Cast Anim
		caster.getPerformer().getAnimController().PlayAttack(0);

		spawner = new Harmonic.Spawner("Efx/Skill/Eragon_Attack_1");
		handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
		handler.Show(0.0f, caster.getPerformer().getGameObject(), Vector3.zero);
		handler.Destroy(3.0f, false);
		pack.PushTask(new HandlerStart(fTime, handler));

		// Times of the two sweeps that Cast queues for this variant.
		fTime = 0.56f;
		fTime2 = 0.93f;
	}

	private void PlayEffect3(CanPlacedUnit caster, CanPlacedUnit target)
	{
		// A 1.93 s lock outlasts the last sweep at 1.8 s.
		caster.SetRigid(1.93f);
		// Play Sound
		pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Brago_Attack_2" , 0.3f, 0.7f));
		pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Brago_Attack_2" , 0.9f, 0.7f));
		// Pushed out of time order; the three sounds play at 0.15, 0.3 and 0.9 s.
		pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Brago_Attack_2" , 0.15f, 0.7f));

		caster.getPerformer().getAnimController().PlayAttack(2);
		fTime = 0.6f;

		fTime2 = 1.2f;

		fTime3 = 1.8f;
	}
}

/// <summary>
/// Shared damage step for BragoAtk at a fixed level of 1.
/// </summary>
class BragoBaseValue
{
	public static void calcDamage(DamageContext context)
	{
		// directDmg is set before CalcDmg, which receives the same context.
		context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
		context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, 1);
	}
}
/// <summary>
/// 神圣之风.
/// </summary>
public class BragoIntv : SkillScript
{
	private const int EffectCount = 2;
	/// <summary>
	/// The number of gift slots the skill must define before gifts are read. Slot 0 is heal, 1 is
	/// attack buff, 2 is cure buff.
	/// </summary>
	private const int GListCount = 3;
	/// <summary>
	/// Cached so that WindSlashOp, called later, uses this cast's level.
	/// </summary>
	private byte Skill_Level;

	private float BUFF_TIME = 0;
	private float ATK_TIME = 0;
	private float DMG_TIME = 0;

	/// <summary>
	/// A level of 0 means the matching gift was not found. WindSlashOp skips the heal or buff in
	/// that case.
	/// </summary>
	private byte HEAL_LEVEL = 0;
	private byte ATK_LEVEL = 0;
	private byte CURE_LEVEL = 0;

	private List<DWORD> HEAL_VALUE;
	private List<DWORD> ATK_VALUE;
	private List<DWORD> CURE_VALUE;

	/// <summary>
	/// Loaded from the skill library's buff list: index 0 is the attack buff, index 1 the cure
	/// buff.
	/// </summary>
	private BuffInfoC ATK_BUFF_INFO;
	private BuffInfoC CURE_BUFF_INFO;

	public BragoIntv() { }

	/// <summary>
	/// 技能程序主体
	/// </summary>
	/// PerformScript
	/// <param name="context"></param>
	public override void Cast(SkillContext context)
	{
		// The caster must be an ActorHero; otherwise Caster is null and the effect call below
		// fails.
		ActorHero Caster = context.caster as ActorHero;
		Vector3 Position = context.position;

		SkillInfoC Info = context.skillInfo;
		Skill_Level = context.IntvSkillLv;
		List<GiftAttribute> GiftInfoList = context.giftList;

		UInt16 Range = (ushort)Info.MaxRange.GetValue();

		List<GiftItem> GiftItemList = Info.GiftList;
		// Gifts are read only when the skill lists exactly three. Each of the caster's gifts is
		// matched by ID to one slot, and unmatched gifts are ignored.
		if (GiftItemList.Count == GListCount)
		{
			foreach (GiftAttribute taGift in GiftInfoList)
			{
				UInt16 GiftID = taGift.GiftID;
				byte GiftLevel = taGift.GiftLevel;

				GiftInfo TmpGiftInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(GiftID);
				// Levels are 1-based, so GiftLevel must be at least 1. The lookup runs before
				// matching, even for gifts that match no slot.
				List<DWORD> Values = TmpGiftInfo.LvInfo[GiftLevel - 1].vals;
				if (GiftID == GiftItemList[0].GiftID.GetValue())
				{
					HEAL_LEVEL = GiftLevel;
					HEAL_VALUE = Values;
					continue;
				}
				else if (GiftID == GiftItemList[1].GiftID.GetValue())
				{
					ATK_LEVEL = GiftLevel;
					ATK_VALUE = Values;
					continue;
				}
				else if (GiftID == GiftItemList[2].GiftID.GetValue())
				{
					CURE_LEVEL = GiftLevel;
					CURE_VALUE = Values;
					continue;
				}


			}
		}

		// Effect
		BragoEffect(Caster, Caster.getPerformer().getPosition(), Info, GiftInfoList);

		// BragoEffect has already run at this point and set ATK_TIME to 1.55, which the area push
		// below uses as its delay.
		SkillLibInfoC SkillLib = SkillLibInfoC_Reader.getInstance().getInfo(Info.LibId.GetValue());
		// Buff info is loaded only when exactly two buff IDs exist. The push that follows uses the
		// big-size cell set around the caster's cell, on ground and sky.
		if (SkillLib.BuffIDList.Count == 2)
		{
			ATK_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(SkillLib.BuffIDList[0].BuffID.GetValue());
			CURE_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(SkillLib.BuffIDList[1].BuffID.GetValue());
		}

		// 施法测试
		pack.PushTask(new GenericAOE(ATK_TIME, (CanPlacedUnit)Caster, Info, Caster.getCell()
		, TelvaTorLib.getAoeCellsByBigSize(Info, 0), new AoeBase.AoeOpType(this.WindSlashOp)
		, new GLayerType_Enum[]{
			GLayerType_Enum.GLayerType_Ground,
			GLayerType_Enum.GLayerType_Sky
		}
		));
    }

	/// <summary>
	/// Damages every enemy in the list, then, once per callback, heals the caster and applies the
	/// self-buffs that its gifts allow.
	/// </summary>
	private void WindSlashOp(CanPlacedUnit Caster, SkillInfoC Info, List<CanPlacedUnit> Units)
	{
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);

		foreach (var unit in Units)
		{
			// Unlike the other callbacks in this file, this one has no attack-type check.
			if (unit.sideType != Caster.sideType)
			{
				DamageContext tmp = DamageFactory.DamageContextPool.GetObject();
				tmp.srcUnit = Caster;
				tmp.target = unit;
				tmp.srcSkillID = Info.id.GetValue();

				BragoIntvValue.calcSkillDamage(tmp, Skill_Level);
				pack.PushTask(new DoDamage(0.0f, tmp));
			}
		}

		// Heals only when the heal gift was found and the caster is below full HP.
		if (HEAL_LEVEL > 0 && Caster.unitAttribute.HP != Caster.FullHp)
		{
			float healValue = BragoIntvValue.calcGiftHealValue(Caster, Info, HEAL_LEVEL);
			pack.PushTask(new DoHeal(0.0f, Caster, Caster, Info.id.GetValue() , healValue));
		}

		if (ATK_LEVEL > 0 && ATK_BUFF_INFO != null)
		{
			// Buff level equals the gift level.
			pack.PushTask(new AddBuff(0.0f, Caster, Caster, ATK_BUFF_INFO, ATK_LEVEL));
		}

		if (CURE_BUFF_INFO != null && CURE_LEVEL > 0)
		{
			pack.PushTask(new AddBuff(0.0f, Caster, Caster, CURE_BUFF_INFO, CURE_LEVEL));
		}
	}

	public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
	{
		// 计算AOE的网格
		GameGridN ggn = GameAttack.gCtl.GetAIManager().GetGameGridN();
		GameGridNHelper.PrintCells(ggn, Cells);
    }

	private void BragoEffect(CanPlacedUnit hero, Vector3 HitPosition, SkillInfoC info, List<GiftAttribute> GiftInfoList)
	{
        // The skill animation, a 2.35 s lock and 2350 ms of forced-move state are all set
        // together.
        hero.getPerformer().getAnimController().PlaySkill(0, true);
        hero.SetRigid(2.35f);
        hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 2350);


		//Sound
		pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Brago_Skill" , 0.1f, 1.0f));

		Harmonic.Spawner spawner;
		Harmonic.PerformHandler handler;


		float localTime = 0.0f;


		localTime = 0.0f;
		spawner = new Harmonic.Spawner("Efx/Skill/Eragon_Skill");
		handler = new Harmonic.PerformHandler(spawner, hero.getPerformer().getGameObject());
		handler.Show(localTime, hero.getPerformer().getGameObject(), new Vector3(0f, 0f, 0f));
		handler.Destroy(3.0f, false);
		// Started directly rather than queued, so it plays from the moment of the cast.
		handler.Start();

		pack.MarkAsUnstoppable(0.57f);

		// Read by Cast after this returns, to time the wind-slash sweep.
		ATK_TIME = 1.55f;
		DMG_TIME = 0.0f;
	}


    public override int[] GetSkillEfxValues(params int[] pars)
    {
        // pars[0] of 0 asks for the skill's own damage value; any other value asks for a gift,
        // with pars[1] as the gift index.
        if (pars[0] == 0)
            return GetIntvSkillValues((ushort)pars[2], (byte)pars[3]);
        else
            return GetGiftEfxValues((ushort)pars[2], pars[1], (byte)pars[3]);
    }

	/// <summary>
	/// Returns one value: the damage rule computed for this skill and level.
	/// </summary>
	private int[] GetIntvSkillValues(ushort skillID, byte Level)
	{
		int[] EffectValue = new int[1];
		EffectValue[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Damage, skillID, Level);
		return EffectValue;
	}

	private int[] GetGiftEfxValues(ushort skillID, int index, byte Level)
	{
		int[] EffectValue = null;
		SkillInfoC Info = SkillInfoC_Reader.getInstance().getInfo(skillID);
		SkillLibInfoC SkillLib = SkillLibInfoC_Reader.getInstance().getInfo(Info.LibId.GetValue());
		// Reloads the buff fields. Cases 1 and 2 read them, so they rely on the fields having been
		// loaded here or by an earlier cast.
		if (SkillLib.BuffIDList.Count == 2)
		{
			ATK_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(SkillLib.BuffIDList[0].BuffID.GetValue());
			CURE_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(SkillLib.BuffIDList[1].BuffID.GetValue());
		}

		// Index 0 gives the heal value. Index 1 gives [buff value, lifespan]; index 2 gives
		// [lifespan, buff value], in the opposite order. Other indices return null.
		switch (index)
		{
			case 0:
				EffectValue = new int[1];
				EffectValue[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Heal, skillID, Level);
				break;
			case 1:
				EffectValue = new int[2];
				EffectValue[0] = LittleWhiteLib.CalcBuffValue(ATK_BUFF_INFO.id.GetValue(), Level);
				EffectValue[1] = ((int)ATK_BUFF_INFO.LifeSpan.GetValue());
				break;
			case 2:
				EffectValue = new int[2];
				EffectValue[0] = ((int)CURE_BUFF_INFO.LifeSpan.GetValue());
				EffectValue[1] = LittleWhiteLib.CalcBuffValue(CURE_BUFF_INFO.id.GetValue(), Level);
				break;
			default:
				break;
		}
		return EffectValue;
	}
}
/// <summary>
/// Damage and heal helpers for BragoIntv, driven by the skill or gift level.
/// </summary>
class BragoIntvValue
{
	public static void calcSkillDamage(DamageContext context, byte Skill_Level)
	{
		context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
		context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, Skill_Level);
	}

	public static float calcGiftHealValue(CanPlacedUnit caster, SkillInfoC info, byte level)
	{
		float baseDmg = 0;

		// Uses the caster, the skill info and the heal gift level; the third argument is true.
		baseDmg = LittleWhiteLib.CalcHeal(caster, info, true, level);
		return baseDmg;
	}

}
