/*
 * Act shows a buff effect on the unit and applies LittleWhiteLib's attribute change at the buff's
 * current level. Remove drops the effect and undoes the change.
 */
using inch.dramevo;
using UnityEngine;
using Harmonic;

public class YmirIntvBuff : BuffScript
{
    public YmirIntvBuff()
    {
    }

    public override void Act(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        BuffStatus _buffStatus = context.buffStatus;
        playEffect(_self, _buffStatus.ID);
        LittleWhiteLib.AttrChange(_self, context, _buffStatus.CurrLv);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        BuffStatus _buffStatus = context.buffStatus;
        _self.RemoveBuffEfx(_buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(_self, context);
    }

    /// <summary>
    /// The effect is keyed by the buff id, passed in as effectID, so that Remove's RemoveBuffEfx
    /// call finds it. It is shown at the unit's origin, given 3600 through Follow, and started
    /// through TelvaTorLib.startHandler.
    /// </summary>
    private void playEffect(CanPlacedUnit caster, ushort effectID)
    {
        Spawner _Efx_eft = new Spawner("Efx/Skill/Ymir_Skill_Buff");
        caster.AddBuffEfx(effectID, _Efx_eft);

        PerformHandler hander = new PerformHandler(_Efx_eft, caster.getPerformer().getGameObject());
        hander.Show(0, caster.getPerformer().getGameObject(), Vector3.zero);
        hander.Follow(0, 3600);

        TelvaTorLib.startHandler(caster, _Efx_eft, hander, true);
    }
}
