// 对于一种异步延迟检测的方法：超时异步
// 首先，在一个函数中启动超时，定义个静态变量，如果启动时变量为true，则不会启动（相当于加锁了）
// 接着由于检测是异步的，不会在超时后立即返回，所以需要设置超时后的处理函数，超时后的处理中判断如果没有处理，如何需要处理。
// 再启动超时后，就可以发起请求了。
public abstract class DelayedTask
{
    private float DelayedTime;// Delay time in seconds;
    
    private float TimeSinceStart;
    
    private bool  bStarted;
    private bool  bDone;
    /// <summary>
    /// Stays true from construction until the first Tick after TimeSinceStart exceeds DelayedTime.
    /// </summary>
    private bool  bOnDelay;
    
    abstract public void UpdateTask( float DeltaTime );
    
    public DelayedTask( float Delay )
    {
        DelayedTime = Delay;
        
        TimeSinceStart = 0.0f;
        
        bStarted = false;
        bDone = false;
        bOnDelay = true;
        
        // Each task registers itself with DelayTaskMgr while it is being constructed.
        DelayTaskMgr.getInstance().Add( this );
    }

    public virtual void Start ()
    {
        TimeSinceStart = 0.0f;
        
        bStarted = true;
    }

    public void Tick(float DeltaTime)
    {
        if ( bOnDelay )
        {
            TimeSinceStart += DeltaTime;
            
            // The comparison is strict, and TaskBegin runs only once. With a 1.0 delay and 0.4
            // ticks, it runs on the third tick (1.2), and UpdateTask runs from the fourth tick on;
            // the crossing tick calls no UpdateTask.
            if ( TimeSinceStart > DelayedTime)
            {
                bOnDelay = false;
                
                TaskBegin();
            }
        }
        else
        {
            UpdateTask( DeltaTime );
        }        
    }

    public virtual bool IsStarted ()
    {
        return bStarted;
    }

    virtual protected void TaskBegin ()
    {
        
    }

    public virtual void SetTaskDone ()
    {
        bDone = true;
    }

    public virtual bool IsPendingKill ()
    {
        // True only after SetTaskDone has been called.
        return bDone;
    }
}
