/*
 * Reads the drain rate stored under this buff's ID and multiplies it by the damage context's base
 * physical damage; for example, 200 damage at a rate of 0.1 gives 20. Remove does nothing.
 */
using inch.dramevo;


//玛格丽特之吸血BUFF
public class MargareteDrainsBuff : BuffScript
{
    /// <summary>
    /// Parameter key for the drain rate, stored as a float under the buff's ID.
    /// </summary>
    public static string RESULT_DRAINS_PER      = "RESULT_DRAINS_PER";

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        float basePhysicSpear = context.damageContext.basePhysicsDmg;
        float rste = self.GetBuffController().GetParamter<float>(buffStatus.ID, RESULT_DRAINS_PER);
        float res = basePhysicSpear * rste;
        
    }

    public override void Remove(BuffContext context)
    {
    }
}
