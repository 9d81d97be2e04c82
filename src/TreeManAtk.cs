/*
 * Runs the treant's thrown-stone attack on a living target. PlayEffect schedules wind-up, flight
 * and hit effects and leaves the impact time in fTime. Cast then uses that time to delay a
 * ground-layer area hit on the target's cell. AoeOp damages each enemy it may attack and, while
 * the caster carries the stun buff, may stun building-type targets. The caster's SkillLevel, which
 * TreeManPsvt sets to the stun gift level, feeds the stun roll.
 */
using UnityEngine;
using inch.dramevo;
using System.Collections.Generic;

public class TreeManAtk : SkillScript {
	private float  fTime 	= 0.0f;
	private byte Skill_Level;
	private ushort STUN_BUFF_ID = 1012; //眩晕 STATUS_STUN
	public override void Cast( SkillContext context ) {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
		inch.dramevo.SkillInfoC skillInfo = context.skillInfo;
		
		// Read from the unit's attributes rather than from the skill item; calcIsStun uses it.
		Skill_Level = caster.unitAttribute.SkillLevel;

		// A dead target gets no effect and no hit.
		if (target.healthState == HealthStateEnum.HealthState_Alive) {
			PlayEffect(caster,target);
			
			pack.PushTask(new GenericAOE(
				fTime,
				caster,
				skillInfo,
			target.getCell(),
			TelvaTorLib.getAoeCells(skillInfo, 0),
			AoeOp, new GLayerType_Enum[] {GLayerType_Enum.GLayerType_Ground}));
		}
	}
	
	public void AoeOp( CanPlacedUnit caster, inch.dramevo.SkillInfoC info, List< CanPlacedUnit> Units ) {
		LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
		foreach (CanPlacedUnit unit in Units) {
			if(unit.sideType != caster.sideType && caster.CanAtkByAtkType(unit,info)){
		        DamageContext context = DamageFactory.DamageContextPool.GetObject();
		        context.srcUnit = caster;
		        context.target = unit;
		        context.srcSkillID = info.id.GetValue();
		        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);
		        context.basePhysicsDmg = GetBaseDmg(context);
		        pack.PushTask(new DoDamage(0.0f, context));
				
				// The stun buff is looked up on the caster, not the target, and its current level
				// is the level at which the stun buffs are added.
				BuffStatus buffState = caster.HasBuff(STUN_BUFF_ID);
				BuffInfoC buffInfo = DataReaderClassEx<BuffInfoC,BuffInfoC_Reader>.getInstance().getInfo(STUN_BUFF_ID);
				if (buffState.CurrLv > 0 && buffInfo != null) {
					List<ushort> buff_List = LittleWhiteLib.GetBuffIdListByAddBuffType(buffInfo);
					foreach (ushort buffId in buff_List) {
						BuffInfoC buff = DataReaderClassEx<BuffInfoC,BuffInfoC_Reader>.getInstance().getInfo(buffId);
						DefenceTypeEnum unitType = (DefenceTypeEnum)unit.unitAttribute.DefenceType;
						// Only Build-type targets can be stunned, and only when the roll in
						// calcIsStun succeeds; zero IDs and missing buffs are skipped before the
						// roll.
						if (buffId != 0 && buff != null && unitType == DefenceTypeEnum.DefenceType_Build && calcIsStun(caster, unit, info, Skill_Level)){
							pack.PushTask(new AddBuff(0f, caster, unit, buff, buffState.CurrLv));
						}
					}
				}
			}
		}
	}
	
	private void PlayEffect( CanPlacedUnit caster, CanPlacedUnit target )
	{
		caster.SetRigid(1.4f);
		caster.getPerformer().getAnimController().PlayAttack();
		Harmonic.Spawner spawner;
		Harmonic.PerformHandler perform;
		
		float time_effect_1 = 0.6f;
		
		fTime = 0.0f;
		Vector3 targetPostion = target.getPerformer().getPosition();
		float distance = Vector3.Distance(caster.getPerformer().getPosition(), targetPostion);
		// Flight lasts distance over 20: a target 10 units away gives 0.5 s, so impact comes at
		// 0.6 + 0.5 = 1.1 s.
		float moveDelay = distance / 20.0f;
		
		spawner = new Harmonic.Spawner("Efx/Skill/Treman_Stone_Start");
		perform = new Harmonic.PerformHandler (spawner, caster.getPerformer().getGameObject());
		
		perform.Show(0.0f, caster.GetSocket("Socket_002"), Vector3.zero);
		perform.Scale( 0.0f, time_effect_1*0.5f, spawner.GetActualObject(), Harmonic.ScaleAxis.X_Axis, 0.8f, Harmonic.ScaleAxis.Y_Axis, 0.8f, Harmonic.ScaleAxis.Z_Axis, 0.8f, Harmonic.Scale_Op_Type.Set);
		perform.Follow(0.0f, time_effect_1, caster.GetSocket("Socket_002"));
		perform.Destroy(time_effect_1, false);
		
		// Each stage starts through a HandlerStart task at the running fTime rather than at once,
		// so the stages play in sequence.
		pack.PushTask(new HandlerStart(fTime, perform));
		fTime = fTime + time_effect_1;
		//------------------------------------------------------------------------
		spawner = new Harmonic.Spawner("Efx/Skill/Treman_Stone");
		perform = new Harmonic.PerformHandler (spawner, caster.getPerformer().getGameObject());
		
		perform.Show(0.0f, caster.GetSocket("Socket_002"), Vector3.zero);
		perform.AttachToAxis(0.0f, caster.GetSocket("Socket_002"), 0.0f,
				Harmonic.CloneAxis.X,
				Harmonic.CloneAxis.Y,
				Harmonic.CloneAxis.Z);
		// Both curve tangents scale with distance, so the arc keeps its shape at any range.
		perform.HermiteCurve(0.0f, moveDelay, targetPostion, Vector3.zero,
				distance*0.75f, 0.6f,
				distance*0.75f, -1.2f,
				false);
		perform.Destroy(moveDelay, false);
		
		pack.PushTask(new HandlerStart(fTime, perform));
		fTime = fTime + moveDelay;
		//------------------------------------------------------------------------
		
		spawner = new Harmonic.Spawner("Efx/Skill/Mine_Hit");
		perform = new Harmonic.PerformHandler (spawner, target.getPerformer().getGameObject());
		
		perform.Show(0.0f, targetPostion, Vector3.zero);
		perform.Destroy(5f, false);
		
		pack.PushTask(new HandlerStart(fTime, perform));
		pack.PushTask(new PlaySkillSound(caster,"Audio/Normal/Audio_CHR_Bomb",fTime,0.8f ));

		pack.MarkAsUnstoppable( 0.5f );
		
	}
	
	public void AoeCellOP1( CanPlacedUnit caster, inch.dramevo.SkillInfoC Info, List<Cell> Cells ){
	}

	/// <summary>
	/// Unlike the trap attack, the damage is not divided by the cooldown.
	/// </summary>
	private float GetBaseDmg(DamageContext context)
	{
		float Dmg = LittleWhiteLib.CalcDmg(context,false, true);

		return Dmg;
	}

	/// <summary>
	/// Returns LittleWhiteLib.CalcStun's result for this skill ID and the given level.
	/// </summary>
	public static bool calcIsStun(CanPlacedUnit caster, CanPlacedUnit target, inch.dramevo.SkillInfoC info, byte level)
	{
		bool isStun = false;
		isStun = LittleWhiteLib.CalcStun(caster, target, info.id.GetValue(), 0, level);
		return isStun;
	}
}
