/// <summary>
/// 加移动速度，减移动速度，不受限制
/// </summary>
public class AeolusExclusive2 : SkillScript
{
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit self = context.caster;
        // The whole attribute change is handled by the shared helper and applied to the caster
        // itself.
        LittleWhiteLib.AttrChange(self, context, true);
    }
}
