/// <summary>
/// Turns damage collected by another buff into an area strike. Act reads that buff's ID from a
/// parameter, takes a tenth of its stored injury total and resets the total to zero. It caps the
/// result with a level-based limit and keeps it in _dmg. It then queues an area task, sized by a
/// skill info stored as a parameter. The task's callback, aoeOp, deals that amount as direct damage
/// to each unit on another side. Remove changes nothing.
/// </summary>
public class BruttoGiftHitBuff : BuffScript
{
    public const string KEY_INJURED_BUFFID = "KEY_INJURED_BUFFID";
    public const string KEY_DAMAGE_RANGE_INFOC = "KEY_DAMAGE_RANGE_INFOC";
	/// <summary>
	/// Damage per target. Act writes it and aoeOp reads it when the area task runs.
	/// </summary>
	private float _dmg;

	public override void Act(BuffContext context)
	{
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

        ushort injuredBuffID = self.GetBuffController().GetParamter<ushort>(buffStatus.ID, KEY_INJURED_BUFFID);
        float injuredDmg = self.GetBuffController().GetParamter<float>(injuredBuffID, BruttoInjuredBuff.KEY_INJURED_VALUE) * 0.1f;
        // Resetting after the read means the next strike draws only on damage taken since.
        self.GetBuffController().SetParamter(injuredBuffID, BruttoInjuredBuff.KEY_INJURED_VALUE, 0f);

        inch.dramevo.SkillInfoC rangeInfo = self.GetBuffController().GetParamter<inch.dramevo.SkillInfoC>(buffStatus.ID, KEY_DAMAGE_RANGE_INFOC);
        float upperLimit = calcHitUpperLimit(context);
        // With 2000 stored, 200 is taken. At level 2 the limit is 436, so 200 is dealt.
        _dmg = UnityEngine.Mathf.Min(injuredDmg, upperLimit);

        pack.PushTask(new GenericAOE(0f, self, rangeInfo, self.getCell(), TelvaTorLib.getAoeCellsByBigSize(rangeInfo, 0), new AoeBase.AoeOpType(aoeOp), new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }));
	}

	private void aoeOp(CanPlacedUnit caster, inch.dramevo.SkillInfoC info, System.Collections.Generic.List<CanPlacedUnit> units)
	{
		LittleWhiteLib.FilterUnitToOne(inch.dramevo.UnitsType_Enum.UnitsType_DefenceFlag, ref units);
		foreach (CanPlacedUnit target in units) 
		{
			if (target.sideType == caster.sideType)
				continue;
            DamageContext dmgContext = DamageFactory.DamageContextPool.GetObject();
            dmgContext.srcUnit = caster;
            dmgContext.target = target;
            dmgContext.srcSkillID = info.id.GetValue();
            dmgContext.basePhysicsDmg = _dmg;
            dmgContext.directDmg = true;
			pack.PushTask(new DoDamage(0f, dmgContext));
		}
	}

	public override void Remove( BuffContext context )
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
    }

	public static float calcHitUpperLimit(BuffContext context)
	{
        float level = context.buffStatus.CurrLv;
        // The limit grows linearly with level: 340 at level 0, 388 at level 1 and 436 at level 2.
        float limit = 340f + 48f * level;
        return limit;
	}
}
