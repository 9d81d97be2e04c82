/*
 * Defines a timed character buff made of a type, an amount and an end time. The three fields are
 * written to and read from NetMsg in that order and deep-copied field by field.
 */
namespace inch.dramevo
{
public  class CharacterBuff  : ProtocolBase
{
	public CharacterBuff()
	{
	}
	
	public override void WriteToMsg(NetMsg msg)
	{
			msg.Write(buffType);
			msg.Write(value);
			msg.Write(endtime);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
				msg.Read(ref buffType);
				msg.Read(ref value);
				msg.Read(ref endtime);
		return true;
	}
	public CharacterBuff DeepClone()
	{
		return new CharacterBuff {
		buffType = (BYTE)buffType.DeepClone(), 
		value = (DWORD)value.DeepClone(), 
		endtime = (time_t)endtime.DeepClone()};
	}
	
		public BYTE buffType = new BYTE();  //Buff 类型
	public DWORD value = new DWORD();
	public time_t endtime = new time_t();  //结束时间
}


}
