/*
 * Carries a position for either a hero or the character, chosen by packetType. A value of 1
 * selects HeroPacket, which holds a hero instance id and pos, and 0 selects CharacterPacket, which
 * holds pos only. BODY keeps both as references that may be null. ReadFromMsg creates only the one
 * that packetType names, while WriteToMsg writes every non-null reference without looking at
 * packetType. Anyone building a message must set packetType to match the single body they fill in.
 */
namespace inch.dramevo
{
public class EquipPosData: ProtocolBase
{
	public class BODY
	{
		public class HeroPacket: ProtocolBase
		{
			public			DWORD	HeroInstanceID = new DWORD();
			public			WORD	pos = new WORD();

			public HeroPacket()
			{
			}
			public override void WriteToMsg(NetMsg msg)
			{
				msg.Write<DWORD>(HeroInstanceID);
				msg.Write<WORD>(pos);
			}
			public override bool ReadFromMsg(NetMsg msg)
			{
				// The nested packets ask the base reader first and return false when it reports
				// failure, before touching their own fields.
				if(!base.ReadFromMsg(msg))
				{
					return false;
				}
				msg.Read<DWORD>(ref HeroInstanceID);
				msg.Read<WORD>(ref pos);
				return true;
			}
			public HeroPacket DeepClone()
			{
				HeroPacket ret = new HeroPacket();
				ret.HeroInstanceID = this.HeroInstanceID.DeepClone();
				ret.pos = this.pos.DeepClone();
				return ret;
			}
		};
		public class CharacterPacket: ProtocolBase
		{
			public			WORD	pos = new WORD();

			public CharacterPacket()
			{
			}
			public override void WriteToMsg(NetMsg msg)
			{
				msg.Write<WORD>(pos);
			}
			public override bool ReadFromMsg(NetMsg msg)
			{
				if(!base.ReadFromMsg(msg))
				{
					return false;
				}
				msg.Read<WORD>(ref pos);
				return true;
			}
			public CharacterPacket DeepClone()
			{
				CharacterPacket ret = new CharacterPacket();
				ret.pos = this.pos.DeepClone();
				return ret;
			}
		};
		public HeroPacket	heroPacket;
		public CharacterPacket	characterPacket;
	};
	public			BYTE	packetType = new BYTE();
	public			BODY	body = new BODY();

	public EquipPosData()
	{
	}
	public override void WriteToMsg(NetMsg msg)
	{
		// packetType goes first so the reader knows which body follows. If both body references
		// are set, both are written, hero first.
		msg.Write<BYTE>(packetType);
		if (body.heroPacket != null)
		{
			msg.Write<BODY.HeroPacket>(body.heroPacket);
		}
		if (body.characterPacket != null)
		{
			msg.Write<BODY.CharacterPacket>(body.characterPacket);
		}
	}
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>(ref packetType);
		if (packetType.GetValue() == 1)
		{
			body.heroPacket = new BODY.HeroPacket();
			msg.Read<BODY.HeroPacket>(ref body.heroPacket);
		}
		// A packetType other than 0 or 1 reads no body and leaves both references as they were.
		if (packetType.GetValue() == 0)
		{
			body.characterPacket = new BODY.CharacterPacket();
			msg.Read<BODY.CharacterPacket>(ref body.characterPacket);
		}
		return true;
	}
	public EquipPosData DeepClone()
	{
		EquipPosData ret = new EquipPosData();
		ret.packetType = this.packetType.DeepClone();
		// A null body stays null in the copy, so the clone keeps the same hero or character
		// choice.
		if (this.body.heroPacket != null)
		{
			ret.body.heroPacket = this.body.heroPacket.DeepClone();
		}
		if (this.body.characterPacket != null)
		{
			ret.body.characterPacket = this.body.characterPacket.DeepClone();
		}
		return ret;
	}
}
}
