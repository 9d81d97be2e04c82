/// <summary>
/// Gives the caster a physical-defence buff and a magic-defence buff, each carrying a computed
/// amount. Cast reads both definitions from the first two entries of the passive skill's buff list.
/// It computes each amount from the skill info and passive level, stores it on the caster's buff
/// controller under "KEY_EXDEF_VALUE" for that buff id, and then queues the AddBuff.
/// AnglissExclusive3Buff1 and AnglissExclusive3Buff2 read the stored amount in Act to raise
/// physical or magic defence and undo the change in Remove. The first buff also attaches a visual
/// effect that follows the unit.
/// </summary>
public class AnglissExclusive3 : SkillScript
{
    /// <summary>
    /// Both definitions are cached in fields, so an empty buff list leaves the values from an
    /// earlier cast in place.
    /// </summary>
    private inch.dramevo.BuffInfoC PHYSICAL_DEF_BUFF_INFO;
    private inch.dramevo.BuffInfoC MAGIC_DEF_BUFF_INFO;

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit self = context.caster;
        PsvtSkillItem psvtSkillItem = context.psvSkillItem;

        //addbuff action  
        System.Collections.Generic.List<inch.dramevo.BuffListItem> buffIDList = psvtSkillItem.libInfo.BuffIDList;

        if (buffIDList.Count > 0)
        {
            PHYSICAL_DEF_BUFF_INFO = DataReaderClassEx<
                inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(buffIDList[0].BuffID.GetValue());

            MAGIC_DEF_BUFF_INFO = DataReaderClassEx<
                inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(buffIDList[1].BuffID.GetValue());
        }

        // The buffs are always added at level 1; the passive skill's level only changes the
        // defence amount.
        byte level = 1;

        if (PHYSICAL_DEF_BUFF_INFO != null)
        {
            float phyDefValue = calcPhyDefValue(context);
            // The parameter must be stored before AddBuff is queued, because the buff's Act reads
            // it back using the same buff id and key.
            self.GetBuffController().SetParamter(PHYSICAL_DEF_BUFF_INFO.id.GetValue(), "KEY_EXDEF_VALUE", phyDefValue);
            pack.PushTask(new AddBuff(0, self, self, PHYSICAL_DEF_BUFF_INFO, level));
        }

        if (MAGIC_DEF_BUFF_INFO != null)
        {
            float magDefValue = calcMagDefValue(context);
            self.GetBuffController().SetParamter(MAGIC_DEF_BUFF_INFO.id.GetValue(), "KEY_EXDEF_VALUE", magDefValue);
            pack.PushTask(new AddBuff(0, self, self, MAGIC_DEF_BUFF_INFO, level));
        }
    }

    private float calcPhyDefValue(SkillContext context)
    {
        float value = 0;
        value = LittleWhiteLib.CalcDefChange(context.skillInfo, true, context.psvSkillItem.lv);

        return value;
    }

    private float calcMagDefValue(SkillContext context)
    {
        float value = 0;
        value = LittleWhiteLib.CalcDefChange(context.skillInfo, false, context.psvSkillItem.lv);

        return value;
    }

    /// <summary>
    /// Preview values: index 0 is the physical buff's lifespan converted to int, and index 1 is the
    /// physical defence change for the given skill number and level.
    /// </summary>
    public override int[] GetSkillEfxValues(params int[] pars)
    {
        ushort skillNum = (ushort)pars[2];
        byte skillLv = (byte)pars[3];

        int[] value = new int[2];
        inch.dramevo.SkillInfoC skillInfo = DataReaderClassEx<
            inch.dramevo.SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillNum);

        inch.dramevo.SkillLibInfoC skillLibInfo = DataReaderClassEx<
            inch.dramevo.SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());

        // With no cast context here, the buff definitions are reloaded from table data through the
        // skill's library entry, which overwrites the cached fields.
        if (skillLibInfo.BuffIDList.Count > 0)
        {
            PHYSICAL_DEF_BUFF_INFO = DataReaderClassEx<
                inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[0].BuffID.GetValue());

            MAGIC_DEF_BUFF_INFO = DataReaderClassEx<
                inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[1].BuffID.GetValue());
        }

        value[0] = (int)PHYSICAL_DEF_BUFF_INFO.LifeSpan.GetValue();
        value[1] = LittleWhiteLib.CalcSkillValue(
            EffectRule_Type_Enum.PhysicDefChange, skillNum, skillLv);
        return value;
    }
}

//防御力变化的buff效果
public class AnglissExclusive3Buff1 : BuffScript
{
    public const string KEY_EXDEF_VALUE = "KEY_EXDEF_VALUE";

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        // Reads the amount that the skill stored under this buff's id before adding it.
        float value = self.GetBuffController().GetParamter<float>(buffStatus.ID, KEY_EXDEF_VALUE);

        LittleWhiteLib.AttrChange(self, context, AttrEnhanceType.PhysicDefPlus, value);
        playEffect(self, context.buffStatus);
    }

    public override void Remove(BuffContext context)
    {
        // Reverts the attribute change made in Act for this buff context.
        LittleWhiteLib.RemoveAttrChange(context.self, context);
        context.self.RemoveBuffEfx(context.buffStatus.ID);
    }

    private void playEffect(CanPlacedUnit self, BuffStatus buffStatus)
    {
        float timeToken = 0;

        Harmonic.Spawner efx = new Harmonic.Spawner("Efx/Skill/Angliss_Buff");
        self.AddBuffEfx(buffStatus.ID, efx);

        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(efx, self.getPerformer().getGameObject());
        handler.Show(timeToken, self.getPerformer().getGameObject(), new UnityEngine.Vector3(0, 0, 0));
        // Keeps the effect on the unit with a follow duration argument of 3600; Remove deletes it
        // through RemoveBuffEfx.
        handler.Follow(timeToken, 3600);
        handler.Start();
    }
}

public class AnglissExclusive3Buff2 : BuffScript
{
    public const string KEY_EXDEF_VALUE = "KEY_EXDEF_VALUE";

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        float value = self.GetBuffController().GetParamter<float>(buffStatus.ID, KEY_EXDEF_VALUE);

        // Uses the same stored-amount pattern as the physical buff, but raises magic defence and
        // shows no effect.
        LittleWhiteLib.AttrChange(self, context, AttrEnhanceType.MagicDefPlus, value);
    }

    public override void Remove(BuffContext context)
    {
        LittleWhiteLib.RemoveAttrChange(context.self, context);
    }
}
