/*
 * Mine trap attack. When the target is alive, PlayEffect schedules the mine's explosion visuals
 * and advances fTime to the moment of the blast. An area operation on the mine's own cell, on the
 * ground layer only, is queued at that same fTime. AoeOP then damages every enemy the mine can
 * attack and queues the mine's own removal. fTime is an instance field that is never reset in this
 * class, so each PlayEffect continues from the value the last one left.
 */
using inch.dramevo;
using System.Collections.Generic;
using UnityEngine;

public class MineTrapAtk : SkillScript
{
    private float fTime;
	public override void Cast(SkillContext context)
	{
		// 获得参数
		CanPlacedUnit caster = context.caster;
		CanPlacedUnit target = context.target;
		SkillInfoC info = context.skillInfo;
        if (target.healthState == HealthStateEnum.HealthState_Alive)
        {
            PlayEffect(caster, target);

            // Uses the fTime that PlayEffect just advanced, so damage lines up with the hit
            // effect.
            pack.PushTask(new GenericAOE(fTime, caster, info, caster.getCell(), TelvaTorLib.getAoeCells(info, 0), AoeOp, new GLayerType_Enum[]
            {
                GLayerType_Enum.GLayerType_Ground
            }));
        }
	}

	private void AoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
	{
        // 哨所有免疫
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
		foreach (CanPlacedUnit current in Units)
		{
			// 只判断非己方
            if (current.sideType != caster.sideType && caster.CanAtkByAtkType(current))
			{
				DamageContext context = DamageFactory.DamageContextPool.GetObject();
				context.srcUnit = caster;
				context.target = current;
				context.srcSkillID = info.id.GetValue();
				context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);
				context.basePhysicsDmg = GetBaseDmg(context);
                pack.PushTask(new DoDamage(0f, context));
			}
		}

        // Queued after the loop whatever the loop found, 0.1 later.
        pack.PushTask(new UnitSuicide(0.1f, caster));
	}

	public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
	{
		GameGridN current = GameAttack.gCtl.GetAIManager().GetGameGridN();
		GameGridNHelper.PrintCells(current, Cells);
	}

    private void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target)
    {
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_Bomb", 0.7f, 1f));

        // 地雷爆炸特效
        Harmonic.Spawner eff_exp = new Harmonic.Spawner("Efx/Skill/Mine_Spawn");
        Harmonic.PerformHandler hdr_exp = new Harmonic.PerformHandler(eff_exp, caster.getPerformer().getGameObject());
        hdr_exp.Show(fTime, caster.getPerformer().getGameObject(), Vector3.zero);
        hdr_exp.Destroy(fTime + 0.75f, false);
        hdr_exp.Start();
        // Starting from 0: the spawn effect shows at 0 and is destroyed at 0.75. The EfxGrp child
        // is on from 0.1 to 0.7. The hit effect and the freeze come at 0.7 and the hit is
        // destroyed at 3.7.
        fTime = fTime + 0.1f;

        // This Spawner wraps the mine's existing object, so its EfxGrp child can be toggled.
        eff_exp = new Harmonic.Spawner(caster.getPerformer().getGameObject());
        hdr_exp = new Harmonic.PerformHandler(eff_exp, eff_exp.GetActualObject());

        GameObject efxGrp = GameHelper.FindGameObjectRecursive(eff_exp.GetActualObject(), "EfxGrp");
        hdr_exp.SetEnable(fTime, efxGrp, true);
        hdr_exp.SetEnable(fTime + 0.6f, efxGrp, false);

        hdr_exp.Start();

        // 延时一点点播放地雷的爆炸特效
        fTime = fTime + 0.6f;
        eff_exp = new Harmonic.Spawner("Efx/Skill/Mine_Hit");

        hdr_exp = new Harmonic.PerformHandler(eff_exp, caster.getPerformer().getGameObject());
        hdr_exp.Show(fTime, caster.getPerformer().getGameObject(), Vector3.zero);
        hdr_exp.Destroy(fTime + 3f, false);
        hdr_exp.Start();

        caster.SetRigid(fTime); // 地雷爆炸时就冻结地雷
    }


    private float GetBaseDmg(DamageContext context)
    {
        SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(context.srcSkillID);
        // For example, CalcDmg giving 300 with a cooldown of 5 yields 60.
        return LittleWhiteLib.CalcDmg(context, false, true, 1) / info.CoolDown.GetValue(); // 地雷的伤害是个秒伤，必须按冷却时间加成
    }
}
