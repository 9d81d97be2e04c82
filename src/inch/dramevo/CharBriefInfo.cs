/*
 * Describes a character briefly by id, nickname, gender, level, VIP level and birthday, moving
 * these six values through a NetMsg in declaration order and copying them field by field in
 * DeepClone.
 */
namespace inch.dramevo
{
	public class CharBriefInfo : ProtocolBase
	{
		public CharacterID charID = new CharacterID();
		public NickName nickname = new NickName();
		public BYTE gender = new BYTE();
		public WORD level = new WORD();
		public BYTE vipLevel = new BYTE();
		public time_t birthDay = new time_t();

		public CharBriefInfo()
		{
		}

		/// <summary>
		/// The fields have different types (BYTE, WORD, time_t), so this order fixes where each
		/// value sits, and ReadFromMsg must mirror it.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)	
		{
			msg.Write(charID);
			msg.Write(nickname);
			msg.Write(gender);
			msg.Write(level);
			msg.Write(vipLevel);
			msg.Write(birthDay);
			return ;
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref charID);
			msg.Read(ref nickname);
			msg.Read(ref gender);
			msg.Read(ref level);
			msg.Read(ref vipLevel);
			msg.Read(ref birthDay);
			return true;
		}

		public CharBriefInfo DeepClone()
		{
			CharBriefInfo other = new CharBriefInfo();
			other.charID = charID.DeepClone();
			other.nickname = nickname.DeepClone();
			other.gender = gender.DeepClone();
			other.level = level.DeepClone();
			other.vipLevel = vipLevel.DeepClone();
			other.birthDay = birthDay.DeepClone();
			return other;
		}

	}
}
