/*
 * Packet with PROTO_ID 361 made of a DWORD signalID followed by a byte-counted list of
 * ProtoTinyBinary entries. Nothing depends on a code, so both parts are always present. DeepClone
 * copies each entry with its own DeepClone.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,7,P_ZC_CustomSignal_Ntf,Zone,A,361
	//DWORD,signalID,,,1
	//vector<ProtoTinyBinary>,signalData,MAX_BINARY_COUNT,1,2
	///////////////////////////////////////////////////////
	public class P_ZC_CustomSignal_Ntf : ProtocolBase
	{
		public const	ushort	PROTO_ID = 361;
		public	DWORD		signalID = new DWORD();
		public List<ProtoTinyBinary>		signalData = new List<ProtoTinyBinary>();

		public P_ZC_CustomSignal_Ntf():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
			msg.Write(signalID);
			// A single byte carries the entry count, which limits the list to 255 items. An empty
			// list still sends a count of 0.
			msg.Write((byte)signalData.Count);
			for(int i=0; i<signalData.Count; ++i)
			{
				msg.Write(signalData[i]);
			}
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			if( !base.ReadFromMsg( msg ) ) return false;
			
			msg.Read(ref signalID);

			// Clearing first means a reused instance ends up with exactly the decoded entries
			// rather than appending them to old ones.
			signalData.Clear();
			byte count = 0;
			msg.Read(ref count);
			for(int i=0; i<count; ++i)
			{
				ProtoTinyBinary v = new ProtoTinyBinary();
				msg.Read(ref v);
				signalData.Add(v);
			}
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_ZC_CustomSignal_Ntf DeepClone()
		{
			P_ZC_CustomSignal_Ntf ret_value = new P_ZC_CustomSignal_Ntf();

			ret_value.signalID		= signalID.DeepClone();
			int iCountsignalData = signalData.Count;
			ret_value.signalData.Clear();
			for(int i=0; i<iCountsignalData; ++i)
			{
				ret_value.signalData.Add(signalData[i].DeepClone());
			}

			return ret_value;
		}
	}
}
