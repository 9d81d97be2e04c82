/*
 * Runs a trap's missile attack. Cast loads the two debuff definitions from the skill library,
 * plays a timed launch-and-flight effect, then schedules an area hit that lands when the missile
 * arrives. PlayEffect leaves the impact time in fTime, and Cast reads it afterwards as the area
 * delay, so the effect must be built first. AoeOp damages and debuffs each enemy it may attack,
 * then queues the trap's own removal. The buffs, the skill level and fTime are kept in fields
 * between these calls.
 */
using UnityEngine;
using inch.dramevo;
using System.Collections.Generic;

public class TrackTrapAtk : SkillScript {

	/// <summary>
	/// Number of buff IDs the skill library entry must list: the first is the physical attack-down
	/// buff, the second the magic attack-down buff.
	/// </summary>
	private const int BuffCount = 2;
	private float  fTime = 0.0f;
	private BuffInfoC PHYATKDOWN_BUFF;
	private BuffInfoC MAGATKDOWN_BUFF;
	private byte Skill_Level;

	public override void Cast( SkillContext context ) {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
		inch.dramevo.SkillInfoC skillInfo = context.skillInfo;
		
		// Stored for AoeOp, which applies both debuffs at this level.
		Skill_Level = context.psvSkillItem.lv;
		
		SkillLibInfoC skillLibInfo = DataReaderClassEx<inch.dramevo.SkillLibInfoC,SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());
		
