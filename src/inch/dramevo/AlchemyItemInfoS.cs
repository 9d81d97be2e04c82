/*
 * Writes and reads two WORD values, id then SkillID, in that fixed order, copies both through
 * DeepClone, and always reports a successful read.
 */
namespace inch.dramevo
{
public class AlchemyItemInfoS: ProtocolBase
{
	public			WORD	id = new WORD();
	public			WORD	SkillID = new WORD();

	public AlchemyItemInfoS()
	{
	}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<WORD>(id);
		msg.Write<WORD>(this.SkillID);
	}
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<WORD>(ref id);
		msg.Read<WORD>(ref this.SkillID);
		return true;
	}
	public AlchemyItemInfoS DeepClone()
	{
		AlchemyItemInfoS ret = new AlchemyItemInfoS();
		ret.id = this.id.DeepClone();
		ret.SkillID = this.SkillID.DeepClone();
		return ret;
	}
}
}
