/*
 * Plays a melee attack whose visuals and damage are timed together. Cast acts only on a living
 * target: it calls PlayEffect to start the animation, sounds and swing effects, then queues a
 * GenericAOE on the target's cell using the delay PlayEffect left in fTime. When that task fires,
 * AoeOP narrows the units and, for each enemy, plays a hit effect and queues physical damage from
 * GetBaseDmg. Because fTime is set inside PlayEffect, PlayEffect must run before the AOE task is
 * built. AoeCellOP1 prints a list of cells on the game grid.
 */
using System.Collections.Generic;
using UnityEngine;

using inch.dramevo;

public class PengAtk : SkillScript
{
    /// <summary>
    /// Delay in seconds from the cast to the AOE hit; PlayEffect sets it to 0.68 + 0.1 = 0.78.
    /// </summary>
    private float fTime;

    public override void Cast(SkillContext context) {
        
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC info = context.skillInfo;

        // A target that is not alive gets no animation, effect or damage.
        if(target.healthState == HealthStateEnum.HealthState_Alive)
        {
            PlayEffect(caster, target);
            
            // Hits the first AOE cell set around the target's cell, on ground and sky layers, 0.78
            // s after the cast.
            pack.PushTask(new GenericAOE(fTime, caster, info, target.getCell(), TelvaTorLib.getAoeCells(info, 0), AoeOP, 
                                         GLayerType_Enum.GLayerType_Ground, 
                                         GLayerType_Enum.GLayerType_Sky));
            
        }
    }
    
    /// <summary>
    /// Called by the GenericAOE task with the units in range. Same-side units are skipped, and each
    /// enemy gets a Franz_08 hit effect and its own pooled damage context.
    /// </summary>
    public void AoeOP(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {              
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        
        foreach(CanPlacedUnit unit in Units)
        {
            if(unit.sideType != caster.sideType)
            {
                PlayEffect2(unit);
                
                DamageContext context = DamageFactory.DamageContextPool.GetObject();
                context.srcUnit = caster;
                context.target = unit;
                context.srcSkillID = info.id.GetValue();
                // Base physical damage comes from GetBaseDmg on the filled context, so srcUnit and
                // target must be set before that call.
                context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);

                context.basePhysicsDmg = GetBaseDmg(context);
                
                pack.PushTask(new DoDamage(0f, context));
            }
        }
    }//AoeOP
    
    /// <summary>
    /// Prints the given cells against the current game grid; it applies no damage or buff.
    /// </summary>
    public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
    {
        GameGridN area = GameAttack.gCtl.GetAIManager().GetGameGridN();
       
        GameGridNHelper.PrintCells(area, Cells);
    }
    
