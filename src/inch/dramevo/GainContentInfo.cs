/*
 * Encodes one gain as a tagged union: a gainType tag followed by the single body that tag selects.
 * Writing emits the tag and then every body member that is not null. Reading takes the tag, then
 * builds and reads only the one member it maps to, so the two sides agree only when exactly the
 * matching member is set. Each body kind is its own ProtocolBase subclass with the same write,
 * read and DeepClone trio, and the outer DeepClone copies the tag plus whichever members exist.
 */
namespace inch.dramevo
{
	public class GainContentInfo : ProtocolBase
	{
		/// <summary>
		/// Tag choosing the body, as ReadFromMsg decodes it: 0 diamond, 1 crystal, 2 gold, 3 item,
		/// 4 hero, 5 exp, 6 shieldTime, 7 pvpStamina, 8 reward, 9 pveStamina, 10 wine, 11
		/// arenaCount.
		/// </summary>
		public BYTE gainType = new BYTE();
		/// <summary>
		/// Created with the object; its members start null, and ReadFromMsg fills only the one its
		/// tag names.
		/// </summary>
		public GainContentInfo.BODY body = new GainContentInfo.BODY();

		
			/// <summary>
			/// Writes the tag, then each non-null member in declaration order. Nothing here ties
			/// the tag to the members, so the caller sets gainType to match and leaves only that
			/// member non-null; a second non-null member would add bytes the reader does not
			/// consume.
			/// </summary>
			public override void WriteToMsg( NetMsg msg )
		{
			msg.Write( this.gainType );
			if ( body.diamond != null ) { msg.Write(this.body.diamond); }
			if ( body.crystal != null ) { msg.Write(this.body.crystal); }
			if ( body.gold != null ) { msg.Write(this.body.gold); }
			if ( body.item != null ) { msg.Write(this.body.item); }
			if ( body.hero != null ) { msg.Write(this.body.hero); }
			if ( body.exp != null ) { msg.Write(this.body.exp); }
			if ( body.shieldTime != null ) { msg.Write(this.body.shieldTime); }
			if ( body.pveStamina != null ) { msg.Write(this.body.pveStamina); }
			if ( body.pvpStamina != null ) { msg.Write(this.body.pvpStamina); }
			if ( body.reward != null ) { msg.Write(this.body.reward); }
			if ( body.wine != null ) { msg.Write(this.body.wine); }
			if ( body.arenaCount != null ) { msg.Write(this.body.arenaCount); }
		}

		/// <summary>
		/// Reads the tag and then only the body it selects. A tag outside 0 to 11 reads no body,
		/// still returns true and leaves every member as it was.
		/// </summary>
		public override bool ReadFromMsg( NetMsg msg )
		{
			msg.Read(ref this.gainType);
			// Each branch allocates the member before reading into it, since members are null
			// until a read or an assignment sets them.
			if(this.gainType.GetValue() == 0) { this.body.diamond = new GainContentInfo.BODY.Diamond(); msg.Read(ref this.body.diamond); }
			if(this.gainType.GetValue() == 1) { this.body.crystal = new GainContentInfo.BODY.Crystal(); msg.Read(ref this.body.crystal); }
			if(this.gainType.GetValue() == 2) { this.body.gold = new GainContentInfo.BODY.Gold(); msg.Read(ref this.body.gold); }
			if(this.gainType.GetValue() == 3) { this.body.item = new GainContentInfo.BODY.Item(); msg.Read(ref this.body.item); }
			if(this.gainType.GetValue() == 4) { this.body.hero = new GainContentInfo.BODY.Hero(); msg.Read(ref this.body.hero); }
			if(this.gainType.GetValue() == 5) { this.body.exp = new GainContentInfo.BODY.Exp(); msg.Read(ref this.body.exp); }
			if(this.gainType.GetValue() == 6) { this.body.shieldTime = new GainContentInfo.BODY.ShieldTime(); msg.Read(ref this.body.shieldTime); }
			// Tag 9 maps to pveStamina and tag 7 to pvpStamina, so the branch order here does not
			// follow the numeric order; keep the numbers, not the line order, when adding a kind.
			if(this.gainType.GetValue() == 9) { this.body.pveStamina = new GainContentInfo.BODY.PveStamina(); msg.Read(ref this.body.pveStamina); }
			if(this.gainType.GetValue() == 7) { this.body.pvpStamina = new GainContentInfo.BODY.PvPStamina(); msg.Read(ref this.body.pvpStamina); }
			if(this.gainType.GetValue() == 8) { this.body.reward = new GainContentInfo.BODY.Reward(); msg.Read(ref this.body.reward); }
			if(this.gainType.GetValue() == 10) { this.body.wine = new GainContentInfo.BODY.Wine(); msg.Read(ref this.body.wine); }
			// A new kind needs a branch here with an unused tag, a null check in WriteToMsg and a
			// copy line in DeepClone.
			if(this.gainType.GetValue() == 11) { this.body.arenaCount = new GainContentInfo.BODY.ArenaCount(); msg.Read(ref this.body.arenaCount); }

			// Reports success whatever the tag held.
			return true;
		}
		
