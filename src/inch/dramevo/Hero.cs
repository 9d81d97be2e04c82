/*
 * Serialises a full hero record: fixed scalar fields, an optional battleAttribute guarded by a
 * flag, four lists each prefixed by a one-byte count, and a trailing activeSkillLevel. WriteToMsg
 * and ReadFromMsg walk the fields in the same order, so any new field must go into both at the
 * same position. DeepClone builds a fresh Hero and deep-copies every field and list element.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
	public class Hero : ProtocolBase
	{
		public DWORD heroInstanceId = new DWORD();
		public UnitIndex unitIndex = new UnitIndex();
		public UnitLevel unitLevel = new UnitLevel();
		public DWORD experience = new DWORD();
		public BYTE enhancePt = new BYTE();
		public BYTE enhanceTime = new BYTE();
		public BYTE giftPt = new BYTE();
		public BYTE heroState = new BYTE();
		public BYTE starLevel = new BYTE();
		/// <summary>
		/// Nonzero means battleAttribute follows on the wire; zero means it is skipped in both
		/// directions.
		/// </summary>
		public BYTE hasBattleAttribute = new BYTE();
		/// <summary>
		/// On a fresh Hero this is a new default instance, and a read with the flag at zero leaves
		/// it as it was.
		/// </summary>
		public BattleAttribute battleAttribute = new BattleAttribute();
		/// <summary>
		/// Each of these four lists is sent as a one-byte count followed by its elements, so each
		/// must stay at or below 255 entries.
		/// </summary>
		public List<GiftAttr> giftVec = new List<GiftAttr>();
		public List<LeadershipAttr> leadershipSkillVec = new List<LeadershipAttr>();
		public List<HeroSkillAttr> skillVec = new List<HeroSkillAttr>();
		public List<PassiveSkillData> exEquipPassiveSkills = new List<PassiveSkillData>();
		public BYTE activeSkillLevel = new BYTE();

		
			public override void WriteToMsg( NetMsg msg )
		{
			msg.Write( this.heroInstanceId );
			msg.Write( this.unitIndex );
			msg.Write( this.unitLevel );
			msg.Write( this.experience );
			msg.Write( this.enhancePt );
			msg.Write( this.enhanceTime );
			msg.Write( this.giftPt );
			msg.Write( this.heroState );
			msg.Write( this.starLevel );
			msg.Write( this.hasBattleAttribute );
			// The flag is written first and checked here, so the reader can tell from the same
			// value whether the attribute follows.
			if ( this.hasBattleAttribute.GetValue() != 0 ) {msg.Write( this.battleAttribute ); }
			// Because the count is cast to byte, more than 255 gifts would not round-trip; the
			// same holds for the three lists below.
			msg.Write( (byte)this.giftVec.Count ); 
			for ( int giftVecIndex = 0; giftVecIndex < this.giftVec.Count; ++ giftVecIndex )
			{
				msg.Write( this.giftVec[giftVecIndex] );
			} 
			msg.Write( (byte)this.leadershipSkillVec.Count ); 
			for ( int leadershipSkillVecIndex = 0; leadershipSkillVecIndex < this.leadershipSkillVec.Count; ++ leadershipSkillVecIndex )
			{
				msg.Write( this.leadershipSkillVec[leadershipSkillVecIndex] );
			} 
			msg.Write( (byte)this.skillVec.Count ); 
			for ( int skillVecIndex = 0; skillVecIndex < this.skillVec.Count; ++ skillVecIndex )
			{
				msg.Write( this.skillVec[skillVecIndex] );
			} 
			msg.Write( (byte)this.exEquipPassiveSkills.Count ); 
			for ( int exEquipPassiveSkillsIndex = 0; exEquipPassiveSkillsIndex < this.exEquipPassiveSkills.Count; ++ exEquipPassiveSkillsIndex )
			{
				msg.Write( this.exEquipPassiveSkills[exEquipPassiveSkillsIndex] );
			} 
			// This comes after all four lists, so the reader reaches it only after consuming every
			// list entry.
			msg.Write( this.activeSkillLevel );
		}

		/// <summary>
		/// Mirrors WriteToMsg field for field; reading out of step with it would misread every
		/// later field.
		/// </summary>
		public override bool ReadFromMsg( NetMsg msg )
		{
			msg.Read(ref this.heroInstanceId);
			msg.Read(ref this.unitIndex);
			msg.Read(ref this.unitLevel);
			msg.Read(ref this.experience);
			msg.Read(ref this.enhancePt);
			msg.Read(ref this.enhanceTime);
			msg.Read(ref this.giftPt);
			msg.Read(ref this.heroState);
			msg.Read(ref this.starLevel);
			msg.Read(ref this.hasBattleAttribute);
			// Reads the attribute only when the flag just read is nonzero, matching the writer.
			if ( this.hasBattleAttribute.GetValue() != 0 ) { msg.Read(ref this.battleAttribute);  }
			// Each list is cleared before refilling, so a reused Hero does not keep entries from
			// an earlier read; a count of zero leaves the list empty.
			this.giftVec.Clear ();
			byte giftVecCount = 0;
			msg.Read(ref giftVecCount); 
			for ( int giftVecIndex = 0; giftVecIndex < (int)giftVecCount; ++ giftVecIndex )
			{
				// A fresh element is created per entry, so list items never share an instance.
				GiftAttr tmp = new GiftAttr();
				msg.Read(ref tmp); 
				this.giftVec.Add( tmp );
			} 
			this.leadershipSkillVec.Clear ();
			byte leadershipSkillVecCount = 0;
			msg.Read(ref leadershipSkillVecCount); 
			for ( int leadershipSkillVecIndex = 0; leadershipSkillVecIndex < (int)leadershipSkillVecCount; ++ leadershipSkillVecIndex )
			{
				LeadershipAttr tmp = new LeadershipAttr();
				msg.Read(ref tmp); 
				this.leadershipSkillVec.Add( tmp );
			} 
			this.skillVec.Clear ();
			byte skillVecCount = 0;
			msg.Read(ref skillVecCount); 
			for ( int skillVecIndex = 0; skillVecIndex < (int)skillVecCount; ++ skillVecIndex )
			{
				HeroSkillAttr tmp = new HeroSkillAttr();
				msg.Read(ref tmp); 
				this.skillVec.Add( tmp );
			} 
			this.exEquipPassiveSkills.Clear ();
			byte exEquipPassiveSkillsCount = 0;
			msg.Read(ref exEquipPassiveSkillsCount); 
			for ( int exEquipPassiveSkillsIndex = 0; exEquipPassiveSkillsIndex < (int)exEquipPassiveSkillsCount; ++ exEquipPassiveSkillsIndex )
			{
				PassiveSkillData tmp = new PassiveSkillData();
				msg.Read(ref tmp); 
				this.exEquipPassiveSkills.Add( tmp );
			}
			msg.Read(ref this.activeSkillLevel);

			// Always returns true.
			return true;
		}
		
		public Hero DeepClone()
		{
			Hero copy = new Hero();
			copy.heroInstanceId = this.heroInstanceId.DeepClone();
			copy.unitIndex = this.unitIndex.DeepClone();
			copy.unitLevel = this.unitLevel.DeepClone();
			copy.experience = this.experience.DeepClone();
			copy.enhancePt = this.enhancePt.DeepClone();
			copy.enhanceTime = this.enhanceTime.DeepClone();
			copy.giftPt = this.giftPt.DeepClone();
			copy.heroState = this.heroState.DeepClone();
			copy.starLevel = this.starLevel.DeepClone();
			copy.hasBattleAttribute = this.hasBattleAttribute.DeepClone();
			// Copies battleAttribute whatever the flag holds, so the copy keeps it even when it
			// would not be sent.
			copy.battleAttribute = this.battleAttribute.DeepClone();
			int giftVecCount = this.giftVec.Count;
			// Clearing acts on the copy's new, empty list, so the loop fills it with one clone per
			// source element.
			copy.giftVec.Clear ();
			for ( int giftVecIndex = 0; giftVecIndex < giftVecCount; ++giftVecIndex )
			{
				copy.giftVec.Add ( this.giftVec[giftVecIndex].DeepClone() );
			}
			int leadershipSkillVecCount = this.leadershipSkillVec.Count;
			copy.leadershipSkillVec.Clear ();
			for ( int leadershipSkillVecIndex = 0; leadershipSkillVecIndex < leadershipSkillVecCount; ++leadershipSkillVecIndex )
			{
				copy.leadershipSkillVec.Add ( this.leadershipSkillVec[leadershipSkillVecIndex].DeepClone() );
			}
			int skillVecCount = this.skillVec.Count;
			copy.skillVec.Clear ();
			for ( int skillVecIndex = 0; skillVecIndex < skillVecCount; ++skillVecIndex )
			{
				copy.skillVec.Add ( this.skillVec[skillVecIndex].DeepClone() );
			}
			int exEquipPassiveSkillsCount = this.exEquipPassiveSkills.Count;
			copy.exEquipPassiveSkills.Clear ();
			for ( int exEquipPassiveSkillsIndex = 0; exEquipPassiveSkillsIndex < exEquipPassiveSkillsCount; ++exEquipPassiveSkillsIndex )
			{
				copy.exEquipPassiveSkills.Add ( this.exEquipPassiveSkills[exEquipPassiveSkillsIndex].DeepClone() );
			}
			copy.activeSkillLevel = this.activeSkillLevel.DeepClone();
			return copy;
		}
	}
}