		// Only an entry with exactly two buffs fills the fields; any other count leaves them with
		// their earlier values.
		if (skillLibInfo.BuffIDList.Count == TrackTrapAtk.BuffCount){
			PHYATKDOWN_BUFF = DataReaderClassEx<inch.dramevo.BuffInfoC,BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[0].BuffID.GetValue());
			MAGATKDOWN_BUFF = DataReaderClassEx<inch.dramevo.BuffInfoC,BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[1].BuffID.GetValue());
		}
		
		PlayEffect(caster,target);
		
		// fTime here is the impact time set by PlayEffect, 0.7 s of launch plus the flight time,
		// so damage lands together with the hit effect.
		pack.PushTask(new GenericAOE(
			fTime,
			caster,
			skillInfo,
			target.getPerformer().getTransform(),
			TelvaTorLib.getAoeCells(skillInfo, 0),
			AoeOp, new GLayerType_Enum[] {GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky}));
	}
	
	private void AoeOp( CanPlacedUnit caster, inch.dramevo.SkillInfoC info, List< CanPlacedUnit> Units ) {
		LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
		foreach (CanPlacedUnit unit in Units) {
			// Each unit on another side that the caster can attack gets damage and both debuffs;
			// the pooled context is filled here and handed to DoDamage.
			if(unit.sideType != caster.sideType && caster.CanAtkByAtkType(unit)){
		        DamageContext context = DamageFactory.DamageContextPool.GetObject();
		        context.srcUnit = caster;
		        context.target = unit;
		        context.srcSkillID = info.id.GetValue();
		        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);
				context.basePhysicsDmg = GetBaseDmg(context);
		        pack.PushTask(new DoDamage(0.0f, context));
				pack.PushTask(new AddBuff(0f, caster, unit, PHYATKDOWN_BUFF, Skill_Level));
				pack.PushTask(new AddBuff(0f, caster, unit, MAGATKDOWN_BUFF, Skill_Level));
			}
		}
		// Queued after the loop, so the trap removes itself 0.1 s later even when no unit was hit.
		pack.PushTask(new UnitSuicide(0.1f, caster));
	}
	
	public void AoeCellOP1( CanPlacedUnit caster, inch.dramevo.SkillInfoC Info, List<Cell> Cells ){
		GameGridN gameGridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
		GameGridNHelper.PrintCells(gameGridN, Cells);
	}
	
	private void PlayEffect( CanPlacedUnit caster, CanPlacedUnit target ) 
	{
		// Flight time is distance over 24, capped at 0.55 s: 12 units gives 0.5 s, and 24 or more
		// gives 0.55 s.
		float distance = Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition());
		distance = Mathf.Clamp(distance/24f,0,0.55f);
		fTime = 0f;
		
		Harmonic.Spawner invstStart = new Harmonic.Spawner(GameHelper.FindGameObjectRecursive(caster.getPerformer().getGameObject(), "Invisible"));
		Harmonic.PerformHandler perfrmStart = new Harmonic.PerformHandler (invstStart, invstStart.GetActualObject());
		
		// Launch phase: aim the Invisible child at the target and sink the caster one unit over
		// 0.1 s, then enable the child and run a second move.
		perfrmStart.PointAtPlane( fTime, target.GetSocket("Socket_001"), Vector3.zero,0f,0f, Harmonic.POINT_AT_PLANE.XZ );
		perfrmStart.LinearMove( fTime, 0.1f, caster.getPerformer().getGameObject(), new Vector3(0f,-1f,0f), false , 0f);
		
		perfrmStart.SetEnable(fTime + 0.1f, invstStart.GetActualObject(), true);
		perfrmStart.LinearMove(fTime + 0.1f, 0.1f, caster.getPerformer().getGameObject(), Vector3.zero, false , 0f);
		perfrmStart.Start ();
		// Flight starts 0.7 s after the cast.
		fTime = fTime +0.7f;
		
		pack.PushTask(new PlaySkillSound(caster,"Audio/Defense/Audio_Unit_Trap_Missile_Attack", 0f, 1f));
		//-----------------------------------------------
		Harmonic.Spawner invstEnd = new Harmonic.Spawner(caster.GetSocket("Bottom"));
		Harmonic.PerformHandler perfrmEnd = new Harmonic.PerformHandler (invstEnd, invstEnd.GetActualObject());
		
		// The Bottom socket chases the target for the flight time and is disabled when it arrives.
		perfrmEnd.LinearChasing(fTime, distance, target.GetSocket("Socket_001"), Vector3.zero, true);
		perfrmEnd.SetEnable(fTime + distance, invstEnd.GetActualObject(),false);
		perfrmEnd.Start();
		
		Harmonic.Spawner invstEnd2 = new Harmonic.Spawner(caster.GetSocket("Body"));
		Harmonic.PerformHandler perfrmEnd2 = new Harmonic.PerformHandler (invstEnd2, invstEnd2.GetActualObject());
		perfrmEnd2.SetEnable(fTime, invstEnd2.GetActualObject(),false);

		perfrmEnd2.Start();
		
		Harmonic.Spawner invstStart1 = new Harmonic.Spawner("Efx/Skill/Missile_Spawn");
		Harmonic.PerformHandler perfrmStart1 = new Harmonic.PerformHandler (invstStart1, caster.getPerformer().getGameObject());
		perfrmStart1.Show(fTime, caster.GetSocket("Socket_002"), Vector3.zero);
		perfrmStart1.ConstraitForward(fTime, 0f, caster.GetSocket("Bottom"), Harmonic.FAxis.Forward);
		perfrmStart1.Destroy( fTime + 4f, false );
		perfrmStart1.Start ();
		
		Harmonic.Spawner invstEnd1 = new Harmonic.Spawner("Efx/Skill/Missile_Trail");
		Harmonic.PerformHandler perfrmEnd1 = new Harmonic.PerformHandler (invstEnd1, caster.getPerformer().getGameObject());
		
		perfrmEnd1.Show(fTime, caster.GetSocket("Bottom"), Vector3.zero);
		perfrmEnd1.LinearChasing(fTime, distance, target.GetSocket("Socket_001"), Vector3.zero, false);
		
		perfrmEnd1.Destroy(fTime + distance +0.5f, false);
		perfrmEnd1.Start();
		
		// fTime now holds the impact time; the hit sound is queued 0.05 s before it.
		fTime = fTime + distance;
		
		pack.PushTask(new PlaySkillSound(caster,"Audio/Normal/Audio_CHR_SmallFireBall", fTime - 0.05f, 1f));
		
		Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/Skill/Missile_Big_Hit");
		Harmonic.PerformHandler perform = new Harmonic.PerformHandler (spawner, target.getPerformer().getGameObject());
		perform.Show(fTime, target.GetSocket("Socket_001"), Vector3.zero);
		perform.Destroy(fTime + 2.5f, false);
		perform.Start();

		// The caster stays rigid until impact.
		caster.SetRigid(fTime);
	}

	/// <summary>
	/// Damage from CalcDmg is divided by the skill's cooldown from the skill table: 120 with a 4 s
	/// cooldown gives 30.
	/// </summary>
	private float GetBaseDmg(DamageContext context)
	{
		inch.dramevo.SkillInfoC SkillInfo = DataReaderClassEx<inch.dramevo.SkillInfoC,SkillInfoC_Reader>.getInstance().getInfo(context.srcSkillID);
		float Dmg = LittleWhiteLib.CalcDmg(context,false, true);

		return ( Dmg / SkillInfo.CoolDown.GetValue() );
	}
}
