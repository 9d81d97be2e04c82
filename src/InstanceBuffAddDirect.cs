/*
 * Hands a configured buff to a defence-side host. The target buff ID is the first parameter of the
 * first effect in this buff's library entry.
 */
using inch.dramevo;

//地块为宿主上加目标buff
public class InstanceBuffAddDirect : BuffScript
{

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        if(self.sideType == SideTypeEnum.SideType_Defence)
        {
            BuffLibInfoC info = DataReaderClassEx<BuffLibInfoC, BuffLibInfoC_Reader>.getInstance().getInfo(buffStatus.LibID);
            // With no library entry nothing is added. EffectList and its EffectParamList must each
            // hold at least one item.
            if(info != null)
            {
                int id = (int)info.EffectList[0].EffectParamList[0].Param.GetValue();
                var buffinfo = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(id);
                // Added at level 1, with the host as its own source.
                self.TryAddBuff(self, buffinfo, 1);
            }
        }
    }

    public override void Remove(BuffContext context)
    {
    }
}
