/*
 * Runs a basic ranged attack. Cast checks that the target is alive, plays the attack animation and
 * a projectile-and-hit effect, then queues a delayed area task. playEffect returns the moment the
 * projectile arrives, and Cast passes that as the area task's delay so damage lands when the hit
 * effect starts. AoeOp receives the units that task gathers and narrows them with the defence-flag
 * filter. For each enemy the caster can hit, it fills a pooled damage context through
 * MargareteValue.calcDamage and queues a DoDamage task.
 */
using System.Collections.Generic;
using UnityEngine;
using Harmonic;
using inch.dramevo;

public class MargareteAtk : SkillScript
{
    public MargareteAtk()
    {
    }

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC info = context.skillInfo;

        // Targets that are not alive get nothing: no animation, effect or damage task is queued.
        if (target.healthState == HealthStateEnum.HealthState_Alive)
        {
            int param = caster.getPerformer().getAnimController().PlayAttack();

            float flyTime = playEffect(caster, target);
            // The delay is the impact time from playEffect. The area is centred on the target's
            // transform, uses the cells of the skill's area entry 0, and covers the ground and sky
            // layers.
            pack.PushTask(new GenericAOE(flyTime, caster, info, target.getPerformer().getTransform(), TelvaTorLib.getAoeCells(info, 0), AoeOp, GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky));
        }
    }

    private void AoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
        //只针对防线
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);

        foreach (CanPlacedUnit unit in Units)
        {
            // Allies are skipped, and CanAtkByAtkType also drops enemies this caster's attack type
            // cannot hit.
            if (unit.sideType != caster.sideType && caster.CanAtkByAtkType(unit))
            {
                // Contexts come from a shared pool, and each one is handed to a DoDamage task
                // instead of being kept here.
                DamageContext dmgContext = DamageFactory.DamageContextPool.GetObject();
                dmgContext.srcUnit = caster;
                dmgContext.target = unit;
                dmgContext.srcSkillID = info.id.GetValue();
                MargareteValue.calcDamage(dmgContext);
                pack.PushTask(new DoDamage(0f, dmgContext));
            }
        }
    }

    public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC info, List<Cell> Cells)
    {
        GameGridN gameGrid = GameAttack.gCtl.GetAIManager().GetGameGridN();
    }

    private float playEffect(CanPlacedUnit caster, CanPlacedUnit target)
    {
        caster.SetRigid(2f);

        // Flight time is the caster-target distance divided by 10. A target 25 units away gives
        // 2.5 seconds of flight, and the hit effect's display delay is a fifth of that, 0.5
        // seconds.
        float flyTime = Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition());
        flyTime /= 10;

        float displayTime = flyTime / 5;
        // The projectile starts 0.82 seconds in, and the flight time is added to this offset to
        // get the impact moment.
        float startTime = 0.82f;
        //---------------------飞行----------------------//

        pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Margarete_Attack", 0.4f, 1f));//声音

        Spawner bullet = new Spawner("Efx/Skill/Margarete_Attack");
        PerformHandler bulletHandle = new PerformHandler(bullet, caster.getPerformer().getGameObject());
        bulletHandle.Show(0, caster.GetSocket("Socket_002"), Vector3.zero);
        bulletHandle.LinearChasing(0, flyTime, target.getPerformer().getGameObject(), new Vector3(0, 1.7f, 0), true);

        bulletHandle.HaltPs(flyTime);
        bulletHandle.Destroy(flyTime + 1f, false);

        pack.PushTask(new HandlerStart(startTime, bulletHandle));
        // From here on, startTime is the impact moment. With a 2.5-second flight it is 3.32, which
        // is when the hit effect starts and is also the value returned to Cast.
        startTime += flyTime;
        //------------------命中爆炸--------------------//
        Spawner boom = new Spawner("Efx/Skill/Margarete_Hit");
        PerformHandler boomHandle = new PerformHandler(boom, target.getPerformer().getGameObject());
        boomHandle.Show(displayTime, target.GetSocket("Socket_001"), Vector3.zero);
        boomHandle.PointAt(displayTime, caster.GetSocket("Socket_002"), Vector3.zero);
        boomHandle.Destroy(2.5f, false);
        pack.PushTask(new HandlerStart(startTime, boomHandle));

        return startTime;
    }
}

//==========玛格丽特攻击的相关=======
class MargareteValue
{
    public static void calcDamage(DamageContext context)
    {
        // The damage is magic: CalcDmg's result goes into baseMagicDmg, with 1 as its last
        // argument. Whether defence is ignored comes from the source unit.
        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);

        context.baseMagicDmg = LittleWhiteLib.CalcDmg(context, false, false, 1);
    }
}
