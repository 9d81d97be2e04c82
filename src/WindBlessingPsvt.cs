/*
 * Passive that strikes nearby enemies when the target is alive and its normal skill has a MaxRange
 * of at most 1. Cast looks up the target's normal skill, plays a burst on the caster and queues an
 * AOE centred on the caster's own cell. aoeOp then deals magic damage to each enemy unit, using
 * the passive level kept in Skill_Level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

public class WindBlessingPsvt : SkillScript
{
    /// <summary>
    /// Kept as a field because the aoeOp callback receives no level. Each Cast overwrites it with
    /// the passive item's level.
    /// </summary>
    private byte Skill_Level;

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit unit = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC info = context.skillInfo;
        Skill_Level = context.psvSkillItem.lv;

        
        SkillInfoC tSkill = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(target.unitAttribute.normalSkillId);
        // A target whose normal skill cannot be read ends the cast with nothing queued.
        if (tSkill == null)
        {
            return;
        }

        float tRange = tSkill.MaxRange.GetValue();

        if (target.healthState == HealthStateEnum.HealthState_Alive && tRange <= 1f)
        {
            playEffect(unit);

            // The AOE is queued with a delay of 0.3, covers the ground layer only, and is placed
            // around the caster rather than the target.
            pack.PushTask(new GenericAOE(0.3f, unit, info, unit.getCell(),
                TelvaTorLib.getAoeCells(info, 0), aoeOp, new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground }));
        }
    }

    private void aoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
        // The list is passed by ref, so FilterUnitToOne can change it before the loop reads it.
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        foreach (CanPlacedUnit target in Units)
        {
            // Only units on a different side from the caster take damage.
            if (target.sideType != caster.sideType)
            {
                DamageContext dContext = DamageFactory.DamageContextPool.GetObject();
                dContext.srcUnit = caster;
                dContext.target = target;
                dContext.srcSkillID = info.id.GetValue();
                dContext.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);

                dContext.baseMagicDmg = GetBaseDmg(dContext, Skill_Level);
                pack.PushTask(new DoDamage(0, dContext));
            }
        }
    }

    /// <summary>
    /// Hands the cells and the AI manager's grid to GameGridNHelper.PrintCells.
    /// </summary>
    public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
    {
        GameGridN gridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
        GameGridNHelper.PrintCells(gridN, Cells);
    }

    private void playEffect(CanPlacedUnit unit)
    {
        Harmonic.Spawner spawn = new Harmonic.Spawner("Efx/Skill/Wizard_Skill");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(spawn, unit.getPerformer().getGameObject());
        handler.Show(0, unit.getPerformer().getGameObject(), new Vector3(0, 0.5f));
        handler.Follow(0, 1f, unit.getPerformer().getGameObject());
        handler.Destroy(1.5f);
        TelvaTorLib.startHandler(unit, spawn, handler, false);
    }
    private float GetBaseDmg(DamageContext context, byte Skill_Level)
    {
        return LittleWhiteLib.CalcDmg(context, false, false, Skill_Level);
    }
    /// <summary>
    /// Returns [damage value at Level, cooldown] for skill pars[2] at level pars[3].
    /// </summary>
    public override int[] GetSkillEfxValues(params int[] pars)
    {
        UInt16 skillID = (UInt16)pars[2];
        byte Level = (byte)pars[3];
        int[] values = new int[2];
        SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillID);
        values[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Damage, skillID, Level);
        values[1] = ((int)info.CoolDown.GetValue());
        return values;
    }
}
