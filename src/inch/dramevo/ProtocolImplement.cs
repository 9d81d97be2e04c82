/*
 * Defines network message classes, each pairing a PROTO_ID with a fixed set of fields. WriteToMsg
 * puts the fields into a NetMsg in declared order. ReadFromMsg first runs base.ReadFromMsg, reads
 * the same fields back in the same order, and then passes the filled object to
 * CommandFactory.getInstance().UpdateProcessCmd. List fields travel as a one-byte count followed
 * by the elements. DeepClone builds a fresh instance through the constructor and replaces every
 * field with that field's own DeepClone, cloning list elements one at a time.
 */
using System;
 using System.Collections.Generic;
namespace inch.dramevo
{
	/// <summary>
	/// Carries a result code, a land id and the defending units for that land, written in that
	/// order; the read must take them in that same order.
	/// </summary>
	public class P_ZC_LoadDefendArmy_Ack:ProtocolBase
	{
		/// <summary>
		/// Every field gets a fresh object here, so WriteToMsg and DeepClone can run on a new
		/// instance without null checks; the unit list starts empty.
		/// </summary>
		public P_ZC_LoadDefendArmy_Ack() : base(P_ZC_LoadDefendArmy_Ack.PROTO_ID, false)
		{
			this.code = new ErrorType();
			this.landID = new BYTE();
			this.vecDefendUnit = new  List<UnitDefendInfo>();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.code);
			msg.Write(this.landID);
			// The count goes out as a single byte ahead of the elements, so the wire form holds 0
			// to 255 entries; with two units the message carries code, landID, the byte 2, then
			// two UnitDefendInfo values.
			msg.Write((byte)this.vecDefendUnit.Count);
			for(int i = 0 ; i < this.vecDefendUnit.Count; ++i)
			{
				msg.Write(this.vecDefendUnit[i]);
			}
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			// If the base part of the message fails to read, no field of this class is touched and
			// false goes back to the caller.
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			msg.Read(ref this.code);
			msg.Read(ref this.landID);
			// Clearing first means a reused instance ends with exactly the units in this message,
			// not old entries plus new ones.
			this.vecDefendUnit.Clear();
			byte length_vecDefendUnit = 0;
			// The byte read here bounds the loop below, so a zero byte leaves the list empty and
			// nothing more is read for it.
			msg.Read(ref length_vecDefendUnit);
			for(int i = 0 ; i < length_vecDefendUnit; ++i)
			{
				// Each element is created fresh, filled through Read by ref, and only then added
				// to the list.
				UnitDefendInfo temp = new UnitDefendInfo();
				msg.Read(ref temp);
				this.vecDefendUnit.Add(temp);
			}
						// The command factory receives this object only after every field has been
						// read; an early false return from the base read skips this call.
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_LoadDefendArmy_Ack DeepClone()
		{
			P_ZC_LoadDefendArmy_Ack p = new P_ZC_LoadDefendArmy_Ack();
						// The clone starts from the constructor's defaults, and each field is then
						// replaced by that field's own DeepClone result.
						p.code = this.code.DeepClone();
			p.landID = this.landID.DeepClone();
			int length_vecDefendUnit = this.vecDefendUnit.Count;
			// The constructor already leaves this list empty, so Clear has no effect on the new
			// object; entries are then copied one by one through their DeepClone.
			p.vecDefendUnit.Clear();
			for(int i = 0 ; i < length_vecDefendUnit; ++i)
			{
				p.vecDefendUnit.Add(this.vecDefendUnit[i].DeepClone());
			}
			return p;
		}
		/// <summary>
		/// PROTO_ID is handed to the base constructor; the values differ across every class in this
		/// file.
		/// </summary>
		public const ushort PROTO_ID = 19;
		public ErrorType code;
		public BYTE landID;
		public List<UnitDefendInfo> vecDefendUnit;
	}

	/// <summary>
	/// Request carrying a single land id, so its write, read and clone each handle just that one
	/// field.
	/// </summary>
	public class P_CZ_OpenNewLand_Req:ProtocolBase
	{
		public P_CZ_OpenNewLand_Req() : base(P_CZ_OpenNewLand_Req.PROTO_ID, false)
		{
			this.landID = new BYTE();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.landID);
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			// Only landID follows the base part, so a message with any other layout would be read
			// wrongly here.
			msg.Read(ref this.landID);
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CZ_OpenNewLand_Req DeepClone()
		{
			P_CZ_OpenNewLand_Req p = new P_CZ_OpenNewLand_Req();
						p.landID = this.landID.DeepClone();
			return p;
		}
		public const ushort PROTO_ID = 168;
		public BYTE landID;
	}

