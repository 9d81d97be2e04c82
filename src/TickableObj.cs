/*
 * Each subclass instance marks itself tickable and registers with the Ticker singleton when
 * constructed. Subclasses supply Tick and IsPendingKill.
 */
using UnityEngine;

public abstract class TickableObj {

    protected bool bTickable;
	public TickableObj () 
	{
        bTickable = true;
        Ticker.getInstance().AddObj(this);
	}

    public abstract void  Tick(float DeltaTime);

    public abstract bool IsPendingKill();
}
