/*
 * For defence-side hosts, adds res to the damage context's extra physical damage. Since res is 0f
 * here, the total stays the same. Remove does nothing.
 */
using inch.dramevo;


//地块为宿主上加防御buff
public class InstanceBuffDef : BuffScript
{

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        CanPlacedUnit caster = context.damageContext.srcUnit;
        BuffStatus buffStatus = context.buffStatus;
        float initDmg = context.damageContext.basePhysicsDmg;
        ushort skillId = context.damageContext.srcSkillID;
        if(self.sideType == SideTypeEnum.SideType_Defence)
        {
            var buffinfo = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(buffStatus.ID);
            float res = 0f;


            context.damageContext.extraPhysicsDmg += res;
        }
    }

    public override void Remove(BuffContext context)
    {
    }
}