	/// <summary>
	/// Reply holding only a result code; WriteToMsg and ReadFromMsg each handle that one value.
	/// </summary>
	public class P_ZC_OpenNewLand_Ack:ProtocolBase
	{
		public P_ZC_OpenNewLand_Ack() : base(P_ZC_OpenNewLand_Ack.PROTO_ID, false)
		{
			this.code = new ErrorType();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.code);
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			msg.Read(ref this.code);
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_OpenNewLand_Ack DeepClone()
		{
			P_ZC_OpenNewLand_Ack p = new P_ZC_OpenNewLand_Ack();
						p.code = this.code.DeepClone();
			return p;
		}
		public const ushort PROTO_ID = 172;
		public ErrorType code;
	}

	/// <summary>
	/// Carries a LandInfo followed by a list of BuildingInfo entries, with no result code field in
	/// front.
	/// </summary>
	public class P_ZC_OpenNewLand_Ntf:ProtocolBase
	{
		public P_ZC_OpenNewLand_Ntf() : base(P_ZC_OpenNewLand_Ntf.PROTO_ID, false)
		{
			this.landInfo = new LandInfo();
			this.vecNewBuilding = new  List<BuildingInfo>();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.landInfo);
			// The building count is written as one byte before the buildings; an empty list sends
			// just the byte 0 after landInfo.
			msg.Write((byte)this.vecNewBuilding.Count);
			for(int i = 0 ; i < this.vecNewBuilding.Count; ++i)
			{
				msg.Write(this.vecNewBuilding[i]);
			}
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			msg.Read(ref this.landInfo);
			// Old buildings are dropped before reading, so after the call the list holds exactly
			// the count read below.
			this.vecNewBuilding.Clear();
			byte length_vecNewBuilding = 0;
			msg.Read(ref length_vecNewBuilding);
			for(int i = 0 ; i < length_vecNewBuilding; ++i)
			{
				BuildingInfo temp = new BuildingInfo();
				msg.Read(ref temp);
				this.vecNewBuilding.Add(temp);
			}
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_OpenNewLand_Ntf DeepClone()
		{
			P_ZC_OpenNewLand_Ntf p = new P_ZC_OpenNewLand_Ntf();
						// landInfo is cloned first and the building list after it, each entry
						// through its own DeepClone.
						p.landInfo = this.landInfo.DeepClone();
			int length_vecNewBuilding = this.vecNewBuilding.Count;
			p.vecNewBuilding.Clear();
			for(int i = 0 ; i < length_vecNewBuilding; ++i)
			{
				p.vecNewBuilding.Add(this.vecNewBuilding[i].DeepClone());
			}
			return p;
		}
		public const ushort PROTO_ID = 154;
		public LandInfo landInfo;
		public List<BuildingInfo> vecNewBuilding;
	}

	/// <summary>
	/// Request carrying one slot index and nothing more.
	/// </summary>
	public class P_CZ_OpenBuildingSlot_Req:ProtocolBase
	{
		public P_CZ_OpenBuildingSlot_Req() : base(P_CZ_OpenBuildingSlot_Req.PROTO_ID, false)
		{
			this.slotIndex = new BYTE();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.slotIndex);
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			msg.Read(ref this.slotIndex);
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CZ_OpenBuildingSlot_Req DeepClone()
		{
			P_CZ_OpenBuildingSlot_Req p = new P_CZ_OpenBuildingSlot_Req();
						// The clone gets its own slotIndex object from DeepClone instead of
						// sharing the original's.
						p.slotIndex = this.slotIndex.DeepClone();
			return p;
		}
		public const ushort PROTO_ID = 171;
		public BYTE slotIndex;
	}

	/// <summary>
	/// Reply holding only a result code.
	/// </summary>
	public class P_ZC_OpenBuildingSlot_Ack:ProtocolBase
	{
		public P_ZC_OpenBuildingSlot_Ack() : base(P_ZC_OpenBuildingSlot_Ack.PROTO_ID, false)
		{
			this.code = new ErrorType();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.code);
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			msg.Read(ref this.code);
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_OpenBuildingSlot_Ack DeepClone()
		{
			P_ZC_OpenBuildingSlot_Ack p = new P_ZC_OpenBuildingSlot_Ack();
						p.code = this.code.DeepClone();
			return p;
		}
		public const ushort PROTO_ID = 182;
		public ErrorType code;
	}

