/// <summary>
/// Adds extra magic damage to the pending hit when the target is a hero or a boss, and reports the
/// exclusive skill's attribute bonus by skill number and level. Cast passes the shared damage
/// context to calcExValue, which adds to extraMagicDmg rather than replacing it.
/// </summary>
public class AeolusExclusive1 : SkillScript
{
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit self = context.caster;
        CanPlacedUnit target = context.target;

        if (target.IsHero ||
            target.IsBoss)
        {
            calcExValue(ref context);
        }
    }

    //ex技能不影响属性，切换后属性恢复
    private void calcExValue(ref SkillContext context)
    {
        DamageContext dmg = context.damageItem;
        CanPlacedUnit caster = context.caster;
        inch.dramevo.SkillInfoC skillInfo = context.skillInfo;
        byte level = context.IntvSkillLv;

        //取伤害，逻辑和普攻类似
        dmg.extraMagicDmg += LittleWhiteLib.CalcDmg(caster, skillInfo, false, level);
    }

    //sp技能的属性学习效果值没有槽位，由客户端将值传入，这里直接计算/重载方法calcSkillValue_{type}()
    public override inch.dramevo.BattleAttribute GetSkillEfxAttr(params int[] pars)
    {
        // pars[0] is read as the skill number and pars[1] as the level, each narrowed by a cast.
        inch.dramevo.BattleAttribute attr
            = LittleWhiteLib.CalcExclusiveSkillValue((ushort)pars[0], (byte)pars[1]);
        return attr;
    }
}
