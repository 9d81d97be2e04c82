/// <summary>
/// Grants the caster a defence buff while its HP is below 30 percent of full, and takes it away
/// once HP recovers. Each cast checks the first buff linked to the skill. Below the threshold and
/// not yet buffed, it stores the ratio on the caster's buff controller, queues AddBuff at the
/// passive skill's level and attaches an effect. At or above the threshold, it removes both the
/// effect and the buff. UnyieldingBuff reads the stored ratio to raise the physical and magic
/// defence ratios.
/// </summary>
public class Unyielding : SkillScript
{
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        PsvtSkillItem psvtSkillItem = context.psvSkillItem;

        float lowHpRatio = 0.3f;
        inch.dramevo.BuffInfoC buffInfoUnyield = TelvaTorLib.getBuffBySkill(psvtSkillItem.info, 0);

        if (buffInfoUnyield == null)
            return;

        //get own buff status
        BuffStatus unyieldingBuffStatus = caster.HasBuff(buffInfoUnyield.id.GetValue());
      
       // Example: with FullHp 1000 the threshold is 300, so HP 299 triggers the buff and HP 300
       // takes the removal branch.
       if (caster.unitAttribute.HP < caster.FullHp * lowHpRatio)
       {
           //not fire agean when has buff
           if (unyieldingBuffStatus.CurrLv < 1)
           {
               float damageReduce = calcSkillValue(context);
			   caster.GetBuffController().SetParamter(buffInfoUnyield.id.GetValue(), UnyieldingBuff.BUFF_VALUE, damageReduce);
               pack.PushTask(new AddBuff(0, caster, caster, buffInfoUnyield, psvtSkillItem.lv));
               playEffect(caster, unyieldingBuffStatus);
           }
       }
       else //血量不再低于阈值时remove自身buff
       {
          if (unyieldingBuffStatus.CurrLv > 0)
          {
             caster.RemoveBuffEfx(unyieldingBuffStatus.ID);
             // The visual is removed by status id first, then the buff itself by its definition
             // id.
             caster.RemoveBuffById(buffInfoUnyield.id.GetValue());
          }
       }
    }

    private void playEffect(CanPlacedUnit unit, BuffStatus buffStatus)
    {
        //NOTE:此处实现与boss战略无关，已经走placeUnit和PerformHandler通用接口了
        Harmonic.Spawner efx = new Harmonic.Spawner("Efx/PropertyEquipment/Defense_01");
        unit.AddBuffEfx(buffStatus.ID, efx);
        Harmonic.PerformHandler handler
            = new Harmonic.PerformHandler(efx, unit.getPerformer().getGameObject());

        handler.Show(0, unit.getPerformer().getGameObject(), UnityEngine.Vector3.zero);
        handler.Follow(0, 3600);

        TelvaTorLib.startHandler(unit, efx, handler);       
    }

    private float calcSkillValue(SkillContext context)
    {
        float ratio = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, true);
        return ratio;
    }
}

public class UnyieldingBuff : BuffScript
{
    public UnyieldingBuff()
    {
    }

    /// <summary>
    /// Unyielding writes the ratio under this key and Act reads it back, so both must use the same
    /// string.
    /// </summary>
    public static string BUFF_VALUE = "Unyield_buff_value"; 

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

        float DmgReduce = self.GetBuffController().GetParamter<float>(buffStatus.ID, BUFF_VALUE);

        // The same stored ratio raises both the magic and physical defence ratios.
        LittleWhiteLib.AttrChange(self, context, AttrEnhanceType.MagicDefRatio, DmgReduce);
        LittleWhiteLib.AttrChange(self, context, AttrEnhanceType.PhysicDefRatio, DmgReduce);

        GeneralEffectLib.showDefUpEffect(self, buffStatus.ID);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
		self.RemoveBuffEfx(context.buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(self, context);
    }
}