	/// <summary>
	/// Has no fields: WriteToMsg adds nothing, ReadFromMsg only runs the base read and the factory
	/// call, and DeepClone returns a new empty instance.
	/// </summary>
	public class P_CZ_LoadAllDefendArmy_Req:ProtocolBase
	{
		public P_CZ_LoadAllDefendArmy_Req() : base(P_CZ_LoadAllDefendArmy_Req.PROTO_ID, false)
		{
					}
		
		public override void WriteToMsg(NetMsg msg)
		{
					}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CZ_LoadAllDefendArmy_Req DeepClone()
		{
			P_CZ_LoadAllDefendArmy_Req p = new P_CZ_LoadAllDefendArmy_Req();
			return p;
		}
		public const ushort PROTO_ID = 102;
	}

	/// <summary>
	/// Reply with a result code followed by a list of LandDefendInfo entries.
	/// </summary>
	public class P_ZC_LoadAllDefendArmy_Ack:ProtocolBase
	{
		public P_ZC_LoadAllDefendArmy_Ack() : base(P_ZC_LoadAllDefendArmy_Ack.PROTO_ID, false)
		{
			this.code = new ErrorType();
			this.vecLandDefendInfo = new  List<LandDefendInfo>();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.code);
			// One count byte, then each LandDefendInfo; three lands give the byte 3 followed by
			// three entries.
			msg.Write((byte)this.vecLandDefendInfo.Count);
			for(int i = 0 ; i < this.vecLandDefendInfo.Count; ++i)
			{
				msg.Write(this.vecLandDefendInfo[i]);
			}
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			msg.Read(ref this.code);
			// The list is emptied before the count is read, so a repeated read does not pile up
			// entries.
			this.vecLandDefendInfo.Clear();
			byte length_vecLandDefendInfo = 0;
			msg.Read(ref length_vecLandDefendInfo);
			for(int i = 0 ; i < length_vecLandDefendInfo; ++i)
			{
				LandDefendInfo temp = new LandDefendInfo();
				msg.Read(ref temp);
				this.vecLandDefendInfo.Add(temp);
			}
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_LoadAllDefendArmy_Ack DeepClone()
		{
			P_ZC_LoadAllDefendArmy_Ack p = new P_ZC_LoadAllDefendArmy_Ack();
						p.code = this.code.DeepClone();
			int length_vecLandDefendInfo = this.vecLandDefendInfo.Count;
			p.vecLandDefendInfo.Clear();
			for(int i = 0 ; i < length_vecLandDefendInfo; ++i)
			{
				// Each LandDefendInfo is cloned on its own, so the two lists share no elements.
				p.vecLandDefendInfo.Add(this.vecLandDefendInfo[i].DeepClone());
			}
			return p;
		}
		public const ushort PROTO_ID = 101;
		public ErrorType code;
		public List<LandDefendInfo> vecLandDefendInfo;
	}

	/// <summary>
	/// Request with no fields; only the base part and the factory call happen on read.
	/// </summary>
	public class P_CZ_GetArmyInfo_Req:ProtocolBase
	{
		public P_CZ_GetArmyInfo_Req() : base(P_CZ_GetArmyInfo_Req.PROTO_ID, false)
		{
					}
		
		public override void WriteToMsg(NetMsg msg)
		{
					}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CZ_GetArmyInfo_Req DeepClone()
		{
			P_CZ_GetArmyInfo_Req p = new P_CZ_GetArmyInfo_Req();
			return p;
		}
		public const ushort PROTO_ID = 70;
	}

