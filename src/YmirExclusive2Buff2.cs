/// <summary>
/// On each act, LittleWhiteLib.AttrChange is applied with the buff's CurrLv; on removal,
/// RemoveAttrChange reverses it for the holder.
/// </summary>
public class YmirExclusive2Buff2 : BuffScript {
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
