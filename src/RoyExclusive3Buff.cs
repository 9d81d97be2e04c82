/// <summary>
/// Buff script whose Act and Remove are both empty, so it has no effect of its own.
/// </summary>
public class RoyExclusive3Buff : BuffScript {
	public override void Act(BuffContext context) {
	}

	public override void Remove(BuffContext context) {
	}
}
