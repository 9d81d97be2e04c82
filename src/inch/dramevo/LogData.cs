/*
 * Encodes one change-log entry as a tagged union: a type byte followed by one body record. BODY
 * nests six record classes for item, money, shield, building level, hero experience and mail
 * changes, each with its own write, read and DeepClone, and it holds one nullable reference per
 * kind. WriteToMsg writes the tag and then whichever references are set. ReadFromMsg reads the tag
 * and builds only the matching record, and DeepClone copies the tag and each non-null reference,
 * so the tag and the populated reference must agree for an entry to survive a round trip.
 */
namespace inch.dramevo
{
	public class LogData : ProtocolBase
	{
		/// <summary>
		/// BODY is a plain holder and not a ProtocolBase. All six references start null, and
		/// LogData decides which of them to serialise.
		/// </summary>
		public class BODY 
		{
			/// <summary>
			/// Records one item value change for a character: the item kind and position, with the
			/// value before and after.
			/// </summary>
			public class ItemChange : ProtocolBase
			{
				public CharacterID charID = new CharacterID();
				public DWORD itemType = new DWORD();
				public DWORD pos = new DWORD();
				public DWORD oldValue = new DWORD();
				public DWORD newValue = new DWORD();

				public ItemChange()
				{}

				/// <summary>
				/// Writes its five fields with no length or tag, so LogData's type byte is the only
				/// thing that tells a reader which record follows.
				/// </summary>
				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(charID);
					msg.Write(itemType);
					msg.Write(pos);
					msg.Write(oldValue);
					msg.Write(newValue);
				}

				public override bool ReadFromMsg(NetMsg msg)
				{
					// The base class read runs before any field. If it reports false, the fields
					// stay untouched and false is returned to the caller.
					if(!base.ReadFromMsg(msg)) return false;
					msg.Read(ref charID);
					msg.Read(ref itemType);
					msg.Read(ref pos);
					msg.Read(ref oldValue);
					msg.Read(ref newValue);
					return true;
				}

				public ItemChange DeepClone()
				{
					ItemChange other = new ItemChange();
					other.charID = charID.DeepClone();
					other.itemType = itemType.DeepClone();
					other.pos = pos.DeepClone();
					other.oldValue = oldValue.DeepClone();
					other.newValue = newValue.DeepClone();
					return other;
				}

			}

			/// <summary>
			/// Follows the ItemChange pattern for a currency: a one-byte moneyType, then the old
			/// and new DWORD amounts.
			/// </summary>
			public class MoneyChange : ProtocolBase
			{
				public CharacterID charID = new CharacterID();
				public BYTE moneyType = new BYTE();
				public DWORD oldValue = new DWORD();
				public DWORD newValue = new DWORD();

				public MoneyChange()
				{}

				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(charID);
					msg.Write(moneyType);
					msg.Write(oldValue);
					msg.Write(newValue);
				}

				public override bool ReadFromMsg(NetMsg msg)
				{
					if(!base.ReadFromMsg(msg)) return false;
					msg.Read(ref charID);
					msg.Read(ref moneyType);
					msg.Read(ref oldValue);
					msg.Read(ref newValue);
					return true;
				}

				public MoneyChange DeepClone()
				{
					MoneyChange other = new MoneyChange();
					other.charID = charID.DeepClone();
					other.moneyType = moneyType.DeepClone();
					other.oldValue = oldValue.DeepClone();
					other.newValue = newValue.DeepClone();
					return other;
				}

			}

			/// <summary>
			/// Tracks a per-character change whose old and new values are TIME_SEC times rather
			/// than DWORD counts.
			/// </summary>
			public class ShieldChange : ProtocolBase
			{
				public CharacterID charID = new CharacterID();
				public TIME_SEC oldValue = new TIME_SEC();
				public TIME_SEC newValue = new TIME_SEC();

				public ShieldChange()
				{}

				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(charID);
					msg.Write(oldValue);
					msg.Write(newValue);
				}

				public override bool ReadFromMsg(NetMsg msg)
				{
					if(!base.ReadFromMsg(msg)) return false;
					msg.Read(ref charID);
					msg.Read(ref oldValue);
					msg.Read(ref newValue);
					return true;
				}