		/// <summary>
		/// Copies the tag and deep-copies each non-null member. Members that are null here stay
		/// null in the copy, which starts with its own fresh BODY.
		/// </summary>
		public GainContentInfo DeepClone()
		{
			GainContentInfo copy = new GainContentInfo();
			copy.gainType = this.gainType.DeepClone();
			if ( this.body.diamond != null){  copy.body.diamond = this.body.diamond.DeepClone(); }
			if ( this.body.crystal != null){  copy.body.crystal = this.body.crystal.DeepClone(); }
			if ( this.body.gold != null){  copy.body.gold = this.body.gold.DeepClone(); }
			if ( this.body.item != null){  copy.body.item = this.body.item.DeepClone(); }
			if ( this.body.hero != null){  copy.body.hero = this.body.hero.DeepClone(); }
			if ( this.body.exp != null){  copy.body.exp = this.body.exp.DeepClone(); }
			if ( this.body.shieldTime != null){  copy.body.shieldTime = this.body.shieldTime.DeepClone(); }
			if ( this.body.pveStamina != null){  copy.body.pveStamina = this.body.pveStamina.DeepClone(); }
			if ( this.body.pvpStamina != null){  copy.body.pvpStamina = this.body.pvpStamina.DeepClone(); }
			if ( this.body.reward != null){  copy.body.reward = this.body.reward.DeepClone(); }
			if ( this.body.wine != null){  copy.body.wine = this.body.wine.DeepClone(); }
			if ( this.body.arenaCount != null){  copy.body.arenaCount = this.body.arenaCount.DeepClone(); }
			return copy;
		}

		/// <summary>
		/// Holds one nullable slot per gain kind. BODY is not a ProtocolBase itself, so the outer
		/// class decides which slot goes on the wire.
		/// </summary>
		public class BODY
		{
			public GainContentInfo.BODY.Diamond diamond;
			public GainContentInfo.BODY.Crystal crystal;
			public GainContentInfo.BODY.Gold gold;
			public GainContentInfo.BODY.Item item;
			public GainContentInfo.BODY.Hero hero;
			public GainContentInfo.BODY.Exp exp;
			public GainContentInfo.BODY.ShieldTime shieldTime;
			public GainContentInfo.BODY.PveStamina pveStamina;
			public GainContentInfo.BODY.PvPStamina pvpStamina;
			public GainContentInfo.BODY.Reward reward;
			public GainContentInfo.BODY.Wine wine;
			public GainContentInfo.BODY.ArenaCount arenaCount;
			/// <summary>
			/// Diamond, Crystal, Gold, Exp, ShieldTime, Wine and ArenaCount each carry a single
			/// DWORD count; these kinds differ only in the tag that selects them.
			/// </summary>
			public class Diamond : ProtocolBase
			{
				public DWORD count = new DWORD();

				
					public override void WriteToMsg( NetMsg msg )
				{
					msg.Write( this.count );
				}

				/// <summary>
				/// Runs the base read first and, if it fails, returns false without reading the
				/// count. Every body kind follows this pattern, unlike the outer class, which reads
				/// its fields directly.
				/// </summary>
				public override bool ReadFromMsg( NetMsg msg )
				{
					if ( base.ReadFromMsg(msg) == false )
						return false;
					msg.Read(ref this.count);

					return true;
				}
				
