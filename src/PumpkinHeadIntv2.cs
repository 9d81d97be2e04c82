/*
 * Casting reads the caster, target and skill info from the context but takes no action.
 */
using UnityEngine;

using inch.dramevo;

public class PumpkinHeadIntv2 : SkillScript
{
    public override void Cast(SkillContext context) {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC info = context.skillInfo;
    }
}
