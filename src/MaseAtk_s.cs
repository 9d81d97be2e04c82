/*
 * Runs a basic attack. Cast checks that the target is alive, plays the attack animation and two
 * sounds, and freezes the caster for 1.4 seconds. It then queues an area task around the target
 * that fires after fTime. AoeOp narrows the units with the defence-flag filter and queues a
 * DoDamage for each enemy the caster can attack, with the amount filled in by MaseValue.calcDamage
 * as physical damage.
 */
using System.Collections.Generic;
using UnityEngine;
using Harmonic;
using inch.dramevo;

public class MaseAtk : SkillScript
{
    /// <summary>
    /// The area delay is set by PlayEffect, so PlayEffect has to run before Cast reads it.
    /// </summary>
    float fTime;
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster; //  施放技能目标
        CanPlacedUnit target = context.target; //  攻击目标
        SkillInfoC info = context.skillInfo;  //  技能信息
        if (target.healthState == HealthStateEnum.HealthState_Alive)
        {
            // Must come before the task below, because it sets fTime to 0.6.
            PlayEffect(caster, target);
            caster.SetRigid(1.4f);
            pack.PushTask(new GenericAOE(fTime, caster, info, target.getPerformer().getTransform(), TelvaTorLib.getAoeCells(info, 0), AoeOp, GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky));
        }
    }
    private void AoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
        //只针对防线
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);

        foreach (CanPlacedUnit unit in Units)
        {
            // Allies, and enemies this caster's attack type cannot hit, are skipped.
            if (unit.sideType != caster.sideType && caster.CanAtkByAtkType(unit))
            {
                DamageContext dmgContext = DamageFactory.DamageContextPool.GetObject();
                dmgContext.srcUnit = caster;
                dmgContext.target = unit;
                dmgContext.srcSkillID = info.id.GetValue();
                MaseValue.calcDamage(ref dmgContext);
                pack.PushTask(new DoDamage(0, dmgContext));
            }
        }
    }

    public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
    {
        GameGridN gameGrid = GameAttack.gCtl.GetAIManager().GetGameGridN();
        // Prints the given cells using the grid helper.
        GameGridNHelper.PrintCells(gameGrid, Cells);
    }

    private void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target)
    {
        int param = caster.getPerformer().getAnimController().PlayAttack();

        float flyTime = Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition()) ;
        flyTime /= 20;
        // The area delay is a fixed 0.6 seconds, whatever the distance to the target.
        fTime = 0.6f;//持续0.6秒预约爆炸

        float displayTime = 0.05f;

        float flyHeight = flyTime/30;
        
        //---------------------声音----------------------//
        pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Mase_Attack_1", 0.4f, 0.8f));//声音
        // Both sounds are queued with the same two values, 0.4 and 0.8.
        pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Mase_Attack_2", 0.4f, 0.8f));//声音
    }
}

//==========Mase攻击的相关=======
class MaseValue
{
    public static void calcDamage(ref DamageContext context)
    {
        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);

        // The result goes into basePhysicsDmg, with the third CalcDmg argument true, unlike the
        // magic damage in Margarete's attack.
        context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, 1);
    }
}
