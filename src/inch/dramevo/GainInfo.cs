/*
 * Wraps a list of GainContentInfo entries sent as a one-byte count followed by each entry in list
 * order. Reading clears the list before refilling it, and DeepClone copies the list entry by
 * entry.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
	public class GainInfo : ProtocolBase
	{
		public List<GainContentInfo> gainDetails = new List<GainContentInfo>();

		
			public override void WriteToMsg( NetMsg msg )
		{
			// The count is cast to a byte, so the list must hold at most 255 entries for the count
			// to match the entries written after it.
			msg.Write( (byte)this.gainDetails.Count ); 
			for ( int gainDetailsIndex = 0; gainDetailsIndex < this.gainDetails.Count; ++ gainDetailsIndex )
			{
				msg.Write( this.gainDetails[gainDetailsIndex] );
			} 
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			this.gainDetails.Clear ();
			byte gainDetailsCount = 0;
			msg.Read(ref gainDetailsCount); 
			for ( int gainDetailsIndex = 0; gainDetailsIndex < (int)gainDetailsCount; ++ gainDetailsIndex )
			{
				GainContentInfo tmp = new GainContentInfo();
				msg.Read(ref tmp); 
				this.gainDetails.Add( tmp );
			} 

			return true;
		}
		
		public GainInfo DeepClone()
		{
			GainInfo copy = new GainInfo();
			int gainDetailsCount = this.gainDetails.Count;
			copy.gainDetails.Clear ();
			for ( int gainDetailsIndex = 0; gainDetailsIndex < gainDetailsCount; ++gainDetailsIndex )
			{
				copy.gainDetails.Add ( this.gainDetails[gainDetailsIndex].DeepClone() );
			}
			return copy;
		}

	}
}
