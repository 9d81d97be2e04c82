/// <summary>
/// 不要删除这个脚本,是被TaroxExclusive3引用的
/// </summary>
public class TaroxExclusive3Buff1 : BuffScript {
	/// <summary>
	/// Act and Remove are both empty; applying this buff changes nothing else.
	/// </summary>
	public override void Act(BuffContext context) {
	}

	public override void Remove(BuffContext context) {
	}
}
