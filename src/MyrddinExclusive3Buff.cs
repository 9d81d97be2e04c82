/*
 * Holds the KEY_CAST_COUNT key that MyrddinExclusive3 uses for its hit count; Act and Remove are
 * empty.
 */
using UnityEngine;
using inch.dramevo;

public class MyrddinExclusive3Buff : BuffScript
{
	/// <summary>
	/// 驱动参数：用于记录施法次数
	/// </summary>
	public const string KEY_CAST_COUNT = "KEY_CAST_COUNT";	
	
	public MyrddinExclusive3Buff()
	{
	}

	public override void Act(BuffContext context)
	{
	}

	public override void Remove(BuffContext context)
	{
	}	
}
