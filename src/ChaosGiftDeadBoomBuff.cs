/// <summary>
/// Does nothing while active. When removed, it queues an area task around the unit. The task's
/// callback deals a flat 1000 physical damage, tagged with this buff's ID, to each unit left after
/// the defence-flag filter, whatever that unit's side.
/// </summary>
public class ChaosGiftDeadBoomBuff : BuffScript
{
	/// <summary>
	/// Saved in Remove and read by aopOp, which has no context of its own.
	/// </summary>
	private BuffStatus _buffStatus;
	public override void Act(BuffContext context)
	{
	}
	
	public override void Remove(BuffContext context)
	{
		CanPlacedUnit self = context.self;
		_buffStatus = context.buffStatus;
        pack.PushTask(new GenericAOE(0f, self, null, self.getCell(), TelvaTorLib.getAoeCellsByBigSize(3, 2), new AoeBase.AoeOpType(aopOp), new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }));
	}
	
	private void aopOp(CanPlacedUnit caster, inch.dramevo.SkillInfoC info, System.Collections.Generic.List<CanPlacedUnit> units)
	{
		LittleWhiteLib.FilterUnitToOne(inch.dramevo.UnitsType_Enum.UnitsType_DefenceFlag, ref units);
		foreach (CanPlacedUnit target in units) 
		{
            DamageContext dmgContext = DamageFactory.DamageContextPool.GetObject();
            dmgContext.srcUnit = caster;
            dmgContext.target = target;
			dmgContext.srcBuffID = _buffStatus.ID;
            calcSkillDamage(ref dmgContext, _buffStatus.CurrLv);
			pack.PushTask(new DoDamage(0f,dmgContext));
		}
	}
	private void calcSkillDamage(ref DamageContext context, byte level)
	{
	    context.basePhysicsDmg = 1000;
	}
}
