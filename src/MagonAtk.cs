/*
 * Lightning-ball attack that hits an area around the target. When the target is alive, Cast first
 * runs PlayEffect, which queues the projectile, impact effect and sounds and stores the impact
 * time in fTime. Cast then queues a GenericAOE around the target's cell at that time. AoeOp gives
 * each enemy the caster can attack a pooled damage context with magical base damage and queues it
 * immediately. AoeCellOP1 prints a cell list on the AI manager's grid.
 */
#define UNITY_EDITOR

using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

//【阿里舒塔】	⬡No.12⬡	⬢36级⬢
//【神之雷】
//【Atk】
//造成特效伤害
public class MagonAtk : SkillScript
{
	/// <summary>
	/// Shared between PlayEffect and Cast. PlayEffect sets it on every call, and Cast reads it
	/// afterward, so PlayEffect must run first.
	/// </summary>
	float fTime;
	
	public override void Cast(SkillContext context)
	{
		//参与单位
		CanPlacedUnit _caster = context.caster;
		CanPlacedUnit _target = context.target;
		SkillInfoC _skillInfo = context.skillInfo;
		
		if ( _target.healthState == HealthStateEnum.HealthState_Alive ) {
			PlayEffect(_caster, _target);
			// The area damage is delayed to the impact time, so damage lands when the hit effect
			// appears.
			pack.PushTask(new GenericAOE(fTime, _caster, _skillInfo, _target.getCell(), 
			                             TelvaTorLib.getAoeCells(_skillInfo),
			                             this.AoeOp,
			                             GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky 
			));
		} //*if ( _target.healthState == HealthState.Alive ) */
	} //*public override void Cast(SkillContext context) */
	
	public void AoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units) {
		LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
		foreach (var unit in Units) {
			// This attack check takes only the unit, unlike the line attacks, which also pass the
			// skill info.
			if (unit.sideType != caster.sideType && caster.CanAtkByAtkType(unit)) {
				//计算伤口值
				DamageContext _damageContext = DamageFactory.DamageContextPool.GetObject();
				_damageContext.srcUnit = caster;
				_damageContext.target = unit;
				_damageContext.srcSkillID = info.id.GetValue();
				
				//directDmg为true，使用真实攻击，暴击也为真实打击
				_damageContext.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);
				_damageContext.baseMagicDmg = GetBaseDmg(_damageContext);

				// Delay 0 because the GenericAOE already waited for the impact time.
				pack.PushTask(new DoDamage(0, _damageContext));
			}
		} //*foreach ( CanPlacedUnit unit in Units ) */
	} //* public void AoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units) */
	
	public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells) {
		GameGridN grid = GameAttack.gCtl.GetAIManager().GetGameGridN();
		GameGridNHelper.PrintCells(grid, Cells);
	}
	
	
	private void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target)
	{		
		caster.SetRigid(2);
		caster.getPerformer().getAnimController().PlayAttack();	
		
		//计算贴图绕Z轴rotate值
		float distance = Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition());	
		// Flight time is distance divided by 20, and the spin angle is 810 degrees per second of
		// flight. For example, 40 units gives 2.0 seconds and 1620 degrees.
		distance = distance / 20.0f;
		float angle = distance * 810;
		
		//动画时间
		fTime = 0.72f;
		Harmonic.Spawner efx_caster = new Harmonic.Spawner("Efx/Skill/Magon_01");
		Harmonic.PerformHandler performer_caster = new Harmonic.PerformHandler (efx_caster, caster.getPerformer().getGameObject());					
		performer_caster.Show(0, caster.GetSocket("Socket_002"), Vector3.zero);
		performer_caster.LinearChasing(0, distance, target.getPerformer().getGameObject() ,Vector3.zero, true); 
		// The child object "Magon_01_IIIII" is switched off 0.05 seconds after arrival, and the
		// emitter stops at arrival.
		performer_caster.SetEnable(distance + 0.05f, GameHelper.FindGameObjectRecursive(efx_caster.GetActualObject(), "Magon_01_IIIII"), false);
		// Over the flight, the "Magon_Grp" child is turned about its Z axis by the computed angle.
		performer_caster.AxisCtrl(0, distance,  GameHelper.FindGameObjectRecursive(efx_caster.GetActualObject(), "Magon_Grp").transform, Harmonic.RotateAxis.Z, angle);
		performer_caster.KillEmitter(distance);
		performer_caster.Destroy(distance + 2.0f, false);
		pack.PushTask(new HandlerStart (fTime, performer_caster));
		// For a 2.0 second flight, the impact time becomes 0.72 + 2.0 + 0.05 = 2.77 seconds.
		fTime = fTime + distance + 0.05f;
		
		efx_caster = new Harmonic.Spawner ("Efx/Skill/Magon_02");
		performer_caster = new Harmonic.PerformHandler (efx_caster, target.getPerformer().getGameObject());	
		performer_caster.Show(0, target.getPerformer().getGameObject(), Vector3.zero);
		performer_caster.Destroy(2.5f, false);
		pack.PushTask(new HandlerStart (fTime, performer_caster));
		
		// The 0.7 value is fixed and does not depend on flight time.
		pack.MarkAsUnstoppable(0.7f);
		pack.PushTask(new PlaySkillSound( caster, "Audio/Normal/Audio_CHR_FireBall_FLY", 0.6f, 1));
		// The impact sound starts 0.12 seconds before the impact time, for example at 2.65 for a
		// 2.77 second impact.
		pack.PushTask(new PlaySkillSound( caster, "Audio/Normal/Audio_CHR_SmallFireBall", fTime - 0.12f, 1));
	}
	
	private float GetBaseDmg(DamageContext context)
	{
		// Uses the same flags the other scripts use for magical base damage, so this attack deals
		// only magic damage.
		float dmg = LittleWhiteLib.CalcDmg(context, false, false);
		return dmg;
	}
}
