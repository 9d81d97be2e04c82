/// <summary>
/// Stores damage the unit takes, up to a cap, and releases it as an area blast when the buff ends.
/// Act adds each hit's total to a per-buff parameter and clamps the running sum to the configured
/// base value times a stored max multiplier. Remove plays an effect and queues an area task. Its
/// callback, AoeOp, splits the stored sum evenly over the units hit, caps each share with a second
/// multiplier, and damages units on other sides. AoeOp reads the bs field, which Act and Remove
/// write, so Remove has to run before the callback fires.
/// </summary>
public class AnglissDeadBoomBuff : BuffScript
{
    public const string KEY_ADDUP_DAMAGE = "KEY_ADDUP_DAMAGE";
    public const string KEY_BOOM_MAX_VALUES = "KEY_BOOM_VALUES";
    public const string KEY_BOOM_MAX_UNITVALUES = "KEY_BOOM_UNITVALUES";
	/// <summary>
	/// Last buff status seen. AoeOp has no context parameter, so it reads the ID and level from
	/// here.
	/// </summary>
	private BuffStatus bs;
	
	public override void Act(BuffContext context)
	{
        CanPlacedUnit self = context.self;
		bs = context.buffStatus;
		
		inch.dramevo.BuffInfoC info = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(bs.ID);
		float baseVal = LittleWhiteLib.CalcDmg(info, bs.CurrLv);
		
        // The cap on the stored total is the base value times the stored max multiplier. For
        // example, a base of 200 and a multiplier of 3 give a cap of 600.
        float buffvalues = baseVal * self.GetBuffController().GetParamter<float>(bs.ID, KEY_BOOM_MAX_VALUES);
		
		float ADDUP_DMG = self.GetBuffController().GetParamter<float>(bs.ID, KEY_ADDUP_DAMAGE);
		
		float damageSum = DamageFactory.SumDamage(context.damageContext);
        float value = 0;
        // With 500 stored, a hit of 150 and a cap of 600, the sum of 650 is over the cap, so 600
        // is kept.
        if ( ADDUP_DMG + damageSum > buffvalues )
        {
            value = buffvalues;
        }
        else
        {
            value = ADDUP_DMG + damageSum;
        }
		
		self.GetBuffController().SetParamter(bs.ID,KEY_ADDUP_DAMAGE,value);
	}
	
	public override void Remove(BuffContext context)
	{
		CanPlacedUnit self = context.self;
        bs = context.buffStatus;
		
		// The returned delay becomes the first argument of the area task below.
		float delayTime = playEffect(self);
		
		// The area is a fixed size from getAoeCellsByBigSize(5, 4) around the unit's cell, on the
		// ground and sky layers. The null is the skill info that AoeOp receives.
		pack.PushTask(new GenericAOE(delayTime, self,null,self.getCell(),TelvaTorLib.getAoeCellsByBigSize(5, 4),new AoeBase.AoeOpType(AoeOp), new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground,GLayerType_Enum.GLayerType_Sky }) );
	}
	
	void AoeOp(CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info, System.Collections.Generic.List<CanPlacedUnit> Units)
	{
		inch.dramevo.BuffInfoC info = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(bs.ID);
		float baseVal = LittleWhiteLib.CalcDmg(info, bs.CurrLv);
		
		float ADDUP_DMG = Caster.GetBuffController().GetParamter<float>(bs.ID, KEY_ADDUP_DAMAGE);

        float buffvalues = baseVal * Caster.GetBuffController().GetParamter<float>(bs.ID, KEY_BOOM_MAX_UNITVALUES);
		
		// Filtering happens before counting, so the split uses the filtered count.
		LittleWhiteLib.FilterUnitToOne(inch.dramevo.UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
		
		int count = 0;
		foreach (CanPlacedUnit target in Units) 
		{
			count++;
		}
		
		// Even share per remaining unit. The count includes units on the caster's side, which are
		// skipped below. For example, 600 over 3 units gives 200 each.
		float damageSum = ADDUP_DMG/count;
        
        // Each share is capped at the base value times the per-unit multiplier.
        if ( damageSum > buffvalues )
        {
            damageSum = buffvalues;
        }
        
		foreach (CanPlacedUnit target in Units) 
		{
			if (target.sideType != Caster.sideType) 
			{
			
				DamageContext dmgContext = DamageFactory.DamageContextPool.GetObject();
		        dmgContext.srcUnit = Caster;
		        dmgContext.target = target;
		        dmgContext.directDmg = true;
		        dmgContext.basePhysicsDmg = damageSum;
			    pack.PushTask(new DoDamage(0f, dmgContext));
			}
		}
	}
	
	float playEffect(CanPlacedUnit hero)
	{
		// A fixed 0.5 second delay is returned to Remove. The effect itself is destroyed after 1
		// second.
		float delayTime = 0.5f;
		Harmonic.Spawner handler = new Harmonic.Spawner("Efx/Skill/Angliss_Tanent_Attack");
		Harmonic.PerformHandler perform = new Harmonic.PerformHandler(handler, hero.getPerformer().getGameObject());
		perform.Show(0.0f, hero.getPerformer().getGameObject(), UnityEngine.Vector3.zero);
		perform.Destroy(1f,false);
		perform.Start();
		return delayTime;
	}
}
