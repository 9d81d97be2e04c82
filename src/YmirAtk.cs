/*
 * Plays one of two Ymir attack animations and deals physical area damage around the main target
 * when the swing connects. playAttack picks the effect and returns the delay that matches the
 * animation it played. Cast passes that delay to GenericAOE, whose AoeOp callback sends each
 * enemy's damage context through YmirBaseValue.calcDamage before queuing the damage.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

public class YmirAtk : SkillScript
{
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit mainTarget = context.target;
        SkillInfoC skillInfo = context.skillInfo;

        float dmgDelay = playAttack(caster, mainTarget, skillInfo);
        // Centred on the main target's transform rather than a cell, with the ground layer only,
        // and delayed by the value playAttack returned.
        pack.PushTask(new GenericAOE(dmgDelay, caster, skillInfo, mainTarget.getPerformer().getTransform(),
            TelvaTorLib.getAoeCells(skillInfo, 0), AoeOp, new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground }));
    }

    private float playAttack(CanPlacedUnit caster, CanPlacedUnit target, SkillInfoC info)
    {
        float fTime = 0;
        
        // PlayAttack's return value picks the branch. Index 0 gives a 0.8 delay with an effect
        // following the caster; any other value gives 0.7 with an effect on the target.
        int Index = caster.getPerformer().getAnimController().PlayAttack();
        caster.SetRigid(1.84f);
        Harmonic.Spawner spawn;
        Harmonic.PerformHandler handler;
        if (Index == 0)
        {
            pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Ymir_Attack_1", 0.3f));
            
            fTime = 0.8f;

            spawn = new Harmonic.Spawner("Efx/Skill/Ymir_Attack_1");
            handler = new Harmonic.PerformHandler(spawn, caster.getPerformer().getGameObject());
            handler.Show(0, caster.getPerformer().getGameObject(), Vector3.zero);
            handler.Follow(0, 3600);
            handler.Destroy(1.5f);

            pack.PushTask(new HandlerStart(0, handler));
        }
        else
        {
            pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Ymir_Attack_2", 0.4f));

            fTime = 0.7f;

            spawn = new Harmonic.Spawner("Efx/Skill/Ymir_Attack_2");
            handler = new Harmonic.PerformHandler(spawn, target.getPerformer().getGameObject());
            handler.Show(0, target.getPerformer().getGameObject(), Vector3.zero);
            handler.Destroy(1.5f);

            pack.PushTask(new HandlerStart(0, handler));
        }
        return fTime;
    }

    private void AoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> units)
    {
        // The list is passed by ref, so FilterUnitToOne can change it before the loop.
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref units);

        foreach (CanPlacedUnit target in units)
        {
            // A unit is hit only if it is on the other side and the caster's attack type can reach
            // it.
            if (target.sideType != caster.sideType
                && caster.CanAtkByAtkType(target))
            {
                DamageContext dContext = DamageFactory.DamageContextPool.GetObject();
                dContext.srcUnit = caster;
                dContext.target = target;
                dContext.srcSkillID = info.id.GetValue();

                YmirBaseValue.calcDamage(dContext);
                pack.PushTask(new DoDamage(0, dContext));
            }
        }
    }
}

class YmirBaseValue
{
    /// <summary>
    /// Fills directDmg and basePhysicsDmg on the given context in place, at fixed level 1. It must
    /// be called after srcUnit is set, because both values read it.
    /// </summary>
    public static void calcDamage(DamageContext context)
    {
        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);

        context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, 1);
    }
}
