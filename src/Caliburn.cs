/*
 * Raises the caster's attributes through LittleWhiteLib.AttrChange and attaches a following
 * effect, but only for casters whose UnitID lies from 2001 to 2009. Any other caster gets nothing.
 */
using UnityEngine;
using inch.dramevo;

public class Caliburn : SkillScript
{
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        // The upper bound is exclusive: 2009 qualifies and 2010 does not.
        if (caster.unitAttribute.UnitID >= 2001 && caster.unitAttribute.UnitID < 2010)
        {
            LittleWhiteLib.AttrChange(caster, context, true);
            Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/Skill/Roy_BIOS");
            Harmonic.PerformHandler performer = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
            performer.Show(0, caster.getPerformer().getGameObject(), Vector3.zero);
            performer.Follow(0, 3600f, caster.getPerformer().getGameObject());
            performer.Destroy(3600f);
            performer.Start();
        }
    }
}