	/// <summary>
	/// Reply with a result code followed by a list of ArmyInfo entries, sent with a one-byte count.
	/// </summary>
	public class P_ZC_GetArmyInfo_Ack:ProtocolBase
	{
		public P_ZC_GetArmyInfo_Ack() : base(P_ZC_GetArmyInfo_Ack.PROTO_ID, false)
		{
			this.code = new ErrorType();
			this.vecArmyInfo = new  List<ArmyInfo>();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.code);
			msg.Write((byte)this.vecArmyInfo.Count);
			for(int i = 0 ; i < this.vecArmyInfo.Count; ++i)
			{
				msg.Write(this.vecArmyInfo[i]);
			}
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			msg.Read(ref this.code);
			this.vecArmyInfo.Clear();
			byte length_vecArmyInfo = 0;
			// The count byte read here decides how many ArmyInfo values follow; a value of 0 ends
			// the message after the count.
			msg.Read(ref length_vecArmyInfo);
			for(int i = 0 ; i < length_vecArmyInfo; ++i)
			{
				ArmyInfo temp = new ArmyInfo();
				msg.Read(ref temp);
				this.vecArmyInfo.Add(temp);
			}
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_GetArmyInfo_Ack DeepClone()
		{
			P_ZC_GetArmyInfo_Ack p = new P_ZC_GetArmyInfo_Ack();
						p.code = this.code.DeepClone();
			int length_vecArmyInfo = this.vecArmyInfo.Count;
			p.vecArmyInfo.Clear();
			for(int i = 0 ; i < length_vecArmyInfo; ++i)
			{
				p.vecArmyInfo.Add(this.vecArmyInfo[i].DeepClone());
			}
			return p;
		}
		public const ushort PROTO_ID = 65;
		public ErrorType code;
		public List<ArmyInfo> vecArmyInfo;
	}

	/// <summary>
	/// Request with no fields; its DeepClone is just a new instance.
	/// </summary>
	public class P_CZ_GetTechnologyInfo_Req:ProtocolBase
	{
		public P_CZ_GetTechnologyInfo_Req() : base(P_CZ_GetTechnologyInfo_Req.PROTO_ID, false)
		{
					}
		
		public override void WriteToMsg(NetMsg msg)
		{
					}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CZ_GetTechnologyInfo_Req DeepClone()
		{
			P_CZ_GetTechnologyInfo_Req p = new P_CZ_GetTechnologyInfo_Req();
			return p;
		}
		public const ushort PROTO_ID = 331;
	}

	/// <summary>
	/// Reply with a result code followed by a list of TechnologyInfo entries.
	/// </summary>
	public class P_ZC_GetTechnologyInfo_Ack:ProtocolBase
	{
		public P_ZC_GetTechnologyInfo_Ack() : base(P_ZC_GetTechnologyInfo_Ack.PROTO_ID, false)
		{
			this.code = new ErrorType();
			this.vecTechnologyInfo = new  List<TechnologyInfo>();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.code);
			// The count is cast to byte before writing, and the reader takes one byte back as the
			// loop bound.
			msg.Write((byte)this.vecTechnologyInfo.Count);
			for(int i = 0 ; i < this.vecTechnologyInfo.Count; ++i)
			{
				msg.Write(this.vecTechnologyInfo[i]);
			}
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			msg.Read(ref this.code);
			this.vecTechnologyInfo.Clear();
			byte length_vecTechnologyInfo = 0;
			msg.Read(ref length_vecTechnologyInfo);
			for(int i = 0 ; i < length_vecTechnologyInfo; ++i)
			{
				TechnologyInfo temp = new TechnologyInfo();
				msg.Read(ref temp);
				this.vecTechnologyInfo.Add(temp);
			}
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_GetTechnologyInfo_Ack DeepClone()
		{
			P_ZC_GetTechnologyInfo_Ack p = new P_ZC_GetTechnologyInfo_Ack();
						p.code = this.code.DeepClone();
			int length_vecTechnologyInfo = this.vecTechnologyInfo.Count;
			p.vecTechnologyInfo.Clear();
			for(int i = 0 ; i < length_vecTechnologyInfo; ++i)
			{
				p.vecTechnologyInfo.Add(this.vecTechnologyInfo[i].DeepClone());
			}
			return p;
		}
		public const ushort PROTO_ID = 332;
		public ErrorType code;
		public List<TechnologyInfo> vecTechnologyInfo;
	}