				public GainContentInfo.BODY.Diamond DeepClone()
				{
					GainContentInfo.BODY.Diamond copy = new GainContentInfo.BODY.Diamond();
					copy.count = this.count.DeepClone();
				return copy;
				}
			}

			public class Crystal : ProtocolBase
			{
				public DWORD count = new DWORD();

				
					public override void WriteToMsg( NetMsg msg )
				{
					msg.Write( this.count );
				}

				public override bool ReadFromMsg( NetMsg msg )
				{
					if ( base.ReadFromMsg(msg) == false )
						return false;
					msg.Read(ref this.count);

					return true;
				}
				
				public GainContentInfo.BODY.Crystal DeepClone()
				{
					GainContentInfo.BODY.Crystal copy = new GainContentInfo.BODY.Crystal();
					copy.count = this.count.DeepClone();
				return copy;
				}
			}

			public class Gold : ProtocolBase
			{
				public DWORD count = new DWORD();

				
					public override void WriteToMsg( NetMsg msg )
				{
					msg.Write( this.count );
				}

				public override bool ReadFromMsg( NetMsg msg )
				{
					if ( base.ReadFromMsg(msg) == false )
						return false;
					msg.Read(ref this.count);

					return true;
				}
				
				public GainContentInfo.BODY.Gold DeepClone()
				{
					GainContentInfo.BODY.Gold copy = new GainContentInfo.BODY.Gold();
					copy.count = this.count.DeepClone();
				return copy;
				}
			}

			/// <summary>
			/// Item pairs an itemType with a count; itemType is read before count, matching the
			/// write order.
			/// </summary>
			public class Item : ProtocolBase
			{
				public DWORD itemType = new DWORD();
				public WORD count = new WORD();

				
					public override void WriteToMsg( NetMsg msg )
				{
					msg.Write( this.itemType );
					msg.Write( this.count );
				}

				public override bool ReadFromMsg( NetMsg msg )
				{
					if ( base.ReadFromMsg(msg) == false )
						return false;
					msg.Read(ref this.itemType);
					msg.Read(ref this.count);

					return true;
				}
				
				public GainContentInfo.BODY.Item DeepClone()
				{
					GainContentInfo.BODY.Item copy = new GainContentInfo.BODY.Item();
					copy.itemType = this.itemType.DeepClone();
					copy.count = this.count.DeepClone();
				return copy;
				}
			}

			/// <summary>
			/// This is the nested gain body with heroType and starLevel, separate from the
			/// top-level Hero class that describes a full hero record.
			/// </summary>
			public class Hero : ProtocolBase
			{
				public WORD heroType = new WORD();
				public BYTE starLevel = new BYTE();

				
					public override void WriteToMsg( NetMsg msg )
				{
					msg.Write( this.heroType );
					msg.Write( this.starLevel );
				}

				public override bool ReadFromMsg( NetMsg msg )
				{
					if ( base.ReadFromMsg(msg) == false )
						return false;
					msg.Read(ref this.heroType);
					msg.Read(ref this.starLevel);

					return true;
				}
				
				public GainContentInfo.BODY.Hero DeepClone()
				{
					GainContentInfo.BODY.Hero copy = new GainContentInfo.BODY.Hero();
					copy.heroType = this.heroType.DeepClone();
					copy.starLevel = this.starLevel.DeepClone();
				return copy;
				}
			}

			public class Exp : ProtocolBase
			{
				public DWORD count = new DWORD();

				
					public override void WriteToMsg( NetMsg msg )
				{
					msg.Write( this.count );
				}

				public override bool ReadFromMsg( NetMsg msg )
				{
					if ( base.ReadFromMsg(msg) == false )
						return false;
					msg.Read(ref this.count);

					return true;
				}
				
				public GainContentInfo.BODY.Exp DeepClone()
				{
					GainContentInfo.BODY.Exp copy = new GainContentInfo.BODY.Exp();
					copy.count = this.count.DeepClone();
				return copy;
				}
			}

			/// <summary>
			/// Same single-count layout as Diamond; only tag 6 selects it.
			/// </summary>
			public class ShieldTime : ProtocolBase
			{
				
				public DWORD count = new DWORD();

				
					public override void WriteToMsg( NetMsg msg )
				{
					msg.Write( this.count );
				}

