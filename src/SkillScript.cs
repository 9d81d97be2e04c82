/*
 * Base for skill scripts: the caller sets pack before Cast, and Cast queues the skill's tasks
 * there. The two virtual value getters return null unless overridden.
 */
using inch.dramevo;

/// <summary>
/// 技能脚本
/// 每类脚本实现一套技能
/// </summary>
public abstract class SkillScript
{
    /* 技能所在的pack */
    public SkillTaskPack pack;

    /**
     * SkillScript 抽象类，所有skillscript都要实现Cast方法
     * @context 技能释放所涉及的所有相关信息所在件环境
     */
    public abstract void Cast(SkillContext context);
    

    public virtual int[] GetSkillEfxValues(params int [] pars)
    {
        return null;
    }

    public virtual BattleAttribute GetSkillEfxAttr(params int[] pars)
    {
        return null;
    }
}
