/*
 * Attaches a slow effect scaled to the carrier's height and applies this buff's attribute change
 * at a fixed level of 1. Remove clears the effect by the buff ID and reverts the change.
 */
using inch.dramevo;
using UnityEngine;


using Harmonic;
public class ShockTrapBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        float height = self.ModelIdelHeight;
        // A height of 3 gives 3*0.3+1.5=2.4, while any height at or below 2.1 becomes 2.1.
        if (height > 2.1f)
        {
            height = (height * 0.3f) + 1.5f;
        }
        else
        {
            height = 2.1f;
        }
        Spawner spawner = new Spawner("Efx/Skill/Buff_Slow");
        self.AddBuffEfx(buffStatus.ID, spawner);
        PerformHandler handler = new PerformHandler(spawner, self.getPerformer().getGameObject());
        handler.Show(0f, self.getPerformer().getGameObject(), Vector3.zero);
        handler.Scale(0f, 0f, spawner.GetActualObject(), ScaleAxis.X_Axis, height, ScaleAxis.Y_Axis, height, ScaleAxis.Z_Axis, height, Scale_Op_Type.Set);
        handler.Follow(0f, 3600f);
        handler.Start();
        // A level of 0 is raised to 1 on the shared BuffStatus. The attribute change below passes
        // 1 directly in any case.
        if (buffStatus.CurrLv < 1)
        {
            buffStatus.CurrLv = 1;
        }
        LittleWhiteLib.AttrChange(self, context, (byte) 1);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        self.RemoveBuffEfx(context.buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(context.self, context);
    }
}
