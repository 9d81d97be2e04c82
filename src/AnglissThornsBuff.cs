/// <summary>
/// Returns damage to the attacker of a hit. The amount is the configured value at the buff's level,
/// capped by the hit's total. It is sent as direct damage tagged with this buff's ID. Removal does
/// nothing.
/// </summary>
public class AnglissThornsBuff : BuffScript
{
    public const string KEY_THORNS_BUFF_VALUE = "KEY_THORNS_BUFF_VALUE";
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        CanPlacedUnit target = context.damageContext.srcUnit;
        BuffStatus buffStatus = context.buffStatus;

        inch.dramevo.BuffInfoC info = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(buffStatus.ID);
        float value = LittleWhiteLib.CalcDmg(info, buffStatus.CurrLv);

        float totalSteal = DamageFactory.SumDamage(context.damageContext);
        // Hits that are already direct are skipped, and the returned damage is marked direct.
        // Because of this, two units with this buff do not bounce damage back and forth through
        // it.
        if (value > 0 && !context.damageContext.directDmg)
        {
            DamageContext dmgContext = DamageFactory.DamageContextPool.GetObject();
            dmgContext.srcUnit = self;
            dmgContext.target = target;
            dmgContext.srcBuffID = buffStatus.ID;
            dmgContext.directDmg = true;
            // The smaller value is dealt. A value of 80 against a 50 hit returns 50, and a value
            // of 30 returns 30.
            if ( value > totalSteal )
            {
                dmgContext.basePhysicsDmg = totalSteal;
            }
            else
            {
                dmgContext.basePhysicsDmg = value;
            }
            pack.PushTask(new DoDamage(0f, dmgContext));
        }
    }
    public override void Remove( BuffContext context )
    {
    }
}