    /// <summary>
    /// Locks the caster for 1.55 s, starts the attack animation and two impact sounds at 0.68 s,
    /// and queues the swing effects. Each handler is started by a HandlerStart task at fTime, so
    /// all effect times count from 0.68 s. Buff 1003 at a level above zero picks the Peng_05, 06
    /// and 07 set; otherwise the Peng_02, 03 and 04 set plays. Within a set, the animation index
    /// decides the pattern.
    /// </summary>
    private void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target)
    {
        
        caster.SetRigid(1.55f);        
        
        // PlayAttack returns which attack animation played; 0 selects the four-effect pattern and
        // any other value the single-effect one.
        int i = caster.getPerformer().getAnimController().PlayAttack();
        
        pack.PushTask(new PlaySkillSound(caster, 
                                         "Audio/Normal/Audio_CHR_Clash", 
                                         .68f, 
                                         1f));   
        pack.PushTask(new PlaySkillSound(caster, 
                                         "Audio/Normal/Audio_CHR_AxVStone", 
                                         .68f, 
                                         1f));   
        // Base delay shared by the sounds and the effect starts, and, after the 0.1 s added at the
        // end, by the AOE hit.
        fTime = .68f;
        
        Harmonic.Spawner spawner;
        Harmonic.PerformHandler handler;
        
        // MiddleTime is the travel span of the four-effect pattern; the single-effect pattern uses
        // 0.35 s instead.
        float MiddleTime = .45f;
        float LinearTime = .12f;
        
        if(caster.HasBuff(1003).CurrLv > 0)
        {
            if(i == 0)
            {
                // Four effects in two mirrored pairs, with offsets relative to the caster's
                // object. The first pair starts 1 unit to each side and 0.5 forward, then moves to
                // 0.2 to the side and 5.5 forward over 0.45 s. The second pair starts 0.8 to each
                // side and moves to 5 forward.
                spawner = new Harmonic.Spawner("Efx/Skill/Peng_05");
                handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
                
                handler.Show(0f, caster.getPerformer().getGameObject(), new Vector3(1f, 0f, .5f));
                handler.LinearMove(0f, 
                                   MiddleTime, 
                                   caster.getPerformer().getGameObject(), 
                                   new Vector3(.2f, 0f, 5.5f), true, LinearTime);
                handler.Destroy(3f, false);
                
                pack.PushTask(new HandlerStart(fTime, handler));

                //___________
                
                spawner = new Harmonic.Spawner("Efx/Skill/Peng_05");
                handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
                
                handler.Show(0f, caster.getPerformer().getGameObject(), new Vector3(-1f, 0f, .5f));
                handler.LinearMove(0f, 
                                   MiddleTime, 
                                   caster.getPerformer().getGameObject(), 
                                   new Vector3(-.2f, 0f, 5.5f), true, LinearTime);
                handler.Destroy(3f, false);
                
                pack.PushTask(new HandlerStart(fTime, handler));

                //___________
                spawner = new Harmonic.Spawner("Efx/Skill/Peng_07");
                handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
                
                handler.Show(0f, caster.getPerformer().getGameObject(), new Vector3(.8f, 0f, 0f));
                handler.LinearMove(0f, 
                                   MiddleTime, 
                                   caster.getPerformer().getGameObject(), 
                                   new Vector3(.2f, 0f, 5f), true, LinearTime);
                handler.Destroy(3f, false);
                
                pack.PushTask(new HandlerStart(fTime, handler));

                //___________
                
                spawner = new Harmonic.Spawner("Efx/Skill/Peng_07");
                handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
                
                handler.Show(0f, caster.getPerformer().getGameObject(), new Vector3(-.8f, 0f, 0f));
                handler.LinearMove(0f, 
                                   MiddleTime, 
                                   caster.getPerformer().getGameObject(), 
                                   new Vector3(-.2f, 0f, 5f), true, LinearTime);
                handler.Destroy(3f, false);
                
                pack.PushTask(new HandlerStart(fTime, handler));
            }
            else
            {
                // Single effect that moves from 0.5 behind the caster to 0.5 ahead over 0.35 s.
                spawner = new Harmonic.Spawner("Efx/Skill/Peng_06");
                handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
                
                handler.Show(0f, caster.getPerformer().getGameObject(), new Vector3(0f, 0f, -.5f));
                handler.LinearMove(0f, .35f, 
                                   caster.getPerformer().getGameObject(), new Vector3(0f, 0f, .5f), true, LinearTime);
                handler.Destroy(3f, false);
                
                pack.PushTask(new HandlerStart(fTime, handler));
            }
        }
        else
        {
            if(i == 0)
            {
                // Same four-effect layout as the buffed branch, using the Peng_02 and Peng_03
                // effects.
                spawner = new Harmonic.Spawner("Efx/Skill/Peng_02");
                handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
                
                handler.Show(0f, caster.getPerformer().getGameObject(), new Vector3(1f, 0f, .5f));
                handler.LinearMove(0f, 
                                   MiddleTime, 
                                   caster.getPerformer().getGameObject(), 
                                   new Vector3(.2f, 0f, 5.5f), true, LinearTime);
                handler.Destroy(3f, false);
                
                pack.PushTask(new HandlerStart(fTime, handler));

                //___________
                
                spawner = new Harmonic.Spawner("Efx/Skill/Peng_02");
                handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
                
                handler.Show(0f, caster.getPerformer().getGameObject(), new Vector3(-1f, 0f, .5f));
                handler.LinearMove(0f, 
                                   MiddleTime, 
                                   caster.getPerformer().getGameObject(), 
                                   new Vector3(-.2f, 0f, 5.5f), true, LinearTime);
                handler.Destroy(3f, false);
                
                pack.PushTask(new HandlerStart(fTime, handler));

                //___________
                spawner = new Harmonic.Spawner("Efx/Skill/Peng_03");
                handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
                
                handler.Show(0f, caster.getPerformer().getGameObject(), new Vector3(.8f, 0f, 0f));
                handler.LinearMove(0f, 
                                   MiddleTime, 
                                   caster.getPerformer().getGameObject(), 
                                   new Vector3(.2f, 0f, 5f), true, LinearTime);
                handler.Destroy(3f, false);
                
                pack.PushTask(new HandlerStart(fTime, handler));

                //___________
                
                spawner = new Harmonic.Spawner("Efx/Skill/Peng_03");
                handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
                
                handler.Show(0f, caster.getPerformer().getGameObject(), new Vector3(-.8f, 0f, 0f));
                handler.LinearMove(0f, 
                                   MiddleTime, 
                                   caster.getPerformer().getGameObject(), 
                                   new Vector3(-.2f, 0f, 5f), true, LinearTime);
                handler.Destroy(3f, false);
                
                pack.PushTask(new HandlerStart(fTime, handler));
            }
            else
            {
                // Same single-effect layout as the buffed branch, using Peng_04.
                spawner = new Harmonic.Spawner("Efx/Skill/Peng_04");
                handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
                
                handler.Show(0f, caster.getPerformer().getGameObject(), new Vector3(0f, 0f, -.5f));
                handler.LinearMove(0f, .35f, 
                                   caster.getPerformer().getGameObject(), 
                                   new Vector3(0f, 0f, .5f), true, LinearTime);
                handler.Destroy(3f, false);
                
                pack.PushTask(new HandlerStart(fTime, handler));
            }
        }
        
        // The unstoppable mark lasts 0.67 s, just under the 0.68 s start of the sounds and
        // effects.
        pack.MarkAsUnstoppable(.67f);
        // Cast uses the resulting 0.78 s as the AOE delay, so damage lands 0.1 s after the effects
        // start.
        fTime += .1f;
    }
    
    /// <summary>
    /// Plays a hit effect at the unit's Socket_001 socket for 2.5 s; it starts at once when AoeOP
    /// runs, not through a queued task.
    /// </summary>
    private void PlayEffect2(CanPlacedUnit Unit)
    {   
        Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/Skill/Franz_08");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(spawner, Unit.getPerformer().getGameObject());
        handler.Show(0f, Unit.GetSocket("Socket_001"), Vector3.zero);
        handler.Destroy(2.5f, false);
        handler.Start();
        
    }//PlayEffect2
    
    /// <summary>
    /// Base physical damage from LittleWhiteLib.CalcDmg at skill grade level 1 for the context's
    /// source and target.
    /// </summary>
    private float GetBaseDmg(DamageContext context)
    {
        return LittleWhiteLib.CalcDmg(context, false, true, (byte)EnumSkillGrade.ESG_LEVEL_1);   
        
    }//GetBaseDmg
}
