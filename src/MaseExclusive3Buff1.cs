/*
 * Act and Remove are empty, so the buff has no behaviour of its own in this script.
 */
using UnityEngine;
using inch.dramevo;

public class MaseExclusive3Buff1 : BuffScript
{
	public MaseExclusive3Buff1()
	{
	}

	public override void Act(BuffContext context)
	{
	}

	public override void Remove(BuffContext context)
	{
	}	
}
