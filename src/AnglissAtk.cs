/// <summary>
/// Area melee attack. Cast plays the attack animation and sound, then queues an AOE on ground-layer
/// cells around the target's cell. The AOE's per-unit callback damages each enemy that the caster
/// can hit by attack type.
/// </summary>
public class AnglissAtk : SkillScript
{
    float ATK_TIME;

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        inch.dramevo.SkillInfoC skillInfo = context.skillInfo;

        // attack animate
        playAttack(caster);

        pack.PushTask(new GenericAOE(ATK_TIME, caster, skillInfo, target.getCell(), TelvaTorLib.getAoeCells(skillInfo), AoeOp, new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground }));      
    }

    void AoeOp(CanPlacedUnit caster, inch.dramevo.SkillInfoC Info, System.Collections.Generic.List<CanPlacedUnit> Units)
    {
        foreach (CanPlacedUnit unit in Units)
        {
            // Allies and units rejected by CanAtkByAtkType are skipped, and each remaining unit
            // gets its own pooled DamageContext.
            if (unit.sideType != caster.sideType && caster.CanAtkByAtkType(unit, Info))
            {
                DamageContext damageContext = DamageFactory.DamageContextPool.GetObject();
                damageContext.srcUnit = caster;
                damageContext.target = unit;
                damageContext.srcSkillID = Info.id.GetValue();
                AnglissValue.calcDamage(damageContext);
                pack.PushTask(new DoDamage(0, damageContext));
            }
        }
    }

    public void AoeCellOP1(CanPlacedUnit caster, inch.dramevo.SkillInfoC Info, System.Collections.Generic.List<Cell> Cells)
    { 
        
    }

    void playAttack(CanPlacedUnit caster)
    {
        pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Angliss_Attack", 0.18f));

        caster.getPerformer().getAnimController().PlayAttack();
        // The caster stays rigid for 1.7 seconds, longer than the 0.7 second hit delay.
        caster.SetRigid(1.7f);
        ATK_TIME = 0.7f;
    }
}

internal class AnglissValue
{
    public static void calcDamage(DamageContext context)
    {
        // directDmg is filled in before the same context is passed to CalcDmg.
        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
        context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, 1);
    }
}
