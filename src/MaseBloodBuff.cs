/*
 * Each Act queues magic damage that the carrier deals to itself and attaches a bleed effect keyed
 * by the buff ID. The damage comes from this buff's data row and its current level. Remove only
 * clears the effect; the damage already queued is not undone.
 */
using Harmonic;
using inch.dramevo;
using UnityEngine;

public class MaseBloodBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        inch.dramevo.BuffInfoC info = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(buffStatus.ID);
        // The context comes from a pool, and the DoDamage task pushed below takes it with no
        // reference kept here.
        DamageContext obj = DamageFactory.DamageContextPool.GetObject();
        obj.srcUnit = self;
        obj.target = self;
        // The amount scales with the level, so raising CurrLv between ticks changes the next
        // tick's damage.
        obj.baseMagicDmg = LittleWhiteLib.CalcDmg(info, buffStatus.CurrLv);
        obj.directDmg = true;
        obj.srcBuffID = buffStatus.ID;
        pack.PushTask(new DoDamage(0f, obj));
        this.playEffect(self, buffStatus);
    }

    private void playEffect(CanPlacedUnit self, BuffStatus buffStatus)
    {
        float delayInSecond = 0f;
        Spawner spawner = new Spawner("Efx/PropertyEquipment/Bleed_01");
        self.AddBuffEfx(buffStatus.ID, spawner);
        PerformHandler handler = new PerformHandler(spawner, self.getPerformer().getGameObject());
        handler.Show(delayInSecond, self.getPerformer().getGameObject(), new Vector3(0f, 1.1f, 0f));
        handler.Follow(delayInSecond, 3600f);
        // The handler is started through TelvaTorLib.startHandler rather than by calling
        // handler.Start directly.
        TelvaTorLib.startHandler(self, spawner, handler, true);
    }

    public override void Remove(BuffContext context)
    {
        context.self.RemoveBuffEfx(context.buffStatus.ID);
    }
}
