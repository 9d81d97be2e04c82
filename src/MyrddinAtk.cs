/*
 * Basic fireball attack. playAttack queues the projectile, impact effect and sounds, and returns
 * the impact time. Cast starts a GenericAOE at that time over cell set 0, on ground and sky
 * layers. The AOE passes the units it finds to AoeOp, which queues level-1 magic damage from
 * MyrddinBaseValue for each enemy the caster can attack.
 */
using System.Collections.Generic;
using inch.dramevo;
using Harmonic;
using UnityEngine;

public class MyrddinAtk : SkillScript
{
    public MyrddinAtk()
    {

    }

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit Caster = context.caster;
        CanPlacedUnit Target = context.target;
        SkillInfoC skillInfo = context.skillInfo;

        // A target that is not alive gets neither the attack animation nor the AOE.
        if ((Target.healthState == HealthStateEnum.HealthState_Alive))
        {
            float Delay = playAttack(Caster, Target, skillInfo);
            pack.PushTask(new GenericAOE(Delay, Caster, skillInfo, Target.getPerformer().getTransform(), TelvaTorLib.getAoeCells(skillInfo, 0),
                AoeOp, GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky));
        }
    }

    private float playAttack(CanPlacedUnit caster, CanPlacedUnit target,SkillInfoC info)
    {
        int Status = caster.getPerformer().getAnimController().PlayAttack();
        caster.SetRigid(1.6f);
        float ProDist = Vector3.Distance(caster.getPerformer().getPosition(),target.getPerformer().getPosition());
        // Travel time at 20 units per second. For example, a distance of 10 gives 0.5 s, so impact
        // lands at 0.82 + 0.5 = 1.32 s, and that value is returned.
        float dStart = ProDist / 20f;
        float fTime = 0f;

        fTime = 0.82f;

        //子弹
        Spawner sp = new Spawner("Efx/Skill/Myrddin_01");
        PerformHandler ph = new PerformHandler(sp, caster.getPerformer().getGameObject());
        ph.Show(0.0f, caster.GetSocket("Socket_002"), Vector3.zero);
        ph.LinearChasing(1f * 0, dStart, target.getPerformer().getGameObject(), Vector3.zero, true);
        // On arrival, a child object is hidden and the particles halted, but the object is only
        // destroyed 3 s later.
        ph.SetEnable(dStart, GameHelper.FindGameObjectRecursive(sp.GetActualObject(), "Myrddin_01_I"), false);
        ph.HaltPs(dStart);
        ph.Destroy(dStart + 3f, false);

        pack.PushTask(new HandlerStart(fTime, ph));

        fTime += dStart;

        //命中
        sp = new Spawner("Efx/Skill/Myrddin_Grd_02");
        ph = new PerformHandler(sp, caster.getPerformer().getGameObject());
        ph.Show(0.0f, target.getPerformer().getGameObject(), Vector3.zero);
        ph.Destroy(3f, false);

        pack.PushTask(new HandlerStart(fTime, ph));
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_FireBall_FLY", 0.6f));
        // The explosion sound is started 0.1 s before impact.
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_SmallFireBall", fTime-0.1f));
        pack.MarkAsUnstoppable(0.75f);

        return fTime;
    }

    void AoeOp(CanPlacedUnit Caster, SkillInfoC Info, List<CanPlacedUnit> Units)
    {
        // The list is passed by ref, so the filter can change what the loop below iterates.
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);

        foreach (CanPlacedUnit aUnit in Units)
        {
            if (aUnit.sideType != Caster.sideType && Caster.CanAtkByAtkType(aUnit))
            {
                DamageContext aContext = DamageFactory.DamageContextPool.GetObject();
                aContext.srcUnit = Caster;
                aContext.target = aUnit;
                aContext.srcSkillID = Info.id.GetValue();
                MyrddinBaseValue.calcDamage(aContext);
                // do damage
                pack.PushTask(new DoDamage(0f, aContext));
            }
        }
    }
    public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC info, List<Cell> Cells)
    {
        GameGridN gGrid = GameAttack.gCtl.GetAIManager().GetGameGridN();
    }
}

internal class MyrddinBaseValue
{
   /// <summary>
   /// Fills base magic damage at fixed level 1, and sets directDmg from the caster's ignore-defence
   /// check.
   /// </summary>
   public static void calcDamage(DamageContext context)
   {
        CanPlacedUnit caster = context.srcUnit;

        bool bDamgeTrue = LittleWhiteLib.IsIgnoreDefByPAB(caster);
        context.directDmg = bDamgeTrue;
        context.baseMagicDmg = LittleWhiteLib.CalcDmg(context, false, false, (byte)1);
   }
}
