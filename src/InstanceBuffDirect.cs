/*
 * Act and Remove change no state; Act only reads the host and the buff status into locals.
 */
using inch.dramevo;


//地块为宿初直接伤害
public class InstanceBuffDirect : BuffScript
{

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
    }

    public override void Remove(BuffContext context)
    {
    }
}
