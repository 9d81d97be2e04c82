/*
 * Runs a passive skill around the caster. It shows the Peng_34 effect 1.75 units above the caster
 * for 2.5 s and halts the particle systems on the caster's own object. It then queues a GenericAOE
 * on the caster's cell with the DarkLord_ATK range, on the ground layer only. All tasks are queued
 * at time 0. AoeOp then gives each enemy in range physical damage computed from the caster and
 * skill info.
 */
using System.Collections.Generic;
using UnityEngine;

using inch.dramevo;

public class PengBallPsvt : SkillScript
{
    public override void Cast(SkillContext context) {
        CanPlacedUnit caster = context.caster;
        PsvtSkillItem psvtItem = context.psvSkillItem;
        
        pack.MarkAsUnstoppable(0f);
        
        float currTime = 0f;

        Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/Skill/Peng_34");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
        
        handler.Show(0f, caster.getPerformer().getGameObject(), new Vector3(0f, 1.75f, 0f));
        
        handler.Destroy(2.5f, false);
        
        pack.PushTask(new HandlerStart(currTime, handler));
        
        // This handler wraps the caster's own object, so HaltPs stops particles already playing on
        // the caster.
        spawner = new Harmonic.Spawner(caster.getPerformer().getGameObject());
        handler = new Harmonic.PerformHandler(spawner, spawner.GetActualObject());
        
        handler.HaltPs(0f);
        
        pack.PushTask(new HandlerStart(currTime, handler));
        
        pack.MarkAsUnstoppable(0f); 
        
        // The skill info comes from the passive item rather than context.skillInfo, and sky units
        // are not in the layer list.
        pack.PushTask(new GenericAOE(currTime, caster, psvtItem.info, caster.getCell(), 
                                     AOE_Range_Define.DarkLord_ATK, AoeOp, 
                                     GLayerType_Enum.GLayerType_Ground));
    }//Cast
    
    public void AoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
        
        float dmg = 0;
        
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        
        foreach(CanPlacedUnit unit in Units)
        {
            // Same-side units are skipped; each enemy gets its own pooled damage context.
            if(unit.sideType != caster.sideType)
            {
                // The skill's damage from the caster's attack, at level 1.
                dmg = LittleWhiteLib.CalcDmg(caster, info);
                
                DamageContext context = DamageFactory.DamageContextPool.GetObject();
                context.srcUnit = caster;
                context.srcSkillID = info.id.GetValue();
                context.basePhysicsDmg = dmg;
                context.ignorePhysicsDef = LittleWhiteLib.IsIgnoreDefByPAB(caster);
                context.target = unit;
                
                pack.PushTask(new DoDamage(0, context));
            }
        }
    }
}
