/*
 * Act derives a value from the buff library entry, the buff level and the carrier's missing health
 * counted in tenths. It then applies this buff's attribute change at level 1. Remove reverts the
 * change with the same context.
 */
using inch.dramevo;
using System;
using System.Collections.Generic;
using UnityEngine;

public class TaroxAtkBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        float num = 0f;
        inch.dramevo.BuffLibInfoC infoC = DataReaderClassEx<inch.dramevo.BuffLibInfoC, BuffLibInfoC_Reader>.getInstance().getInfo(buffStatus.ID);
        if (infoC != null)
        {
            using (List<inch.dramevo.EffectItem>.Enumerator enumerator = infoC.EffectList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    inch.dramevo.EffectItem item = enumerator.Current;
                    // Each pass overwrites num, so the last effect item's second parameter wins,
                    // and every item needs at least two parameters. A null entry leaves num at 0.
                    num = item.EffectParamList[1].Param.GetValue();
                }
            }
        }
        num *= buffStatus.CurrLv;
        // With HP 45 of 100, 45*10/100 rounds up to 5 and num2 is 10-5=5. At full HP num2 is 0.
        int num2 = Convert.ToInt32((double) (10.0 - Math.Ceiling((double) ((self.unitAttribute.HP * 10f) / self.FullHp))));
        // At level 2 with num2 of 5, this subtracts 0.05*2=0.1.
        num -= (((float) num2) / 100f) * buffStatus.CurrLv;
        // The level passed is fixed at 1, not CurrLv.
        LittleWhiteLib.AttrChange(self, context, (byte) 1);
    }

    public override void Remove(BuffContext context)
    {
        LittleWhiteLib.RemoveAttrChange(context.self, context);
    }
}
