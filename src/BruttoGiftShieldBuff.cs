/// <summary>
/// Absorbs incoming damage with a shield pool kept as a per-buff parameter. Each hit's total is
/// subtracted from the pool. If some of the pool remains, the whole hit is zeroed. Otherwise the
/// pool is set to zero, its value is taken off the hit through AbsorbMagicFirst, and the buff
/// removes itself. In both cases a hit effect is played that points at the attacker and is
/// registered under the buff's ID, so Remove can clear it. Acting without a damage context changes
/// nothing.
/// </summary>
public class BruttoGiftShieldBuff : BuffScript
{
	public const string KEY_SHIELD_VALUE = "KEY_SHIELD_VALUE";
    public const string KEY_OFFSET_LIMIT = "KEY_OFFSET_LIMIT";
	
	public override void Act(BuffContext context)
	{
        CanPlacedUnit self = context.self;
        // The target is only read when a damage context is present.
        CanPlacedUnit target = context.damageContext != null ? context.damageContext.srcUnit : null;
        BuffStatus buffStatus = context.buffStatus;

        if ( context.damageContext != null )
        {
            float valueSum = DamageFactory.SumDamage(context.damageContext);
            float shieldValue = self.GetBuffController().GetParamter<float>(buffStatus.ID, KEY_SHIELD_VALUE);
            // A pool of 100 against a hit of 60 leaves 40, and the hit does no damage. A hit of
            // exactly 100 leaves 0 and takes the break path.
            float reminder = shieldValue - valueSum;
            if (reminder > 0 )
            {
                self.GetBuffController().SetParamter(buffStatus.ID, KEY_SHIELD_VALUE, reminder);
                context.damageContext.baseMagicDmg = 0;
                context.damageContext.basePhysicsDmg = 0;
                context.damageContext.extraMagicDmg = 0;
                context.damageContext.extraPhysicsDmg = 0;
            }
            else
            {
                self.GetBuffController().SetParamter(buffStatus.ID, KEY_SHIELD_VALUE, 0f);
                // When the shield breaks, its value is taken off the hit once. For example, a
                // shield of 100 against a hit of 150 leaves 50.
                DamageFactory.AbsorbMagicFirst(context.damageContext, shieldValue);
                // The buff removes itself once the shield breaks. The effect below is still played
                // after this call.
                self.RemoveBuffById(buffStatus.ID);
            }
            playEffect(self, target,buffStatus.ID);
        }
	}
	
	void playEffect(CanPlacedUnit caster, CanPlacedUnit target, ushort effectID)
	{
	    float delay = 0.0f;
        Harmonic.Spawner efx = new Harmonic.Spawner("Efx/Skill/Shield_Hit");
        Harmonic.PerformHandler performer = new Harmonic.PerformHandler(efx, caster.getPerformer().getGameObject());
        // Registering under the buff ID lets Remove destroy the effect with RemoveBuffEfx.
        caster.AddBuffEfx(effectID, efx);

        Harmonic.MaterialHandler material = new Harmonic.MaterialHandler(efx.GetActualObject());
        material.MaterialParamChange(delay + 0.4f, 0.4f, "Shield_Hit", "_Fade", 0);
        material.MaterialParamChange(delay + 0.0f, 0.16f, "Shield_Hit", "_Scan", 1);
        material.Start();
        
        performer.Show(0f, caster.getPerformer().getGameObject(), new UnityEngine.Vector3(0, 2.0f, 0));
        // Turns the effect toward a socket on the attacker, which is the source unit of the damage
        // context.
        performer.PointAt(0f, target.GetSocket("Socket_001"), UnityEngine.Vector3.zero, 0f, 0f);
        performer.Destroy(1f, false);
        performer.Start();
	}
	
	public override void Remove(BuffContext context)
	{
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

        self.RemoveBuffEfx(buffStatus.ID);
	}
}
