/*
 * Reads the value stored under this buff's ID and applies it through LittleWhiteLib.AttrChange as
 * a PhysicAtkPlus change, then attaches a following effect tied to the buff ID. Remove drops the
 * effect and reverts the attribute change.
 */
using UnityEngine;
using inch.dramevo;
using Harmonic;

//死神复仇  我方其他单位 物理攻击 提升。
public class DyingRevengeBuff : BuffScript {

    public const string BUFF_VALUE = "dyingrevenge_buff_value";
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        // This literal equals BUFF_VALUE, the key DyingRevenge writes, so changing one without the
        // other breaks the link between them.
        float buff_value = self.GetBuffController().GetParamter<float>(buffStatus.ID, "dyingrevenge_buff_value");
        LittleWhiteLib.AttrChange(self, context, AttrEnhanceType.PhysicAtkPlus, buff_value);
        playEffect(self, buffStatus);
    }

    public override void Remove(BuffContext context){
        CanPlacedUnit self = context.self;
        self.RemoveBuffEfx(context.buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(self, context);
    }

    private void playEffect(CanPlacedUnit unit, BuffStatus buffStatus) {
        float delay = 0;
        Spawner spawner = new Spawner("Efx/PropertyEquipment/Double_Attack");
        unit.AddBuffEfx(buffStatus.ID, spawner);
        PerformHandler performer = new PerformHandler(spawner, unit.getPerformer().getGameObject());
        performer.Show(delay, unit.getPerformer().getGameObject(), Vector3.zero);
        performer.Follow(delay, 3600f);
        TelvaTorLib.startHandler(unit, spawner, performer, true);
    }
}
