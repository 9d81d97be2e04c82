/*
 * Runs an acid trap's trigger when its target is alive. Cast first queues two sounds and two
 * particle effects on the caster. It then queues a ground-layer area check around the caster's
 * cell, which fires after those effects. AoeOp1 is the callback passed to that check: it damages
 * each enemy the caster can attack and then queues the caster's own removal. The fTime field
 * carries the effect timing from PlayEffect into the area task, so PlayEffect must run before the
 * task is built.
 */
using inch.dramevo;

/***
 * 酸液陷阱效果
 */
public class AcidTrapAtk : SkillScript {
	
	/// <summary>
	/// Written by PlayEffect and read by Cast; after each PlayEffect call it holds 0.55 (0.5 plus
	/// 0.05).
	/// </summary>
	private float fTime;
	
	public AcidTrapAtk(){
	}
	
	public override void Cast(SkillContext context){
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC Info = context.skillInfo;
		if (target.healthState != HealthStateEnum.HealthState_Alive)
		{
			return ;
		}

		PlayEffect(caster);

        pack.PushTask(new GenericAOE(fTime, caster, Info, caster.getCell(), TelvaTorLib.getAoeCells(Info, 0), AoeOp1, new GLayerType_Enum[1]{GLayerType_Enum.GLayerType_Ground}));
	}
	
	public void AoeOp1(CanPlacedUnit caster,SkillInfoC info, System.Collections.Generic.List<CanPlacedUnit> Units){

		LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);

		foreach (CanPlacedUnit unit in Units)
		{
			if (unit.sideType == caster.sideType)
			{
				continue;
			}
			if (!caster.CanAtkByAtkType(unit))
			{
				continue;
			}

			DamageContext curDC = DamageFactory.DamageContextPool.GetObject();
			curDC.srcUnit = caster;
			curDC.target = unit;
			curDC.srcSkillID = info.id.GetValue();

			curDC.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);
			// Base magic damage is the CalcDmg result divided by the skill's CoolDown; for
			// example, 300 with a cooldown of 5 gives 60.
			curDC.baseMagicDmg = GetBaseDmg(curDC);

			pack.PushTask(new DoDamage(0, curDC));
		}

		// Queued after the loop whatever the hit count, so the trap removes itself 0.1 after the
		// area check even when no enemy was in range.
		pack.PushTask(new UnitSuicide(0.1f, caster));
	}

	/// <summary>
	/// Puts the buff of the last BuffIDList entry, at level 0, on every unit of another side; a
	/// missing library record returns with no effect.
	/// </summary>
	public void AoeOp2(CanPlacedUnit caster,SkillInfoC info, System.Collections.Generic.List<CanPlacedUnit> Units)
	{
        SkillLibInfoC LibInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        BuffInfoC buffInfo = null;

		if (LibInfo == null)
		{
			return;
		}
		foreach (BuffListItem item in LibInfo.BuffIDList)
		{
			buffInfo = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(item.BuffID.GetValue());
		}
		foreach (CanPlacedUnit unit in Units)
		{
			if (unit.sideType != caster.sideType)
			{
				if (buffInfo != null)
				{
					pack.PushTask(new AddBuff(0f, caster, unit, buffInfo, 0));
				}
			}
		}
	}

	public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, System.Collections.Generic.List<Cell> Cells)//self call back
	{
		GameGridN ggn = GameAttack.gCtl.GetAIManager().GetGameGridN();
		GameGridNHelper.PrintCells(ggn, Cells);
		// 可在这里绘画aoe大小用以调试
	}

	private void PlayEffect(CanPlacedUnit caster)
	{
		pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_FireBall_FLY", 0.5f, 1f));
		pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_Dust", 0.5f, 1f));

		fTime = 0.5f;	// 冲击波的方向计算与角度特效有时差。直接偷个懒
		Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Acid_Spawn");
		Harmonic.PerformHandler ph = new Harmonic.PerformHandler(sp, caster.getPerformer().getGameObject() );
		ph.Show(fTime, caster.getPerformer().getGameObject(), UnityEngine.Vector3.zero);
		// The spawn effect shows at 0.5 and is destroyed at 3.0; the hit effect below starts 0.05
		// later, at 0.55, and is destroyed at 3.55.
		ph.Destroy(fTime + 2.5f, false);
		ph.Start();
		fTime = fTime + 0.05f;

		sp = new Harmonic.Spawner("Efx/Skill/Acid_Hit");
		ph = new Harmonic.PerformHandler(sp, caster.getPerformer().getGameObject() );
		ph.Show(fTime, caster.getPerformer().getGameObject(), UnityEngine.Vector3.zero);
		ph.Destroy(fTime + 3f, false);
		ph.Start();
	}
	private float GetBaseDmg(DamageContext context)
	{
        // Reads the skill record again by the context's srcSkillID, so AoeOp1 must set srcSkillID
        // before calling this.
        SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(context.srcSkillID);
		return LittleWhiteLib.CalcDmg(context, false, false, 1) / info.CoolDown.GetValue();
	}
}
