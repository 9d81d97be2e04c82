/// <summary>
/// Act does nothing. Remove calls RemoveAttrChange for this buff's context.
/// </summary>
public class ElectricityTrapAtkBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
    }
    
    public override void Remove( BuffContext context )
    {
        LittleWhiteLib.RemoveAttrChange(context.self, context);
    }
}