	/// <summary>
	/// Holds the same TechnologyInfo list as the reply with PROTO_ID 332 but without the leading
	/// code, so the first thing read after the base part is the count byte.
	/// </summary>
	public class P_ZC_GetTechnologyInfo_Ntf:ProtocolBase
	{
		public P_ZC_GetTechnologyInfo_Ntf() : base(P_ZC_GetTechnologyInfo_Ntf.PROTO_ID, false)
		{
			this.vecTechnologyInfo = new  List<TechnologyInfo>();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write((byte)this.vecTechnologyInfo.Count);
			for(int i = 0 ; i < this.vecTechnologyInfo.Count; ++i)
			{
				msg.Write(this.vecTechnologyInfo[i]);
			}
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			// Clearing first keeps only the entries of the current message in the list.
			this.vecTechnologyInfo.Clear();
			byte length_vecTechnologyInfo = 0;
			msg.Read(ref length_vecTechnologyInfo);
			for(int i = 0 ; i < length_vecTechnologyInfo; ++i)
			{
				TechnologyInfo temp = new TechnologyInfo();
				msg.Read(ref temp);
				this.vecTechnologyInfo.Add(temp);
			}
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_GetTechnologyInfo_Ntf DeepClone()
		{
			P_ZC_GetTechnologyInfo_Ntf p = new P_ZC_GetTechnologyInfo_Ntf();
			// No code is cloned here because this class has none; only the list is copied.
			int length_vecTechnologyInfo = this.vecTechnologyInfo.Count;
			p.vecTechnologyInfo.Clear();
			for(int i = 0 ; i < length_vecTechnologyInfo; ++i)
			{
				p.vecTechnologyInfo.Add(this.vecTechnologyInfo[i].DeepClone());
			}
			return p;
		}
		public const ushort PROTO_ID = 104;
		public List<TechnologyInfo> vecTechnologyInfo;
	}

	/// <summary>
	/// Request with no fields.
	/// </summary>
	public class P_CZ_LoadUnitSkillData_Req:ProtocolBase
	{
		public P_CZ_LoadUnitSkillData_Req() : base(P_CZ_LoadUnitSkillData_Req.PROTO_ID, false)
		{
					}
		
		public override void WriteToMsg(NetMsg msg)
		{
					}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CZ_LoadUnitSkillData_Req DeepClone()
		{
			P_CZ_LoadUnitSkillData_Req p = new P_CZ_LoadUnitSkillData_Req();
			return p;
		}
		public const ushort PROTO_ID = 708;
	}

	/// <summary>
	/// Reply with a result code and a list of UnitSkillData entries sent with a one-byte count.
	/// </summary>
	public class P_ZC_LoadUnitSkillData_Ack:ProtocolBase
	{
		public P_ZC_LoadUnitSkillData_Ack() : base(P_ZC_LoadUnitSkillData_Ack.PROTO_ID, false)
		{
			this.code = new ErrorType();
			this.vecUnitSkillData = new  List<UnitSkillData>();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.code);
			msg.Write((byte)this.vecUnitSkillData.Count);
			for(int i = 0 ; i < this.vecUnitSkillData.Count; ++i)
			{
				msg.Write(this.vecUnitSkillData[i]);
			}
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			msg.Read(ref this.code);
			this.vecUnitSkillData.Clear();
			byte length_vecUnitSkillData = 0;
			// With a count byte of 4 the loop reads four UnitSkillData values, each into a new
			// object.
			msg.Read(ref length_vecUnitSkillData);
			for(int i = 0 ; i < length_vecUnitSkillData; ++i)
			{
				UnitSkillData temp = new UnitSkillData();
				msg.Read(ref temp);
				this.vecUnitSkillData.Add(temp);
			}
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_LoadUnitSkillData_Ack DeepClone()
		{
			P_ZC_LoadUnitSkillData_Ack p = new P_ZC_LoadUnitSkillData_Ack();
						p.code = this.code.DeepClone();
			int length_vecUnitSkillData = this.vecUnitSkillData.Count;
			p.vecUnitSkillData.Clear();
			for(int i = 0 ; i < length_vecUnitSkillData; ++i)
			{
				p.vecUnitSkillData.Add(this.vecUnitSkillData[i].DeepClone());
			}
			return p;
		}
		public const ushort PROTO_ID = 540;
		public ErrorType code;
		public List<UnitSkillData> vecUnitSkillData;
	}

	/// <summary>
	/// Request carrying a single key byte.
	/// </summary>
	public class P_CZ_LoadCustomData_Req:ProtocolBase
	{
		public P_CZ_LoadCustomData_Req() : base(P_CZ_LoadCustomData_Req.PROTO_ID, false)
		{
			this.key = new BYTE();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.key);
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			msg.Read(ref this.key);
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CZ_LoadCustomData_Req DeepClone()
		{
			P_CZ_LoadCustomData_Req p = new P_CZ_LoadCustomData_Req();
						p.key = this.key.DeepClone();
			return p;
		}
		public const ushort PROTO_ID = 52;
		public BYTE key;
	}

