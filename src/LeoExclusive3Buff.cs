/*
 * Act and Remove do nothing, so the buff has no behaviour of its own in this script.
 */
using UnityEngine;
using inch.dramevo;

public class LeoExclusive3Buff : BuffScript
{
	public LeoExclusive3Buff()
	{
	}

	public override void Act(BuffContext context)
	{
	}

	public override void Remove(BuffContext context)
	{               
		
	}	
}
