/*
 * Absorbs incoming damage with a shield that is refilled on every tenth Act call or later. A
 * static counter advances on each Act. At ten or more, it looks up the buff whose ID is the first
 * effect parameter of this buff's library row. If the unit has that buff at no level, it loads the
 * full capacity from BUFF_VALUE, resets the counter and queues that buff on the unit. Otherwise
 * the current shield from SHILED_VALUE is used. A positive shield absorbs up to the summed damage,
 * magic first, and the remainder is written back.
 */
using UnityEngine;
using inch.dramevo;
using Harmonic;
using System;

//坚毅
public class FortitudeBuff : BuffScript
{

    public static String BUFF_VALUE = "EnergyShield_Buff_Value";
    public static String SHILED_VALUE = "Fortitude_Shield_Value";

    /// <summary>
    /// Static, so Act calls on every unit holding this buff advance the same counter. It resets
    /// only on the refill path.
    /// </summary>
    static uint Count = 0;

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        CanPlacedUnit enemy = context.damageContext.srcUnit; 
        BuffStatus buffStatus = context.buffStatus;        
        BuffLibInfoC buffLibInfoC = DataReaderClassEx<BuffLibInfoC, BuffLibInfoC_Reader>.getInstance().getInfo(context.buffStatus.LibID);
        // The first effect parameter of the library row is taken as a buff ID; the row must have
        // at least one effect with one parameter.
        int oldLowestBuff = (int)buffLibInfoC.EffectList[0].EffectParamList[0].Param.GetValue();
        Count++;
        float shield = 0.0f;
        if(Count >= 10){
            BuffStatus lastLowestBuff = self.HasBuff((UInt16)oldLowestBuff);
            if (lastLowestBuff.CurrLv < 1)
            {
                //查上回合的最低层buff，没有的话添加新buff
                shield = self.GetBuffController().GetParamter<float>(buffStatus.ID, BUFF_VALUE);
                Count = 0;
                // If the referenced buff has no table row, Act returns before absorbing, with the
                // counter already reset.
                BuffInfoC addBuff = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(oldLowestBuff);
                if(addBuff == null){
                    return;
                }
                pack.PushTask(new AddBuff(0, self, self, addBuff, 1));
            }
            else
            {
                //有的话不添加新buff，直接继续吃盾
                shield = self.GetBuffController().GetParamter<float>(buffStatus.ID, SHILED_VALUE);
            }
        }else{
                shield = self.GetBuffController().GetParamter<float>(buffStatus.ID, SHILED_VALUE);
        }

        if (shield > 0){
            //吃盾
            float dmg = DamageFactory.SumDamage(context.damageContext);
            // Example: a shield of 150 against 200 summed damage absorbs 150 and leaves 0; against
            // 80 it absorbs 80 and leaves 70.
            float real = shield > dmg ? dmg : shield;
            DamageFactory.AbsorbMagicFirst(context.damageContext, real);
            shield -= real;
            self.GetBuffController().SetParamter(buffStatus.ID, SHILED_VALUE, shield);

            //播击中特效     
            playEffect(self, enemy);
        }        
    }

    private void playEffect(CanPlacedUnit caster, CanPlacedUnit target) {
        float delay = 0;
        Spawner spawner = new Spawner("Efx/Skill/Shield_Hit");
        
        PerformHandler performer = new PerformHandler(spawner, caster.getPerformer().getGameObject());
        
        MaterialHandler shieldHandler = new MaterialHandler(spawner.GetActualObject());
        shieldHandler.MaterialParamChange(delay + 0.4f, 0.4f, "Shield_Hit", "_Fade", 0f);
        shieldHandler.MaterialParamChange(delay, 0.16f, "Shield_Hit", "_Scan", 1f);
        shieldHandler.Start();

        performer.Show(delay, caster.getPerformer().getGameObject(), new Vector3(0,2,0));
        performer.PointAt(delay, target.GetSocket("Socket_001"), new Vector3(0, 0, 0), 0.0f, 0.0f);
        performer.Follow(delay, 3600f);
        performer.Destroy(delay + 1);
        performer.Start();
    }

    public override void Remove(BuffContext context)
    {
    }
}