	/// <summary>
	/// Field order on the wire is code, data, key, unlike the key then data order of
	/// P_CZ_SaveCustomData_Req; each class's read mirrors its own write.
	/// </summary>
	public class P_ZC_LoadCustomData_Ack:ProtocolBase
	{
		public P_ZC_LoadCustomData_Ack() : base(P_ZC_LoadCustomData_Ack.PROTO_ID, false)
		{
			this.code = new ErrorType();
			this.data = new ProtoTinyBinary();
			this.key = new BYTE();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.code);
			// data is a ProtoTinyBinary written between code and key, so the reader must take it
			// in that position.
			msg.Write(this.data);
			msg.Write(this.key);
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			// Reading follows the write order exactly: code, then data, then key.
			msg.Read(ref this.code);
			msg.Read(ref this.data);
			msg.Read(ref this.key);
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_LoadCustomData_Ack DeepClone()
		{
			P_ZC_LoadCustomData_Ack p = new P_ZC_LoadCustomData_Ack();
						p.code = this.code.DeepClone();
			// data is cloned through its own DeepClone, so the clone does not share it with the
			// source.
			p.data = this.data.DeepClone();
			p.key = this.key.DeepClone();
			return p;
		}
		public const ushort PROTO_ID = 57;
		public ErrorType code;
		public ProtoTinyBinary data;
		public BYTE key;
	}

	/// <summary>
	/// Request carrying a key and a binary payload, key first.
	/// </summary>
	public class P_CZ_SaveCustomData_Req:ProtocolBase
	{
		public P_CZ_SaveCustomData_Req() : base(P_CZ_SaveCustomData_Req.PROTO_ID, false)
		{
			this.key = new BYTE();
			this.data = new ProtoTinyBinary();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.key);
			msg.Write(this.data);
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			// key is read before data, matching WriteToMsg; swapping the two would misread the
			// message.
			msg.Read(ref this.key);
			msg.Read(ref this.data);
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CZ_SaveCustomData_Req DeepClone()
		{
			P_CZ_SaveCustomData_Req p = new P_CZ_SaveCustomData_Req();
						p.key = this.key.DeepClone();
			p.data = this.data.DeepClone();
			return p;
		}
		public const ushort PROTO_ID = 96;
		public BYTE key;
		public ProtoTinyBinary data;
	}

	/// <summary>
	/// Reply holding only a result code.
	/// </summary>
	public class P_ZC_SaveCustomData_Ack:ProtocolBase
	{
		public P_ZC_SaveCustomData_Ack() : base(P_ZC_SaveCustomData_Ack.PROTO_ID, false)
		{
			this.code = new ErrorType();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.code);
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			msg.Read(ref this.code);
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_SaveCustomData_Ack DeepClone()
		{
			P_ZC_SaveCustomData_Ack p = new P_ZC_SaveCustomData_Ack();
						p.code = this.code.DeepClone();
			return p;
		}
		public const ushort PROTO_ID = 51;
		public ErrorType code;
	}

	/// <summary>
	/// Request carrying a list of DWORD ids with a one-byte count and no other field.
	/// </summary>
	public class P_CM_QueryCharBriefInfo_Req:ProtocolBase
	{
		public P_CM_QueryCharBriefInfo_Req() : base(P_CM_QueryCharBriefInfo_Req.PROTO_ID, false)
		{
			this.vecCharacterID = new  List<DWORD>();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			// The id count goes out as a single byte, so five ids are sent as the byte 5 followed
			// by five DWORD values.
			msg.Write((byte)this.vecCharacterID.Count);
			for(int i = 0 ; i < this.vecCharacterID.Count; ++i)
			{
				msg.Write(this.vecCharacterID[i]);
			}
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			this.vecCharacterID.Clear();
			byte length_vecCharacterID = 0;
			msg.Read(ref length_vecCharacterID);
			for(int i = 0 ; i < length_vecCharacterID; ++i)
			{
				// Each id is read into a new DWORD before being added.
				DWORD temp = new DWORD();
				msg.Read(ref temp);
				this.vecCharacterID.Add(temp);
			}
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CM_QueryCharBriefInfo_Req DeepClone()
		{
			P_CM_QueryCharBriefInfo_Req p = new P_CM_QueryCharBriefInfo_Req();
			int length_vecCharacterID = this.vecCharacterID.Count;
			p.vecCharacterID.Clear();
			for(int i = 0 ; i < length_vecCharacterID; ++i)
			{
				// Each DWORD is cloned rather than added as the same object.
				p.vecCharacterID.Add(this.vecCharacterID[i].DeepClone());
			}
			return p;
		}
		public const ushort PROTO_ID = 389;
		public List<DWORD> vecCharacterID;
	}

