/*
 * Runs Vidar's attack. Cast plays the animation and sound, then schedules a ground-layer area hit
 * 0.82 s later around the target. AoeOp damages each enemy it may attack through VidarBaseValue
 * and shows a hit effect on it. While the caster carries buff 2010, AoeOp also adds that buff's
 * linked buffs to targets that are neither buildings nor traps.
 */
using UnityEngine;
using inch.dramevo;
using System.Collections.Generic;

//维达尔的攻击
public class VidarAtk : SkillScript {
	private ushort ELECT_BUFF_ID = 2010;
	public override void Cast( SkillContext context ) {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
		inch.dramevo.SkillInfoC skillInfo = context.skillInfo;
		playAttack(caster);
		
		float delayTime = 0.82f;
		
		pack.PushTask(new GenericAOE(
			delayTime,
			caster,
			skillInfo,
			target.getPerformer().getTransform(),
			TelvaTorLib.getAoeCells(skillInfo, 0),
			AoeOp, new GLayerType_Enum[] {GLayerType_Enum.GLayerType_Ground}));
	}
	
	private void AoeOp( CanPlacedUnit caster, inch.dramevo.SkillInfoC info, List< CanPlacedUnit> Units ) {
		LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
		// Buff state and info are read once per hit, before the loop, and used for every target.
		BuffStatus buffState = caster.HasBuff(ELECT_BUFF_ID);
		BuffInfoC buffInfo = DataReaderClassEx<BuffInfoC,BuffInfoC_Reader>.getInstance().getInfo(ELECT_BUFF_ID);

		foreach (CanPlacedUnit unit in Units) {
			if(unit.sideType != caster.sideType && caster.CanAtkByAtkType(unit)){
		        DamageContext context = DamageFactory.DamageContextPool.GetObject();
		        context.srcUnit = caster;
		        context.target = unit;
		        context.srcSkillID = info.id.GetValue();
				VidarBaseValue.calcDamage(ref context);
		        pack.PushTask(new DoDamage(0.0f, context));
				playAOEEffect(unit);
				
				if (buffState.CurrLv > 0 && buffInfo != null) {
					List<ushort> buff_List = LittleWhiteLib.GetBuffIdListByAddBuffType(buffInfo);
					foreach (ushort buffId in buff_List) {
						BuffInfoC buff = DataReaderClassEx<BuffInfoC,BuffInfoC_Reader>.getInstance().getInfo(buffId);
						DefenceTypeEnum unitType = (DefenceTypeEnum)unit.unitAttribute.DefenceType;
						// Unlike TreeManAtk, buildings and traps are excluded here, and CanAddBuff
						// must also allow the buff.
						if (buffId != 0 && buff != null && unitType != DefenceTypeEnum.DefenceType_Build && unitType != DefenceTypeEnum.DefenceType_Trap && LittleWhiteLib.CanAddBuff(unit, info)){
							// Duration grows by 0.3 s per buff level, so level 3 gives 0.9 s; the
							// lifespan is written into the buff info before each AddBuff is
							// queued.
							buff.LifeSpan.SetValue(buffState.CurrLv * 0.3f);
							pack.PushTask(new AddBuff(0f, caster, unit, buff, buffState.CurrLv));
						}
					}
				}
			}
		}
	}
	
	public void AoeCellOP1( CanPlacedUnit caster, inch.dramevo.SkillInfoC Info, List<Cell> Cells )
	{
		GameGridN gameGridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
		GameGridNHelper.PrintCells(gameGridN, Cells);
	}
	
	private void playAttack(CanPlacedUnit caster){
		caster.getPerformer().getAnimController().PlayAttack();
		// Keeps the caster rigid for 1.5 s, which covers the 0.82 s hit delay.
		caster.SetRigid(1.5f);
		pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Vidar_Attack", 0.14f, 1f));
	}
	
	private void playAOEEffect(CanPlacedUnit unit){
		Harmonic.Spawner spawnerAOE = new Harmonic.Spawner("Efx/Skill/Franz_08");
		Harmonic.PerformHandler handlerAOE = new Harmonic.PerformHandler(spawnerAOE, unit.getPerformer().getGameObject());
		handlerAOE.Show(0.0f, unit.GetSocket("Socket_001"), Vector3.zero);
		handlerAOE.Destroy(2.5f, false);
		handlerAOE.Start();
	}
}
