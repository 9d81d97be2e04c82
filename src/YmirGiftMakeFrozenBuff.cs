/*
 * When the unit with this buff is hit by a source whose DefenceType is not 7 and whose IsFlag is
 * true, it may stun the source back. The roll is LittleWhiteLib.CalcStun, with this unit as caster
 * and the source as target. On success, and when this buff's library info exists, the stun buff
 * read from the parameter table is queued on the source at level 0.
 */
using inch.dramevo;
using UnityEngine;
using Harmonic;

public class YmirGiftMakeFrozenBuff : BuffScript
{
    public YmirGiftMakeFrozenBuff()
    {
    }


    public static string RESULT_STUNBUFFID = "PUMPKINHEADHIT_STUNBUFFID";//技能动态获取值
    private ushort stunbuffid;
    private BuffInfoC STUN_BUFF_INFO;
    public override void Act(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        BuffStatus _buffStatus = context.buffStatus;
        stunbuffid = _self.GetBuffController().GetParamter<ushort>(_buffStatus.ID, RESULT_STUNBUFFID);
        // With a stored id of 0 the lookup is skipped, and STUN_BUFF_INFO keeps the value from an
        // earlier call on this instance, or null if there was no earlier call.
        if (stunbuffid != 0)
        {
            STUN_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(stunbuffid);
        }
        CanPlacedUnit _cause = context.damageContext.srcUnit;
        if (_cause.unitAttribute.DefenceType != 7 && _cause.IsFlag)
        {
            if (!IsStun(_self, _cause, 0, _buffStatus.ID, _buffStatus.CurrLv))
            {
                return;
            }

            BuffLibInfoC _buffLibInfo = DataReaderClassEx<inch.dramevo.BuffLibInfoC, BuffLibInfoC_Reader>.getInstance().getInfo(_buffStatus.LibID);
            if (_buffLibInfo != null)
            {
                pack.PushTask(new AddBuff(0, _self, _cause, STUN_BUFF_INFO, 0));//带冷却时间的BUFF添加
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
}
