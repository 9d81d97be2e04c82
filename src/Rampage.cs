/*
 * Toggles RampageBuff on the caster according to HP. Below 30% of full HP, if the buff is not yet
 * at level 1 or above, it stores the skill result, queues the buff and attaches an effect. At or
 * above 30%, if the buff is present, it removes the effect and the buff. If the skill has no
 * linked buff, nothing happens.
 */
using UnityEngine;
using inch.dramevo;
using Harmonic;

//暴走 危机状态下比例提升自己的物理/魔法攻击
public class Rampage : SkillScript
{
    public override void Cast(SkillContext context)
    {        
        CanPlacedUnit Caster = context.caster;
        PsvtSkillItem curBuffSkill = context.psvSkillItem;
        float lowPer = 0.3f;
        BuffInfoC buffInfoC = TelvaTorLib.getBuffBySkill(curBuffSkill.info, 0);
        if (buffInfoC == null)
        {
            return;
        }
        BuffStatus buffStatus = Caster.HasBuff(buffInfoC.id.GetValue());
        // Example: FullHp 1000 gives a threshold of 300, so HP 299 triggers the buff and HP 300
        // does not.
        if (Caster.unitAttribute.HP < Caster.FullHp * lowPer)
        {
            // The level check stops the value from being stored again and the buff from being
            // re-queued on every Cast while HP stays low.
            if (buffStatus.CurrLv < 1)
            {
                float buffvalue = calcSkillValue(context);
                // Stored immediately, before the queued AddBuff task runs, so RampageBuff.Act
                // finds the value.
                Caster.GetBuffController().SetParamter( buffStatus.ID, RampageBuff.BUFF_VALUE, buffvalue);
                pack.PushTask(new AddBuff(0, Caster, Caster, buffInfoC, curBuffSkill.lv));
                playEffect(Caster, buffStatus);
            }
        }
        else{
            if (buffStatus.CurrLv > 0)
            {
                Caster.RemoveBuffEfx(buffStatus.ID);
                Caster.RemoveBuffById(buffInfoC.id.GetValue());
            }
           
        }    
    }

    private void playEffect(CanPlacedUnit unit, BuffStatus buffStatus) {
        float delay = 0;
        Spawner spawner = new Spawner("Efx/PropertyEquipment/Violent_01");
        unit.AddBuffEfx(buffStatus.ID, spawner);
        PerformHandler performer = new PerformHandler(spawner, unit.getPerformer().getGameObject());
        performer.Show(0.0f, unit.getPerformer().getGameObject(), new Vector3(0, 0, 0));
        performer.Follow(0.0f, 3600f);
        TelvaTorLib.startHandler(unit, spawner, performer,true);
    }

    private float calcSkillValue(SkillContext context)
    {
        float result = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, true);        
        return result;
    }
}
