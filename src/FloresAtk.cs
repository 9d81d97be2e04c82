/*
 * Basic attack. Cast does nothing unless the target is alive. Otherwise playAttack starts the
 * animation, the sound and two visual effects, and returns a fixed delay. A GenericAOE task is
 * then built with that delay, the target's transform, the skill's first AOE cell set and the
 * ground and sky layers, and it later hands the units it finds to AoeOp. AoeOp damages each enemy
 * the caster can attack: FloresBaseValue supplies the numbers, and one DoDamage task is queued per
 * unit.
 */
using System.Collections.Generic;

using UnityEngine;
using inch.dramevo;

public class FloresAtk : SkillScript
{
	public override void Cast(SkillContext context)
	{
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC skillinfo = context.skillInfo;
        if (target.healthState == HealthStateEnum.HealthState_Alive)
        {
            float AtkTime = playAttack(caster, target);   
            pack.PushTask(new GenericAOE(
                AtkTime,
                caster,
                skillinfo,
                target.getPerformer().getTransform(),
                TelvaTorLib.getAoeCells(skillinfo, 0),
                AoeOp,  
                new GLayerType_Enum[] 
                    {
                        GLayerType_Enum.GLayerType_Ground, 
                        GLayerType_Enum.GLayerType_Sky,}
                ));	
        }
	}
    private void AoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
        // Units is passed by ref, so the filter may replace or shorten the list before the loop
        // reads it.
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        foreach (CanPlacedUnit unit in Units)
        {
            if (unit.sideType != caster.sideType && caster.CanAtkByAtkType(unit))
            {
                // Each hit takes its own context from the pool, and FloresBaseValue.calcDamage
                // fills it before it is handed to DoDamage.
                DamageContext context = DamageFactory.DamageContextPool.GetObject();
                context.srcUnit = caster;
                context.target = unit;
                context.srcSkillID = info.id.GetValue();

                FloresBaseValue.calcDamage(context);
                pack.PushTask(new DoDamage(0, context));
            }
        }
    }

    public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC info, List<Cell> Cells)
    {
        GameGridN gameGridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
    }

	/// <summary>
	/// 播放技能特效
	/// </summary>
	/// <returns>Delay before the hit.</returns>
	/// <param name="caster">Caster.</param>
	/// <param name="target">Target.</param>
	private float playAttack(CanPlacedUnit caster, CanPlacedUnit target)
	{
        int aniLen = caster.getPerformer().getAnimController().PlayAttack();
        caster.SetRigid(1.1f);
        // The caster-to-target distance is scaled down twice: a distance of 60 gives dissss = 3
        // and FlyTime = 3 / 30 = 0.1.
        float dissss = Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition());
        dissss /= 20f;       
		float AllTime = 0.6f;
		float OtherTime = 0.05f;
		float FlyTime = (dissss) / 30;


		pack.PushTask(new PlaySkillSound(caster,"Audio/Hero/Audio_Hero_Flores_Attack",0.4f));
		
		/* 特效1 */
		{
			Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/Skill/Flores_Attack_01");
			Harmonic.PerformHandler effOne = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
			effOne.Show(0, caster.GetSocket("Socket_002"), Vector3.zero);
            effOne.ConstraitForward(0, 0, caster.GetSocket("Socket_002"), Harmonic.FAxis.Forward);	
			effOne.Destroy(1, false);
			pack.PushTask(new HandlerStart(AllTime, effOne));
		}
		
		/* 特效2 */
        {         
			Harmonic.Spawner spawner2 = new Harmonic.Spawner("Efx/Skill/Musketeer_02");
			Harmonic.PerformHandler effTwo = new Harmonic.PerformHandler(spawner2, caster.getPerformer().getGameObject());
			effTwo.Show(0, caster.GetSocket("Socket_002"), Vector3.zero);
			// The second effect moves along local z to dissss - 1 from Socket_002 over FlyTime,
			// and it is destroyed 0.05 after the flight ends.
			effTwo.LinearMove(0, FlyTime, caster.GetSocket("Socket_002"), new Vector3(0, 0,  dissss -1));
            effTwo.Destroy(FlyTime + OtherTime, false);
            pack.PushTask(new HandlerStart(AllTime, effTwo));

            Harmonic.MaterialHandler mat2 = new Harmonic.MaterialHandler(spawner2.GetActualObject());
            // Changes _TintColor to zero, starting three quarters into the flight and lasting its
            // final quarter; with FlyTime 0.1 that starts at 0.675 and lasts 0.025.
            mat2.MaterialParamChange(AllTime + FlyTime * 0.75f ,FlyTime * 0.25f, "Musketeer_02", "_TintColor", Vector4.zero);
            mat2.Start();
          
		}
        // Always 0.6, whatever the distance; Cast passes it to GenericAOE as the delay before the
        // hit.
        return AllTime;

    }
    
}
