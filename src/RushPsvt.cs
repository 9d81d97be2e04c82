/*
 * Overrides Cast with an empty body, so casting this skill does nothing.
 */
using UnityEngine;
using inch.dramevo;

public class RushPsvt : SkillScript
{
    public RushPsvt()
    {
    }

    public override void Cast(SkillContext context)
    {
    }
}
