/*
 * Act puts the unit into the stun state, passing -1, and shows a frame-animated stun effect that
 * follows the unit. Remove takes the unit out of the stun state and drops the effect.
 */
using inch.dramevo;
using UnityEngine;
using Harmonic;

/// <summary>
/// 树人计时2
/// </summary>
public class TreeManStun2Buff : BuffScript
{
    public TreeManStun2Buff()
    {

    }


    public override void Act(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        BuffStatus _buffStatus = context.buffStatus;

        _self.getUnitStateCtrl().enterState(UNIT_STATE.US_STUN, -1);//进入眩晕状态
        float attacheEffectCenterOffset = 0f;//调整特效的高度使用params
        Spawner _Efx_eft = new Spawner("Efx/SheetAni/Frame_Stun");
        // The effect is registered under the buff id so that Remove can find it and drop it
        // through RemoveBuffEfx.
        _self.AddBuffEfx(_buffStatus.ID, _Efx_eft);
        PerformHandler hander4 = new PerformHandler(_Efx_eft, _self.getPerformer().getGameObject());
        // The effect is placed 0.25 above the model's idle height.
        hander4.Show(attacheEffectCenterOffset, _self.getPerformer().getGameObject(), new Vector3(0, _self.ModelIdelHeight + 0.25f, 0));
        hander4.Follow(attacheEffectCenterOffset, 3600);
        hander4.Start();
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        _self.getUnitStateCtrl().exitState(UNIT_STATE.US_STUN);//退出状态
        _self.RemoveBuffEfx(context.buffStatus.ID);
    }

}
