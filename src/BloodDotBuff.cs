/*
 * Applies one tick of bleed damage to the buffed unit each time Act runs. It reads a per-buff
 * float from the unit's buff controller, plays a bleed effect registered under the buff ID, and
 * sends a pooled DamageContext from the buff's caster into the unit. Remove tears the effect down
 * by the same buff ID, so AddBuffEfx and RemoveBuffEfx must use matching IDs.
 */
using UnityEngine;
using Harmonic;
using inch.dramevo;

//流血 每秒扣除最大生命值的X%
//关联技能:戳击
public class BloodDotBuff : BuffScript {
    public override void Act(BuffContext context) {        
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        BuffInfoC info = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(buffStatus.ID);
        float bloodDot = 0.0f;
        // If the buff table has no row for this ID, the tick does nothing: no effect and no
        // damage.
        if(info != null){            
            // The value is read under the key BloodDotAtk.BUFF_VALUE, so whatever sets up this
            // buff must store its parameter under that key and this buff ID. The value becomes the
            // base physical damage unchanged.
            bloodDot = self.GetBuffController().GetParamter<float>(buffStatus.ID, BloodDotAtk.BUFF_VALUE);            
            playEffect(self, buffStatus);
            DamageContext DContext = DamageFactory.DamageContextPool.GetObject();
            DContext.srcBuffID = buffStatus.ID;
            DContext.basePhysicsDmg = bloodDot;
            DContext.srcUnit = buffStatus.Caster;
            DContext.target = self;            
            self.OnBeginDamaged(DContext);
        }
    }

    public override void Remove(BuffContext context) {        
        context.self.RemoveBuffEfx(context.buffStatus.ID);
    }

    private void playEffect(CanPlacedUnit self, BuffStatus buffStatus) {
        float delay = 0;
        Spawner bleedSpawner = new Spawner("Efx/PropertyEquipment/Bleed_01");
        self.AddBuffEfx(buffStatus.ID, bleedSpawner);
        PerformHandler bleedPser = new PerformHandler(bleedSpawner, self.getPerformer().getGameObject());
        bleedPser.Show(delay, self.getPerformer().getGameObject(), new Vector3(0f, 1.1f, 0f));
        bleedPser.Follow(delay, 3600f);
        TelvaTorLib.startHandler(self, bleedSpawner, bleedPser, true);

    }
}
