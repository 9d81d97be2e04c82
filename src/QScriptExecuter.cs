using System.Collections.Generic;
using JokerEvent;

/// <summary>
/// Runs the loaded guide scripts (QScript) each frame: the first live task of each script runs
/// (an instant task executes, an event task tests its condition) and guide events reach the
/// first task of each script while it is active. A script whose queue is used up is dropped.
/// </summary>
public class QScriptExecuter : JokerEventListener
{
    private static QScriptExecuter instance;

    private List<QScript> mScripts = new List<QScript>();

    public static QScriptExecuter Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new QScriptExecuter();
                JokerEventDispatcher.Subscribe(Joker_Event_Type.All, instance);
            }
            return instance;
        }
    }

    /// <summary>
    /// Plans the script afresh and starts it; a script already loaded is not added twice.
    /// </summary>
    public void LoadScript(QScript script)
    {
        script.ReadyToGo();
        if (!mScripts.Contains(script))
        {
            mScripts.Add(script);
        }
    }

    /// <summary>
    /// A script that is not loaded is left as it is.
    /// </summary>
    public void UnLoadScript(QScript script)
    {
        if (mScripts.Remove(script))
        {
            script.Destroy();
        }
    }

    public void Reset()
    {
        List<QScript> scripts = new List<QScript>(mScripts);
        mScripts.Clear();
        foreach (QScript script in scripts)
        {
            script.Destroy();
        }
    }

    public void Execute(float deltaTime)
    {
        // A task may load or unload scripts, so the scripts of this frame are walked on a copy.
        List<QScript> scripts = new List<QScript>(mScripts);
        foreach (QScript script in scripts)
        {
            if (!mScripts.Contains(script) || script.GetState() != QScriptState.Processing)
            {
                continue;
            }
            QScriptTask task = script.Top();
            if (task == null || task.GetState() == QScriptTaskState.WaitClose)
            {
                UnLoadScript(script);
                continue;
            }
            if (task.GetState() != QScriptTaskState.Active)
            {
                continue;
            }
            if (task.GetTaskType() == QScriptType.Instant)
            {
                task.Execute(deltaTime);
            }
            else
            {
                task.TestEventDone();
            }
        }
    }

    public void ProcessJokerEvent(JEvent evt)
    {
        List<QScript> scripts = new List<QScript>(mScripts);
        foreach (QScript script in scripts)
        {
            if (script.GetState() != QScriptState.Processing)
            {
                continue;
            }
            QScriptTask task = script.Top();
            if (task != null && task.GetState() == QScriptTaskState.Active)
            {
                task.HandleEvent(evt);
            }
        }
    }
}