	/// <summary>
	/// Reply with a result code and a list of CharBriefInfo entries.
	/// </summary>
	public class P_MC_QueryCharBriefInfo_Ack:ProtocolBase
	{
		public P_MC_QueryCharBriefInfo_Ack() : base(P_MC_QueryCharBriefInfo_Ack.PROTO_ID, false)
		{
			this.code = new ErrorType();
			this.vecCharBriefInfo = new  List<CharBriefInfo>();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.code);
			msg.Write((byte)this.vecCharBriefInfo.Count);
			for(int i = 0 ; i < this.vecCharBriefInfo.Count; ++i)
			{
				msg.Write(this.vecCharBriefInfo[i]);
			}
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			msg.Read(ref this.code);
			this.vecCharBriefInfo.Clear();
			byte length_vecCharBriefInfo = 0;
			// The count byte read here bounds the loop; the list was cleared just before, so only
			// these entries remain.
			msg.Read(ref length_vecCharBriefInfo);
			for(int i = 0 ; i < length_vecCharBriefInfo; ++i)
			{
				CharBriefInfo temp = new CharBriefInfo();
				msg.Read(ref temp);
				this.vecCharBriefInfo.Add(temp);
			}
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_QueryCharBriefInfo_Ack DeepClone()
		{
			P_MC_QueryCharBriefInfo_Ack p = new P_MC_QueryCharBriefInfo_Ack();
						p.code = this.code.DeepClone();
			int length_vecCharBriefInfo = this.vecCharBriefInfo.Count;
			p.vecCharBriefInfo.Clear();
			for(int i = 0 ; i < length_vecCharBriefInfo; ++i)
			{
				p.vecCharBriefInfo.Add(this.vecCharBriefInfo[i].DeepClone());
			}
			return p;
		}
		public const ushort PROTO_ID = 390;
		public ErrorType code;
		public List<CharBriefInfo> vecCharBriefInfo;
	}

	/// <summary>
	/// Request with no fields.
	/// </summary>
	public class P_CZ_QueryCharCampaignInfo_Req:ProtocolBase
	{
		public P_CZ_QueryCharCampaignInfo_Req() : base(P_CZ_QueryCharCampaignInfo_Req.PROTO_ID, false)
		{
					}
		
		public override void WriteToMsg(NetMsg msg)
		{
					}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CZ_QueryCharCampaignInfo_Req DeepClone()
		{
			P_CZ_QueryCharCampaignInfo_Req p = new P_CZ_QueryCharCampaignInfo_Req();
			return p;
		}
		public const ushort PROTO_ID = 453;
	}

	/// <summary>
	/// Reply with a result code and two DWORD counters, written in the order code, attackWinTimes,
	/// attackLostTimes.
	/// </summary>
	public class P_ZC_QueryCharCampaignInfo_Ack:ProtocolBase
	{
		public P_ZC_QueryCharCampaignInfo_Ack() : base(P_ZC_QueryCharCampaignInfo_Ack.PROTO_ID, false)
		{
			this.code = new ErrorType();
			this.attackWinTimes = new DWORD();
			this.attackLostTimes = new DWORD();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.code);
			msg.Write(this.attackWinTimes);
			msg.Write(this.attackLostTimes);
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			msg.Read(ref this.code);
			// The two counters are read in the same order they were written, win count before loss
			// count.
			msg.Read(ref this.attackWinTimes);
			msg.Read(ref this.attackLostTimes);
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_QueryCharCampaignInfo_Ack DeepClone()
		{
			P_ZC_QueryCharCampaignInfo_Ack p = new P_ZC_QueryCharCampaignInfo_Ack();
						p.code = this.code.DeepClone();
			// Both counters are cloned separately, so changing one in the clone leaves the source
			// unchanged.
			p.attackWinTimes = this.attackWinTimes.DeepClone();
			p.attackLostTimes = this.attackLostTimes.DeepClone();
			return p;
		}
		public const ushort PROTO_ID = 452;
		public ErrorType code;
		public DWORD attackWinTimes;
		public DWORD attackLostTimes;
	}

