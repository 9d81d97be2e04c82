/// <summary>
/// Cast changes the caster's attributes through the shared helper. The two overrides answer preview
/// queries: effect values come from skill number pars[2] and level pars[3], and the attribute bonus
/// comes from pars[0] and pars[1].
/// </summary>
public class AnglissExclusive2 : SkillScript
{
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit self = context.caster;
        LittleWhiteLib.AttrChange(self, context, true);
    }

    //计算技能攻防变化值，在这里做sp技能的值偏差补丁☆，依赖技能播放流程，必须在前一技能下一技能前发动该技能（不可以出现两个相同sp技能依次替换的效果，否则在一个技能下换控的示意效果和替换后的实际效果不一致 ）
    public override int[] GetSkillEfxValues(params int[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }

    public override inch.dramevo.BattleAttribute GetSkillEfxAttr(params int[] pars)
    {
        inch.dramevo.BattleAttribute attr = LittleWhiteLib.CalcExclusiveSkillValue(
            (ushort)pars[0], (byte)pars[1]);

        return attr;
    }
}
