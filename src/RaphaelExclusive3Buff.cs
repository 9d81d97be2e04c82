/*
 * Area heal: each Act queues a GenericAOE on the owner's cell. Its callback, aoeOp, heals by a
 * fixed 100 each remaining unit on the caster's side whose DefenceType is not 7. _buffStatus keeps
 * the status from Act so the callback can reach it.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

public class RaphaelExclusive3Buff : BuffScript
{	
	private BuffStatus _buffStatus;
	
	public RaphaelExclusive3Buff()
	{
	}

	public override void Act(BuffContext context)
	{
		CanPlacedUnit self = context.self;		
		BuffStatus buffStatus = context.buffStatus;
		
		_buffStatus = buffStatus;
		
		// Area taken from TelvaTorLib.getAoeCells(3,2) around the owner's cell, ground and sky.
		pack.PushTask(new GenericAOE(0, self, (SkillInfoC)null, self.getCell(), TelvaTorLib.getAoeCells(3,2), aoeOp, GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky));
	}
	
	private void aoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> units)
	{
		// 过滤己方基地
		LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref units);			
		
		foreach (CanPlacedUnit unit in units)
		{
			// 己方单位加血
			if ((unit.sideType == caster.sideType) && unit.unitAttribute.DefenceType != 7)
			{
				float heal = calcHealValue(_buffStatus);
				pack.PushTask(new DoHeal(0, caster, unit, 0, heal));
			}			
		}	
	}
	
	private float calcHealValue(BuffStatus buffStatus)
	{
		return 100;
	}	
	
	public override void Remove(BuffContext context)
	{
	}	
}