	/// <summary>
	/// Request carrying one NickName value.
	/// </summary>
	public class P_CZ_ModifyCharNickName_Req:ProtocolBase
	{
		public P_CZ_ModifyCharNickName_Req() : base(P_CZ_ModifyCharNickName_Req.PROTO_ID, false)
		{
			this.nickName = new NickName();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.nickName);
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			// nickName is the only field after the base part.
			msg.Read(ref this.nickName);
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CZ_ModifyCharNickName_Req DeepClone()
		{
			P_CZ_ModifyCharNickName_Req p = new P_CZ_ModifyCharNickName_Req();
						p.nickName = this.nickName.DeepClone();
			return p;
		}
		public const ushort PROTO_ID = 430;
		public NickName nickName;
	}

	/// <summary>
	/// Reply holding only a result code.
	/// </summary>
	public class P_ZC_ModifyCharNickName_Ack:ProtocolBase
	{
		public P_ZC_ModifyCharNickName_Ack() : base(P_ZC_ModifyCharNickName_Ack.PROTO_ID, false)
		{
			this.code = new ErrorType();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.code);
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			msg.Read(ref this.code);
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_ModifyCharNickName_Ack DeepClone()
		{
			P_ZC_ModifyCharNickName_Ack p = new P_ZC_ModifyCharNickName_Ack();
						p.code = this.code.DeepClone();
			return p;
		}
		public const ushort PROTO_ID = 429;
		public ErrorType code;
	}

	/// <summary>
	/// Request carrying one DWORD instance id.
	/// </summary>
	public class P_CZ_EnterInstance_Req:ProtocolBase
	{
		public P_CZ_EnterInstance_Req() : base(P_CZ_EnterInstance_Req.PROTO_ID, false)
		{
			this.instanceID = new DWORD();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.instanceID);
				}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			msg.Read(ref this.instanceID);
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CZ_EnterInstance_Req DeepClone()
		{
			P_CZ_EnterInstance_Req p = new P_CZ_EnterInstance_Req();
						p.instanceID = this.instanceID.DeepClone();
			return p;
		}
		public const ushort PROTO_ID = 153;
		public DWORD instanceID;
	}

	/// <summary>
	/// Unlike the other replies, its unit list is on the wire only when code is zero.
	/// </summary>
	public class P_ZC_EnterInstance_Ack:ProtocolBase
	{
		public P_ZC_EnterInstance_Ack() : base(P_ZC_EnterInstance_Ack.PROTO_ID, false)
		{
			this.code = new ErrorType();
			this.vecDefendUnit = new  List<UnitDefendInfo>();
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.code);
			// With code 0 and three units the message holds code, the byte 3 and three units; with
			// any other code it ends right after code.
			if(this.code.GetValue() == 0)
			{
				msg.Write((byte)this.vecDefendUnit.Count);
				for(int i = 0 ; i < this.vecDefendUnit.Count; ++i)
				{
					msg.Write(this.vecDefendUnit[i]);
				}
			}
					}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
            }
			msg.Read(ref this.code);
			// The read must test the same condition as the write, or it would treat bytes after a
			// nonzero code as a count. With a nonzero code the list is neither cleared nor read,
			// so it keeps whatever it held before.
			if(this.code.GetValue() == 0)
			{
				this.vecDefendUnit.Clear();
				byte length_vecDefendUnit = 0;
				msg.Read(ref length_vecDefendUnit);
				for(int i = 0 ; i < length_vecDefendUnit; ++i)
				{
					UnitDefendInfo temp = new UnitDefendInfo();
					msg.Read(ref temp);
					this.vecDefendUnit.Add(temp);
				}
							}
						CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_EnterInstance_Ack DeepClone()
		{
			P_ZC_EnterInstance_Ack p = new P_ZC_EnterInstance_Ack();
						// DeepClone copies the list whatever the code holds, so a clone of a reply
						// with a nonzero code still carries any units present in the source.
						p.code = this.code.DeepClone();
			int length_vecDefendUnit = this.vecDefendUnit.Count;
			p.vecDefendUnit.Clear();
			for(int i = 0 ; i < length_vecDefendUnit; ++i)
			{
				p.vecDefendUnit.Add(this.vecDefendUnit[i].DeepClone());
			}
			return p;
		}
		public const ushort PROTO_ID = 165;
		public ErrorType code;
		public List<UnitDefendInfo> vecDefendUnit;
	}


}
