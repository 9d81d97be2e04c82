/*
 * Act sets the damage context's extraMagicDmg to LittleWhiteLib.CalcDmg for this buff's config at
 * its current level. It replaces any extra magic damage already there rather than adding to it.
 */
using inch.dramevo;
using UnityEngine;
using Harmonic;

public class YmirGiftMagicBuff : BuffScript
{
    public YmirGiftMagicBuff()
    {
    }

    public override void Act(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        BuffStatus _buffStatus = context.buffStatus;

        BuffInfoC _item = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(_buffStatus.ID);
        DamageContext _context = context.damageContext;
        _context.extraMagicDmg = calcDamage(_item, _buffStatus.CurrLv);
    }

    public override void Remove(BuffContext context)
    {

    }

    private float calcDamage(BuffInfoC info, byte level)
    {//计算伤害
        float _dmg = 0.0f;
        _dmg = LittleWhiteLib.CalcDmg(info, level);
        return _dmg;
    }
}
