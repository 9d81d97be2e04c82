/*
 * Applies a level-1 attribute change only to defence-side hosts. Remove calls RemoveAttrChange on
 * every host, whatever its side.
 */
using inch.dramevo;


//地块为宿主上加攻击buff
public class InstanceBuffAtk : BuffScript
{

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        if(self.sideType == SideTypeEnum.SideType_Defence)
        {
            LittleWhiteLib.AttrChange(self, context, 1);
        }
    }

    public override void Remove(BuffContext context)
    {
        LittleWhiteLib.RemoveAttrChange(context.self, context);
    }
}