				public ShieldChange DeepClone()
				{
					ShieldChange other = new ShieldChange();
					other.charID = charID.DeepClone();
					other.oldValue = oldValue.DeepClone();
					other.newValue = newValue.DeepClone();
					return other;
				}

			}

			/// <summary>
			/// A single byte gives the building kind, followed by the old and new DWORD values.
			/// </summary>
			public class BuildingLvChange : ProtocolBase
			{
				public CharacterID charID = new CharacterID();
				public BYTE buildingType = new BYTE();
				public DWORD oldValue = new DWORD();
				public DWORD newValue = new DWORD();

				public BuildingLvChange()
				{}

				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(charID);
					msg.Write(buildingType);
					msg.Write(oldValue);
					msg.Write(newValue);
				}

				public override bool ReadFromMsg(NetMsg msg)
				{
					if(!base.ReadFromMsg(msg)) return false;
					msg.Read(ref charID);
					msg.Read(ref buildingType);
					msg.Read(ref oldValue);
					msg.Read(ref newValue);
					return true;
				}

				public BuildingLvChange DeepClone()
				{
					BuildingLvChange other = new BuildingLvChange();
					other.charID = charID.DeepClone();
					other.buildingType = buildingType.DeepClone();
					other.oldValue = oldValue.DeepClone();
					other.newValue = newValue.DeepClone();
					return other;
				}

			}

			/// <summary>
			/// Keyed by heroID. This record is stored in BODY's charExpChange field and is selected
			/// by type 4.
			/// </summary>
			public class HeroExpChange : ProtocolBase
			{
				public CharacterID charID = new CharacterID();
				public DWORD heroID = new DWORD();
				public DWORD oldValue = new DWORD();
				public DWORD newValue = new DWORD();

				public HeroExpChange()
				{}

				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(charID);
					msg.Write(heroID);
					msg.Write(oldValue);
					msg.Write(newValue);
				}

				public override bool ReadFromMsg(NetMsg msg)
				{
					if(!base.ReadFromMsg(msg)) return false;
					msg.Read(ref charID);
					msg.Read(ref heroID);
					msg.Read(ref oldValue);
					msg.Read(ref newValue);
					return true;
				}

				public HeroExpChange DeepClone()
				{
					HeroExpChange other = new HeroExpChange();
					other.charID = charID.DeepClone();
					other.heroID = heroID.DeepClone();
					other.oldValue = oldValue.DeepClone();
					other.newValue = newValue.DeepClone();
					return other;
				}

			}

			/// <summary>
			/// Carries only a character id and a mail id, with no before and after pair.
			/// </summary>
			public class CharMailChange : ProtocolBase
			{
				public CharacterID charID = new CharacterID();
				public DWORD mailID = new DWORD();

				public CharMailChange()
				{}

				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(charID);
					msg.Write(mailID);
				}

				public override bool ReadFromMsg(NetMsg msg)
				{
					if(!base.ReadFromMsg(msg)) return false;
					msg.Read(ref charID);
					msg.Read(ref mailID);
					return true;
				}

				public CharMailChange DeepClone()
				{
					CharMailChange other = new CharMailChange();
					other.charID = charID.DeepClone();
					other.mailID = mailID.DeepClone();
					return other;
				}

			}

			/// <summary>
			/// For a given entry, only the reference that matches LogData.type should be set.
			/// ReadFromMsg assigns one of them for types 0 to 5 and none for any other value.
			/// </summary>
			public ItemChange itemChange;
			public MoneyChange moneyChange;
			public ShieldChange shieldChange;
			public BuildingLvChange buildingLvChange;
			public HeroExpChange charExpChange;
			public CharMailChange charMailChange;

		}

		/// <summary>
		/// Tag for body, as decoded by ReadFromMsg: 0 item, 1 money, 2 shield, 3 building level, 4
		/// hero experience, 5 mail.
		/// </summary>
		public BYTE type = new BYTE();
		public BODY body = new BODY();

		public LogData()
		{
		}

		/// <summary>
		/// The type byte is not checked against the body, and every non-null reference is written
		/// in the order below. Set only the reference that matches type, or a reader that takes one
		/// record after the tag falls out of step. With none set, only the tag is written.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)	
		{
			msg.Write(type);
			if(body.itemChange != null)
			{
				msg.Write(body.itemChange);
			}
			if(body.moneyChange != null)
			{
				msg.Write(body.moneyChange);
			}
			if(body.shieldChange != null)
			{
				msg.Write(body.shieldChange);
			}
			if(body.buildingLvChange != null)
			{
				msg.Write(body.buildingLvChange);
			}
			if(body.charExpChange != null)
			{
				msg.Write(body.charExpChange);
			}
			if(body.charMailChange != null)
			{
				msg.Write(body.charMailChange);
			}
			return ;
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref type);
			// Each branch puts a fresh record in the reference before reading. For example, type 2
			// creates a ShieldChange and reads charID, oldValue and newValue into it, while a tag
			// of 6 or more reads nothing further and still returns true.
			if(type.GetValue() == 0)
			{
				body.itemChange = new BODY.ItemChange();
				msg.Read(ref body.itemChange);
			}
			if(type.GetValue() == 1)
			{
				body.moneyChange = new BODY.MoneyChange();
				msg.Read(ref body.moneyChange);
			}
			if(type.GetValue() == 2)
			{
				body.shieldChange = new BODY.ShieldChange();
				msg.Read(ref body.shieldChange);
			}
			if(type.GetValue() == 3)
			{
				body.buildingLvChange = new BODY.BuildingLvChange();
				msg.Read(ref body.buildingLvChange);
			}
			if(type.GetValue() == 4)
			{
				body.charExpChange = new BODY.HeroExpChange();
				msg.Read(ref body.charExpChange);
			}
			if(type.GetValue() == 5)
			{
				body.charMailChange = new BODY.CharMailChange();
				msg.Read(ref body.charMailChange);
			}
			return true;
		}

		/// <summary>
		/// The clone's BODY starts with every reference null, so only the kinds set here are
		/// copied, and the clone keeps the same pairing of tag and body as the source.
		/// </summary>
		public LogData DeepClone()
		{
			LogData other = new LogData();
			other.type = type.DeepClone();

			if(body.itemChange != null)
			{
				other.body.itemChange = body.itemChange.DeepClone();
			}

			if(body.moneyChange != null)
			{
				other.body.moneyChange = body.moneyChange.DeepClone();
			}

			if(body.shieldChange != null)
			{
				other.body.shieldChange = body.shieldChange.DeepClone();
			}

			if(body.buildingLvChange != null)
			{
				other.body.buildingLvChange = body.buildingLvChange.DeepClone();
			}

			if(body.charExpChange != null)
			{
				other.body.charExpChange = body.charExpChange.DeepClone();
			}

			if(body.charMailChange != null)
			{
				other.body.charMailChange = body.charMailChange.DeepClone();
			}
			return other;
		}
	}
}
