using System.Collections.Generic;

/// <summary>
/// Ticks every DelayedTask (skill effects, material fades) once it has been started. Each task
/// joins in its constructor; finished tasks (IsPendingKill) are dropped. GameManager ticks it each
/// frame outside battles, GameAttack on each fixed battle step.
/// </summary>
public class DelayTaskMgr
{
    private static DelayTaskMgr instance;

    private List<DelayedTask> mTasks = new List<DelayedTask>();

    public static DelayTaskMgr getInstance()
    {
        if (instance == null)
        {
            instance = new DelayTaskMgr();
        }
        return instance;
    }

    public void Add(DelayedTask task)
    {
        mTasks.Add(task);
    }

    /// <summary>
    /// Tasks made during this tick wait for the next one.
    /// </summary>
    public void Tick(float DeltaTime)
    {
        int count = mTasks.Count;
        for (int i = 0; i < count; ++i)
        {
            DelayedTask task = mTasks[i];
            if (!task.IsPendingKill() && task.IsStarted())
            {
                task.Tick(DeltaTime);
            }
        }
        mTasks.RemoveAll(task => task.IsPendingKill());
    }
}
