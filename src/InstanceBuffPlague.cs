/*
 * Applies a level-1 attribute change only to attack-side hosts. Remove calls RemoveAttrChange on
 * every host, whatever its side.
 */
using inch.dramevo;


//地块为宿主上加瘟疫buff
public class InstanceBuffPlague : BuffScript
{

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        if(self.sideType == SideTypeEnum.SideType_Attack)
        {
            LittleWhiteLib.AttrChange(self, context, 1);
        }
    }

    public override void Remove(BuffContext context)
    {
        LittleWhiteLib.RemoveAttrChange(context.self, context);
    }
}
