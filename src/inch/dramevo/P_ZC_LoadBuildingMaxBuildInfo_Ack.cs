/*
 * Encodes message 329. It holds an error code, followed only when the code is ERR_OK by a one-byte
 * count and that many BuildingMaxBuildInfo entries. ReadFromMsg rebuilds the list in the same
 * layout and passes the object to CommandFactory. DeepClone copies the code and clones each entry.
 */
using System.Collections.Generic;
using System;
using inch.dramevo;


namespace inch.dramevo
{
public class P_ZC_LoadBuildingMaxBuildInfo_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 329;

	public ErrorType code = new ErrorType();
	public List<BuildingMaxBuildInfo> vecBuildingMaxBuildInfo = new List<BuildingMaxBuildInfo>();
	public P_ZC_LoadBuildingMaxBuildInfo_Ack() : base(329, false)
	{
	}

	//-------------------------------------------
	public override void WriteToMsg( NetMsg msg )
	{
		msg.Write(code);
		if (code.GetValue() == (int)ERROR_FLAG.ERR_OK)
		{
			// The count is cast to byte, so writer and reader agree only up to 255 entries. With
			// 300 entries the prefix says 44, yet all 300 are written.
			msg.Write((byte)vecBuildingMaxBuildInfo.Count);
			for (var i = 0; i < vecBuildingMaxBuildInfo.Count; i++)
			{
				msg.Write(vecBuildingMaxBuildInfo[i]);
			}

		}
	}


	//-------------------------------------------
	public override bool ReadFromMsg( NetMsg msg )
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read(ref code);
		if (code.GetValue() == (int)ERROR_FLAG.ERR_OK)
		{
			// Clearing first makes a reused object hold only this message's entries. On a non-OK
			// code the list is left as it was.
			vecBuildingMaxBuildInfo.Clear();
			var size_vecBuildingMaxBuildInfo = (byte)0;
			msg.Read(ref size_vecBuildingMaxBuildInfo);
			for (var i = 0; i < size_vecBuildingMaxBuildInfo; i++)
			{
				BuildingMaxBuildInfo tmp_vecBuildingMaxBuildInfo = new BuildingMaxBuildInfo();
				msg.Read(ref tmp_vecBuildingMaxBuildInfo);
				vecBuildingMaxBuildInfo.Add(tmp_vecBuildingMaxBuildInfo);
			}

		}
		CommandFactory.getInstance().UpdateProcessCmd(this);

		return true;
	}

	public P_ZC_LoadBuildingMaxBuildInfo_Ack DeepClone()
	{
		var newObj = new P_ZC_LoadBuildingMaxBuildInfo_Ack();
		newObj.code = this.code.DeepClone();
		int vecBuildingMaxBuildInfo_count = this.vecBuildingMaxBuildInfo.Count;
		newObj.vecBuildingMaxBuildInfo.Clear();
		for (var i = 0; i < vecBuildingMaxBuildInfo_count; i++)
		{
			newObj.vecBuildingMaxBuildInfo.Add(this.vecBuildingMaxBuildInfo[i].DeepClone());
		}
		return newObj;
	}
}

}
