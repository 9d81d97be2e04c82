/*
 * Deals magic damage to the carrier on every Act and attaches a burn effect on the first Act only.
 * The damage is built from this buff's data row at its current level and queued as a task. The
 * effect is scaled from the model's height, and Remove clears it by the buff ID.
 */
using Harmonic;
using inch.dramevo;
using UnityEngine;

public class MyrddinFiringBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        inch.dramevo.BuffInfoC info = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(buffStatus.ID);
        DamageContext obj = DamageFactory.DamageContextPool.GetObject();
        obj.srcUnit = self;
        obj.target = self;
        obj.baseMagicDmg = LittleWhiteLib.CalcDmg(info, buffStatus.CurrLv);
        obj.directDmg = true;
        obj.srcBuffID = buffStatus.ID;
        pack.PushTask(new DoDamage(0f, obj));
        // Only the first activation creates the spawner, so later ticks deal damage without
        // stacking extra effects under the same ID.
        if (buffStatus.ActCount == 1)
        {
            float height = self.ModelIdelHeight;
            // Tall models scale as height*0.3+1.5, so a height of 4 gives 2.7. Any height at or
            // below 2.1 is fixed at 2.1.
            if (height > 2.1f)
            {
                height = (height * 0.3f) + 1.5f;
            }
            else
            {
                height = 2.1f;
            }
            Spawner spawner = new Spawner("Efx/Skill/Buff_Burn");
            self.AddBuffEfx(buffStatus.ID, spawner);
            PerformHandler handler = new PerformHandler(spawner, self.getPerformer().getGameObject());
            handler.Show(0f, self.getPerformer().getGameObject(), Vector3.zero);
            // The same factor is set on all three axes, so the effect scales uniformly.
            handler.Scale(0f, 0f, spawner.GetActualObject(), ScaleAxis.X_Axis, height, ScaleAxis.Y_Axis, height, ScaleAxis.Z_Axis, height, Scale_Op_Type.Set);
            handler.Follow(0f, 3600f);
            handler.Start();
        }
    }

    public override void Remove(BuffContext context)
    {
        context.self.RemoveBuffEfx(context.buffStatus.ID);
    }
}
