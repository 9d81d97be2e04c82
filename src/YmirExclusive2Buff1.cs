/// <summary>
/// Buff that applies LittleWhiteLib.AttrChange scaled by its current level on each act, and undoes
/// it with RemoveAttrChange when removed.
/// </summary>
public class YmirExclusive2Buff1 : BuffScript {
	public override void Act(BuffContext context) {
		CanPlacedUnit self = context.self;
		BuffStatus bs = context.buffStatus;
		LittleWhiteLib.AttrChange(self, context, bs.CurrLv);
	}

	public override void Remove(BuffContext context) {
		CanPlacedUnit self = context.self;
		BuffStatus bs = context.buffStatus;
		LittleWhiteLib.RemoveAttrChange(self, context);
	}
}
