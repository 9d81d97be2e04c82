/*
 * Heals a defence-side host by the amount LittleWhiteLib.CalcHeal derives from the current damage
 * context at level 1, delivered through a new HealContext. Attack-side hosts are not affected.
 */
using inch.dramevo;

//地块为宿主上加治愈buff
public class InstanceBuffHeal : BuffScript
{

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        if(self.sideType == SideTypeEnum.SideType_Defence)
        {
            var buffinfo = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(buffStatus.ID);
            float healValue = LittleWhiteLib.CalcHeal(context.damageContext, false, true, 1);
            HealContext hc = new HealContext();
            hc.healVal = healValue;
            self.OnBeingHealed(hc);
        }
    }

    public override void Remove(BuffContext context)
    {
    }
}
