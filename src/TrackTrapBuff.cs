/*
 * Act needs a damage context, which it reads several times, and adds num2 to that context's extra
 * physical damage. Since num2 is 0, the damage stays the same. Remove does nothing.
 */
using inch.dramevo;

public class TrackTrapBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        CanPlacedUnit srcUnit = context.damageContext.srcUnit;
        BuffStatus buffStatus = context.buffStatus;
        float basePhysicsDmg = context.damageContext.basePhysicsDmg;
        ushort srcSkillID = context.damageContext.srcSkillID;
        inch.dramevo.BuffInfoC info = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(buffStatus.ID);
        float num2 = 0f;
        // This adds to the existing value rather than replacing it.
        context.damageContext.extraPhysicsDmg += num2;
    }

    public override void Remove(BuffContext context)
    {
    }
}
