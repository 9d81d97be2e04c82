/// <summary>
/// Buff behaviour base: the controller sets pack, then calls Act or Remove.
/// </summary>
public abstract class BuffScript
{
    public SkillTaskPack pack;
    public abstract void Act(BuffContext context);
    public abstract void Remove(BuffContext context);
}
