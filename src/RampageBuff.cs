/*
 * Reads the value Rampage stored under BUFF_VALUE and applies it as both a physical and a magic
 * attack ratio change. Remove drops the buff's effect and reverts the attribute changes.
 */
using UnityEngine;
using inch.dramevo;


public class RampageBuff : BuffScript {
    /// <summary>
    /// Rampage writes this key before it queues the buff.
    /// </summary>
    public static string BUFF_VALUE = "rampage_buff_value";


    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        float buff_value = self.GetBuffController().GetParamter<float>(buffStatus.ID, BUFF_VALUE);
        LittleWhiteLib.AttrChange(self, context, AttrEnhanceType.PhysicAtkRatio, buff_value);
        LittleWhiteLib.AttrChange(self, context, AttrEnhanceType.MagicAtkRatio, buff_value);
        
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        self.RemoveBuffEfx(context.buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(self, context);
    }
}