				public override bool ReadFromMsg( NetMsg msg )
				{
					if ( base.ReadFromMsg(msg) == false )
						return false;
					msg.Read(ref this.count);

					return true;
				}
				
				public GainContentInfo.BODY.ShieldTime DeepClone()
				{
					GainContentInfo.BODY.ShieldTime copy = new GainContentInfo.BODY.ShieldTime();
					copy.count = this.count.DeepClone();
				return copy;
				}
			}

			/// <summary>
			/// PveStamina, selected by tag 9, and PvPStamina, selected by tag 7, both carry a WORD
			/// count rather than the DWORD the other count kinds use.
			/// </summary>
			public class PveStamina : ProtocolBase
			{
				public WORD count = new WORD();

				
					public override void WriteToMsg( NetMsg msg )
				{
					msg.Write( this.count );
				}

				public override bool ReadFromMsg( NetMsg msg )
				{
					if ( base.ReadFromMsg(msg) == false )
						return false;
					msg.Read(ref this.count);

					return true;
				}
				
				public GainContentInfo.BODY.PveStamina DeepClone()
				{
					GainContentInfo.BODY.PveStamina copy = new GainContentInfo.BODY.PveStamina();
					copy.count = this.count.DeepClone();
				return copy;
				}
			}

			public class PvPStamina : ProtocolBase
			{
				public WORD count = new WORD();

				
					public override void WriteToMsg( NetMsg msg )
				{
					msg.Write( this.count );
				}

				public override bool ReadFromMsg( NetMsg msg )
				{
					if ( base.ReadFromMsg(msg) == false )
						return false;
					msg.Read(ref this.count);

					return true;
				}
				
				public GainContentInfo.BODY.PvPStamina DeepClone()
				{
					GainContentInfo.BODY.PvPStamina copy = new GainContentInfo.BODY.PvPStamina();
					copy.count = this.count.DeepClone();
				return copy;
				}
			}

			/// <summary>
			/// Reward carries a rewardID in place of a count and is selected by tag 8.
			/// </summary>
			public class Reward : ProtocolBase
			{
				public DWORD rewardID = new DWORD();

				
					public override void WriteToMsg( NetMsg msg )
				{
					msg.Write( this.rewardID );
				}

				public override bool ReadFromMsg( NetMsg msg )
				{
					if ( base.ReadFromMsg(msg) == false )
						return false;
					msg.Read(ref this.rewardID);

					return true;
				}
				
				public GainContentInfo.BODY.Reward DeepClone()
				{
					GainContentInfo.BODY.Reward copy = new GainContentInfo.BODY.Reward();
					copy.rewardID = this.rewardID.DeepClone();
				return copy;
				}
			}

			/// <summary>
			/// Wine, tag 10, uses the single-count layout.
			/// </summary>
			public class Wine : ProtocolBase
			{
				public DWORD count = new DWORD();

				
					public override void WriteToMsg( NetMsg msg )
				{
					msg.Write( this.count );
				}

				public override bool ReadFromMsg( NetMsg msg )
				{
					if ( base.ReadFromMsg(msg) == false )
						return false;
					msg.Read(ref this.count);

					return true;
				}
				
				public GainContentInfo.BODY.Wine DeepClone()
				{
					GainContentInfo.BODY.Wine copy = new GainContentInfo.BODY.Wine();
					copy.count = this.count.DeepClone();
				return copy;
				}
			}

			/// <summary>
			/// ArenaCount, tag 11, is the highest tag ReadFromMsg recognises.
			/// </summary>
			public class ArenaCount : ProtocolBase
			{
				public DWORD count = new DWORD();

				
					public override void WriteToMsg( NetMsg msg )
				{
					msg.Write( this.count );
				}

				/// <summary>
				/// As with the other kinds, a false base read leaves count untouched.
				/// </summary>
				public override bool ReadFromMsg( NetMsg msg )
				{
					if ( base.ReadFromMsg(msg) == false )
						return false;
					msg.Read(ref this.count);

					return true;
				}
				
				public GainContentInfo.BODY.ArenaCount DeepClone()
				{
					GainContentInfo.BODY.ArenaCount copy = new GainContentInfo.BODY.ArenaCount();
					copy.count = this.count.DeepClone();
				return copy;
				}
			}

		}
	}
}
