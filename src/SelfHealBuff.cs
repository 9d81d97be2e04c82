/// <summary>
/// Each time the buff acts, it reads the amount stored under its own id, queues a heal from the
/// unit to itself and shows the heal effect; removal does nothing.
/// </summary>
public class SelfHealBuff : BuffScript
{
    public const string KEY_HEAL_VALUE = "KEY_HEAL_VALUE";

    public override void Act(BuffContext context)
    {
        CanPlacedUnit caster = context.self;
        BuffStatus buffStatus = context.buffStatus;

        float healValue = caster.GetBuffController().GetParamter<float>(buffStatus.ID, KEY_HEAL_VALUE);
		pack.PushTask(new DoHeal(0, caster, caster, buffStatus.ID, healValue));
        GeneralEffectLib.showHealEffect(caster, buffStatus.ID);
    }

    public override void Remove(BuffContext context)
    {

    }
}
