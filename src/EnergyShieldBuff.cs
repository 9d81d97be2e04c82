/// <summary>
/// Absorbs hits with a shield pool stored under BUFF_VALUE for this buff's ID. While the pool is
/// positive, each hit is zeroed and its total is subtracted from the pool, which stops at zero. A
/// hit effect pointing at the attacker is then played. Once the pool is empty, hits pass through
/// unchanged. The buff never removes itself, and the hit effect is not registered under the buff's
/// ID.
/// </summary>
public class EnergyShieldBuff : BuffScript
{
	public static string BUFF_VALUE = "EnergyShield_Buff_Value";
	public override void Act(BuffContext context)
	{
		CanPlacedUnit self = context.self;
        CanPlacedUnit target = context.damageContext.srcUnit;
        BuffStatus buffStatus = context.buffStatus;

        float valueSum = DamageFactory.SumDamage(context.damageContext);
        float shieldValue = self.GetBuffController().GetParamter<float>(buffStatus.ID, BUFF_VALUE);
        // This check comes before any change, so an emptied pool leaves later hits untouched.
        if (shieldValue <= 0) 
        {
            return;
        }
        // The hit is zeroed even when it exceeds the pool. A pool of 30 against a hit of 100 still
        // blocks all 100, and the pool goes to 0.
        float reminder = shieldValue - valueSum;
        context.damageContext.baseMagicDmg = 0;
        context.damageContext.basePhysicsDmg = 0;
        context.damageContext.extraMagicDmg = 0;
        context.damageContext.extraPhysicsDmg = 0;
        if (reminder > 0 )
        {
            self.GetBuffController().SetParamter(buffStatus.ID, BUFF_VALUE, reminder);
        }
        else
        {
            self.GetBuffController().SetParamter(buffStatus.ID, BUFF_VALUE, 0f);
        }
        playEffect(self, target );
	}
	
	void playEffect(CanPlacedUnit caster, CanPlacedUnit target)
	{
	    float delay = 0.0f;
        Harmonic.Spawner efx = new Harmonic.Spawner("Efx/Skill/Shield_Hit");
        Harmonic.PerformHandler performer = new Harmonic.PerformHandler(efx, caster.getPerformer().getGameObject());

        Harmonic.MaterialHandler material = new Harmonic.MaterialHandler(efx.GetActualObject());
        material.MaterialParamChange(delay + 0.4f, 0.4f, "Shield_Hit", "_Fade", 0);
        material.MaterialParamChange(delay + 0.0f, 0.16f, "Shield_Hit", "_Scan", 1);
        material.Start();
        
        performer.Show(0f, caster.getPerformer().getGameObject(), new UnityEngine.Vector3(0, 2f, 0));
        performer.PointAt(0f, target.GetSocket("Socket_001"), UnityEngine.Vector3.zero, 0f, 0f);
        performer.Destroy(1f, false);
        performer.Start();
	}
	
	public override void Remove(BuffContext context)
    {
    }
}
