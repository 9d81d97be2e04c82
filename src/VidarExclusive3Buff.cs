/// <summary>
/// Buff that heals its holder on each act, by the float VidarExclusive3 stored under this buff's ID
/// with KEY_HEAL_VALUE; removal does nothing.
/// </summary>
public class VidarExclusive3Buff : BuffScript {
	public const string KEY_HEAL_VALUE = "KEY_HEAL_VALUE";

	public override void Act(BuffContext context) {
		CanPlacedUnit self = context.self;
		float fHealVale = self.GetBuffController().GetParamter<float>(context.buffStatus.ID, KEY_HEAL_VALUE);
		pack.PushTask(new DoHeal(0, self, self, context.buffStatus.ID, fHealVale));

		playEffect(self);
	}

	private void playEffect(CanPlacedUnit self) {
		return;
	}

	public override void Remove(BuffContext context) {
	}
}
