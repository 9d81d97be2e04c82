/*
 * Fires a catapult stone at a living target. PlayEffect animates the launch, flight and impact and
 * adds the impact time to fTime; Cast then queues a ground-only area hit on the target's cell at
 * that time. AoeOp deals physical damage to each enemy in the area that does not fly. fTime is a
 * field that PlayEffect adds to, so PlayEffect must run before the AOE is pushed.
 */
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using Harmonic;

public class CatapultAtk : SkillScript
{
    /// <summary>
    /// Delay from cast to impact: PlayEffect builds it up and Cast uses it as the AOE delay.
    /// </summary>
    private float fTime = 0F;
    /// <summary>
    /// Target position taken at launch; the stone lands there even if the target moves.
    /// </summary>
    private Vector3 LandingPos;
    public override void Cast(SkillContext context)
    {
        var Caster = context.caster;
        var Target = context.target;
        SkillInfoC Info = context.skillInfo;

        // Fires only when the target is alive. Otherwise nothing plays and
        // no damage is dealt.
        if (Target.healthState == HealthStateEnum.HealthState_Alive)
        {
            PlayEffect(Caster, Target);

            // The area is centred on the target's cell, and only the ground layer is scanned.
            pack.PushTask(new GenericAOE(fTime, Caster, Info, Target.getCell(), TelvaTorLib.getAoeCells(Info),
                       AoeOp, new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground }));
        }
    }

    public void AoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
        //这个技能仅命中建筑物一次
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        foreach (var IterUnit in Units)
        {
            // Enemies are hit only if their move type is not flying.
            if (IterUnit.sideType != caster.sideType && IterUnit.unitAttribute.MoveType!=Move_Type_Enum.MoveType_Fly)
            {
                var DamageContext = DamageFactory.DamageContextPool.GetObject();
                DamageContext.srcUnit = caster;
                DamageContext.target = IterUnit;
                DamageContext.srcSkillID = info.id.GetValue();

                // Damage is filled in here the same way as in BruttoBaseValue.calcDamage: first
                // the direct-damage flag, then the base physical damage.
                DamageContext.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);
                DamageContext.basePhysicsDmg = GetBaseDmg(DamageContext);

                pack.PushTask(new DoDamage(0, DamageContext));
            }
        }
    }

    /// <summary>
    /// Prints the given cells on the grid taken from the AI manager.
    /// </summary>
    public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
    {
        GameGridN m_gGameGridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
        GameGridNHelper.PrintCells(m_gGameGridN, Cells);
    }

    private void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target)
    {
        caster.getPerformer().getAnimController().PlayAttack();
        caster.SetRigid(2.5f);
        LandingPos = target.getPerformer().getPosition();
        float dis = Vector3.Distance(caster.getPerformer().getPosition(), LandingPos);

        // Flight time is distance over a speed of 8; at a distance of 12 the stone flies for 1.5
        // seconds.
        float tv = dis / 8f; //散弹飞行速度 t=s/v
        float atv = 1.1f;
        // The launch starts 1.1 seconds after the starting fTime, so from 0 the stone leaves at
        // 1.1 seconds.
        fTime = fTime + atv;
        Spawner Effect = new Spawner("Efx/Skill/RollingStone_Fly");
        PerformHandler HandleEffect = new PerformHandler(Effect, caster.getPerformer().getGameObject());
        HandleEffect.Show(0f, caster.GetSocket("Socket_002"), Vector3.zero);
        // The stone follows a Hermite curve to LandingPos over tv seconds, and the curve's other
        // arguments scale with distance.
        HandleEffect.HermiteCurve(0f, tv, LandingPos, Vector3.zero, dis * 1.3f, 1.0f, dis * 1.5f, -1.05f, false);
        // At tv + 0.1 the stone's child object is hidden; particles halt at tv, and the effect is
        // destroyed at tv + 2.5.
        HandleEffect.SetEnable((tv + 0.1f), GameHelper.FindGameObjectRecursive(Effect.GetActualObject(), "RollingStone_Fly_I"), false);
        HandleEffect.HaltPs(tv);
        HandleEffect.Destroy((tv + 2.5f), false);
        pack.PushTask(new HandlerStart(fTime, HandleEffect));
        //击中特效
        fTime = fTime + tv;
        Effect = new Spawner("Efx/Skill/RollingStone_Hit");
        HandleEffect = new PerformHandler(Effect, target.getPerformer().getGameObject());
        HandleEffect.Show(0f, LandingPos, Vector3.zero);
        HandleEffect.Destroy(5f, false);
        pack.PushTask(new HandlerStart(fTime, HandleEffect));
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_StoneBreak", fTime, 0.8f));
        pack.MarkAsUnstoppable(0.5f);
        // The launch sound plays at atv, which lines up with the launch when fTime started at 0.
        pack.PushTask(new PlaySkillSound(caster, "Audio/Soldier/Audio_CHR_Catapult_Attack", atv, 1.0f));
    }

    private float GetBaseDmg(DamageContext context)
    {
        return LittleWhiteLib.CalcDmg(context, false, true, (byte)1);
    }
}
