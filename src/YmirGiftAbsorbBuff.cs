/*
 * Turns an incoming magic hit into healing. When the damage context has a positive base or extra
 * magic part and LittleWhiteLib.isHit(10) succeeds, the unit queues a heal on itself and the magic
 * part of the hit is cancelled, while physical damage is left as it is.
 */
using inch.dramevo;
using UnityEngine;
using System;
using Harmonic;

public class YmirGiftAbsorbBuff : BuffScript
{
    public YmirGiftAbsorbBuff()
    {
    }

    public override void Act(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        BuffStatus _buffStatus = context.buffStatus;
        DamageContext _context = context.damageContext;
        BuffInfoC _item = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(_buffStatus.ID);
        if (_context.baseMagicDmg > 0 || _context.extraMagicDmg > 0)
        {
            if (LittleWhiteLib.isHit(10))
            {
                float _damage = _context.baseMagicDmg + _context.extraMagicDmg;
                float _heal = calcHeal(_damage, _self, _item, _buffStatus.CurrLv);//根据原伤害吸收生命
                pack.PushTask(new DoHeal(0, _self, _self, 0, _heal));
                _context.baseMagicDmg = 0;
                // Adding -float.MaxValue pushes the magic total far below 0, so a sum that clamps
                // each part at 0, as SumDamage does, counts no magic damage.
                _context.extraMagicDmg += -float.MaxValue;//取消掉魔法伤害
            }
        }
    }

    public override void Remove(BuffContext context)
    {

    }

    private bool IsStun(CanPlacedUnit caster, CanPlacedUnit target, ushort skillId, ushort buffId, byte Level)
    {//检查眩晕概率
        return LittleWhiteLib.CalcStun(caster, target, skillId, buffId, Level);
    }

    private float calcHeal(float totalDamage, CanPlacedUnit caster, BuffInfoC info, byte level)
    {//计算伤害
        float _heal = LittleWhiteLib.CalcHeal(caster, info, false, level);
        // The heal never exceeds the magic damage taken: 40 damage with a CalcHeal of 25 heals 25,
        // while 20 damage heals 20.
        return Math.Min(totalDamage, _heal);
    }
}
