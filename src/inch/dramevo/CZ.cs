/*
 * Each class is one network message with a fixed id, derived from ProtocolBase and sharing no
 * state with the others. WriteToMsg appends the class's fields to a NetMsg in declaration order.
 * ReadFromMsg first lets ProtocolBase read its part, then reads the same fields in the same order
 * and passes the filled message to the CommandFactory singleton through UpdateProcessCmd.
 * DeepClone builds an independent copy field by field. Lists go on the wire as a one-byte count
 * followed by that many elements. Several acks write their later fields only when the error code
 * is zero, so the writer and the reader must branch on exactly the same condition.
 */
namespace inch.dramevo
{

#region 请求删除邮件。
/// <summary>
/// Payload is a single PresentID, carried under message id 369.
/// </summary>
public class P_CZ_RemovePresent_Req : ProtocolBase
{
	public const ushort PROTO_ID = 369;
	public PresentID id = new PresentID();
	/// <summary>
	/// Passes the same number as PROTO_ID to ProtocolBase. The constant and the literal are
	/// separate values, so changing one means changing the other. Every message here passes false
	/// as the second argument.
	/// </summary>
	public P_CZ_RemovePresent_Req():
		base(369,false){}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<PresentID>(id);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		// ProtocolBase reads its part first. If that fails, the method returns false before any
		// field is touched and before anything reaches CommandFactory.
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		// Reads must follow the exact order of WriteToMsg, because the writer puts the values back
		// to back with no markers between them.
		msg.Read<PresentID>(ref id);
		// The hand-off comes only after every field is filled, so whatever UpdateProcessCmd does
		// sees the complete message.
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	/// <summary>
	/// Cloning through PresentID.DeepClone means the copy does not share its id object with this
	/// instance.
	/// </summary>
	public P_CZ_RemovePresent_Req DeepClone()
	{
		return new P_CZ_RemovePresent_Req()
		{id = id.DeepClone()
};
	}	
}
#endregion
#region 返回删除邮件的结果
/// <summary>
/// Reply carries the ErrorType code, then the PresentID. Unlike the quest and rank acks further
/// down, the id is written whatever the code's value is.
/// </summary>
public class P_ZC_RemovePresent_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 366;
	public ErrorType code = new ErrorType();
	public PresentID id = new PresentID();
	public P_ZC_RemovePresent_Ack():
		base(366,false){}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<ErrorType>(code);
		msg.Write<PresentID>(id);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<ErrorType>(ref code);
		msg.Read<PresentID>(ref id);
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_ZC_RemovePresent_Ack DeepClone()
	{
		return new P_ZC_RemovePresent_Ack()
		{code = code.DeepClone(),
id = id.DeepClone()
};
	}	
}
#endregion
#region 存档推送请求
public class P_CM_SaveCharacterPush_Req : ProtocolBase
{
	public const ushort PROTO_ID = 497;
	/// <summary>
	/// 要结算档案的角色
	/// </summary>
	public CharacterID charID = new CharacterID();
	/// <summary>
	/// 推送的消息类型
	/// </summary>
	public ProtoString type = new ProtoString();
	/// <summary>
	/// 推送的token
	/// </summary>
	public ProtoString token = new ProtoString();
	/// <summary>
	/// 推送的具体的时间，防止塞满了推送服务器之后推送的稽核
	/// </summary>
	public time_t time = new time_t();
	public P_CM_SaveCharacterPush_Req():
		base(497,false){}
	/// <summary>
	/// Four values in a fixed order: character, push type, token, then time. ReadFromMsg reads them
	/// back in the same sequence.
	/// </summary>
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<CharacterID>(charID);
		msg.Write<ProtoString>(type);
		msg.Write<ProtoString>(token);
		msg.Write<time_t>(time);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<CharacterID>(ref charID);
		msg.Read<ProtoString>(ref type);
		msg.Read<ProtoString>(ref token);
		msg.Read<time_t>(ref time);
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	/// <summary>
	/// Each of the four fields is cloned separately, so editing the copy's strings or time leaves
	/// this instance unchanged.
	/// </summary>
	public P_CM_SaveCharacterPush_Req DeepClone()
	{
		return new P_CM_SaveCharacterPush_Req()
		{charID = charID.DeepClone(),
type = type.DeepClone(),
token = token.DeepClone(),
time = time.DeepClone()
};
	}	
}
#endregion
#region 存档推送应答
public class P_MC_SaveCharacterPush_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 482;
	/// <summary>
	/// The only payload is the result code. A reader learns nothing beyond success or failure from
	/// this message.
	/// </summary>
	public ErrorType code = new ErrorType();
	public P_MC_SaveCharacterPush_Ack():
		base(482,false){}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<ErrorType>(code);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<ErrorType>(ref code);
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_MC_SaveCharacterPush_Ack DeepClone()
	{
		return new P_MC_SaveCharacterPush_Ack()
		{code = code.DeepClone()
};
	}	
}
#endregion
#region 接受任务推
/// <summary>
/// Same single-QuestID layout as P_ZC_FinishQuest_Ntf. Only the id handed to the base, 103 here
/// versus 94, tells the two apart.
/// </summary>
public class P_ZC_AcceptQuest_Ntf : ProtocolBase
{
	public const ushort PROTO_ID = 103;
	public QuestID questID = new QuestID();
	public P_ZC_AcceptQuest_Ntf():
		base(103,false){}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<QuestID>(questID);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<QuestID>(ref questID);
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_ZC_AcceptQuest_Ntf DeepClone()
	{
		return new P_ZC_AcceptQuest_Ntf()
		{questID = questID.DeepClone()
};
	}	
}
#endregion
#region 完成任务推
public class P_ZC_FinishQuest_Ntf : ProtocolBase
{
	/// <summary>
	/// Shares its payload shape with P_ZC_AcceptQuest_Ntf, so anything that changes one layout
	/// needs checking against the other.
	/// </summary>
	public const ushort PROTO_ID = 94;
	public QuestID questID = new QuestID();
	public P_ZC_FinishQuest_Ntf():
		base(94,false){}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<QuestID>(questID);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<QuestID>(ref questID);
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_ZC_FinishQuest_Ntf DeepClone()
	{
		return new P_ZC_FinishQuest_Ntf()
		{questID = questID.DeepClone()
};
	}	
}
#endregion
#region 更新任务目标
public class P_ZC_UpdateQuest_Ntf : ProtocolBase
{
	public const ushort PROTO_ID = 384;
	/// <summary>
	/// 更新的任务
	/// </summary>
	public QuestID questID = new QuestID();
	/// <summary>
	/// 更新目标下标
	/// </summary>
	public BYTE objectIndex = new BYTE();
	/// <summary>
	/// 0表示没完成
	/// </summary>
	public BYTE finished = new BYTE();
	/// <summary>
	/// 额外数据
	/// </summary>
	public QuestObjectData data = new QuestObjectData();
	/// <summary>
	/// 更新任务目标的时间
	/// </summary>
	public time_t time = new time_t();
	public P_ZC_UpdateQuest_Ntf():
		base(384,false){}
	/// <summary>
	/// Order on the wire is quest, objective index byte, finished byte, objective data, then time.
	/// It is the same as P_CZ_UpdateQuest_Req with one extra trailing time value.
	/// </summary>
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<QuestID>(questID);
		msg.Write<BYTE>(objectIndex);
		msg.Write<BYTE>(finished);
		msg.Write<QuestObjectData>(data);
		msg.Write<time_t>(time);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<QuestID>(ref questID);
		msg.Read<BYTE>(ref objectIndex);
		msg.Read<BYTE>(ref finished);
		msg.Read<QuestObjectData>(ref data);
		// Time is read last because it is written last; dropping it here would leave its bytes
		// unread at the end of the message.
		msg.Read<time_t>(ref time);
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_ZC_UpdateQuest_Ntf DeepClone()
	{
		return new P_ZC_UpdateQuest_Ntf()
		{questID = questID.DeepClone(),
objectIndex = objectIndex.DeepClone(),
finished = finished.DeepClone(),
data = data.DeepClone(),
time = time.DeepClone()
};
	}	
}
#endregion
#region 加载任务
public class P_CZ_LoadQuestInfo_Req : ProtocolBase
{
	public const ushort PROTO_ID = 245;
	/// <summary>
	/// Request with no payload of its own; only the id distinguishes it.
	/// </summary>
	public P_CZ_LoadQuestInfo_Req():
		base(245,false){}
	/// <summary>
	/// Nothing to write, since the request carries no fields.
	/// </summary>
	public override void WriteToMsg(NetMsg msg)
	{
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		// With no fields, reading amounts to the base check followed by the hand-off to
		// CommandFactory.
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_CZ_LoadQuestInfo_Req DeepClone()
	{
		return new P_CZ_LoadQuestInfo_Req()
		{
};
	}	
}
#endregion
#region 加载任务返回
public class P_ZC_LoadQuestInfo_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 244;
	public ErrorType code = new ErrorType();
	/// <summary>
	/// Quests returned to the client, in the order the writer added them.
	/// </summary>
	public System.Collections.Generic.List<Quest>  vecQuestInfo = new System.Collections.Generic.List<Quest>();
	public P_ZC_LoadQuestInfo_Ack():
		base(244,false){}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<ErrorType>(code);
		// The count is written as one byte, so the list must hold at most 255 quests for a reader
		// to receive them all. Example: three quests give a count byte of 3 followed by three
		// Quest records.
		msg.Write((byte)vecQuestInfo.Count);
		for(int i = 0; i < vecQuestInfo.Count; ++i)
		{
			msg.Write<Quest>(vecQuestInfo[i]);
		}
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<ErrorType>(ref code);
		// Cleared first so a reused instance does not keep quests from an earlier message. A count
		// of zero leaves the list empty.
		vecQuestInfo.Clear();
		byte vecQuestInfoCnt = 0;
		msg.Read(ref vecQuestInfoCnt);
		for(int i = 0; i < vecQuestInfoCnt; ++i)
		{
		    // A new Quest for each element means every list entry is its own object rather than
		    // one instance read over repeatedly.
		    Quest temp = new Quest();
			msg.Read<Quest>(ref temp);
		    vecQuestInfo.Add(temp);
		}
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	/// <summary>
	/// Built step by step rather than with an initializer because the list needs a loop. The code
	/// is cloned, then each Quest is cloned into the new list, so the copy shares no Quest objects
	/// with this instance.
	/// </summary>
	public P_ZC_LoadQuestInfo_Ack DeepClone()
	{
		P_ZC_LoadQuestInfo_Ack temp = 
		new P_ZC_LoadQuestInfo_Ack();
		temp.code = code.DeepClone();
		int count = vecQuestInfo.Count;
		temp.vecQuestInfo.Clear();
		for(int i = 0; i < count; ++i)
		{
		    temp.vecQuestInfo.Add(vecQuestInfo[i].DeepClone());
		}
		return temp;
	}	
}
#endregion
#region 加载新手引导数据
/// <summary>
/// Empty request, paired with the reply whose id is one lower (348 and 347).
/// </summary>
public class P_CZ_LoadGuideData_Req : ProtocolBase
{
	public const ushort PROTO_ID = 348;
	public P_CZ_LoadGuideData_Req():
		base(348,false){}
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
	
	public P_CZ_LoadGuideData_Req DeepClone()
	{
		return new P_CZ_LoadGuideData_Req()
		{
};
	}	
}
#endregion
#region 加载新手引导数据返回
public class P_ZC_LoadGuideData_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 347;
	public ErrorType code = new ErrorType();
	/// <summary>
	/// Guide data travels as an opaque ProtoTinyBinary; this class only writes and reads it whole
	/// and does not look inside.
	/// </summary>
	public ProtoTinyBinary data = new ProtoTinyBinary();
	public P_ZC_LoadGuideData_Ack():
		base(347,false){}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<ErrorType>(code);
		msg.Write<ProtoTinyBinary>(data);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<ErrorType>(ref code);
		msg.Read<ProtoTinyBinary>(ref data);
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_ZC_LoadGuideData_Ack DeepClone()
	{
		return new P_ZC_LoadGuideData_Ack()
		{code = code.DeepClone(),
data = data.DeepClone()
};
	}	
}
#endregion
#region 保存新手引导数据
public class P_CZ_SaveGuideData_Req : ProtocolBase
{
	public const ushort PROTO_ID = 350;
	/// <summary>
	/// The client sends the same kind of blob that P_ZC_LoadGuideData_Ack returns, so a
	/// load-then-save round trip needs no conversion here.
	/// </summary>
	public ProtoTinyBinary data = new ProtoTinyBinary();
	public P_CZ_SaveGuideData_Req():
		base(350,false){}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<ProtoTinyBinary>(data);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<ProtoTinyBinary>(ref data);
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_CZ_SaveGuideData_Req DeepClone()
	{
		return new P_CZ_SaveGuideData_Req()
		{data = data.DeepClone()
};
	}	
}
#endregion
#region 保存新手引导数据返回
public class P_ZC_SaveGuideData_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 349;
	/// <summary>
	/// Result of saving the guide data; no data comes back with it.
	/// </summary>
	public ErrorType code = new ErrorType();
	public P_ZC_SaveGuideData_Ack():
		base(349,false){}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<ErrorType>(code);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<ErrorType>(ref code);
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_ZC_SaveGuideData_Ack DeepClone()
	{
		return new P_ZC_SaveGuideData_Ack()
		{code = code.DeepClone()
};
	}	
}
#endregion
#region 加载任务日志回应
public class P_ZC_LoadQuestLogBody_Ntf : ProtocolBase
{
	public const ushort PROTO_ID = 528;
	/// <summary>
	/// Quest ids with no error code in front. Like every list here, it is limited to what a
	/// one-byte count can express.
	/// </summary>
	public System.Collections.Generic.List<QuestID>  infos = new System.Collections.Generic.List<QuestID>();
	public P_ZC_LoadQuestLogBody_Ntf():
		base(528,false){}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write((byte)infos.Count);
		for(int i = 0; i < infos.Count; ++i)
		{
			msg.Write<QuestID>(infos[i]);
		}
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		// Cleared before reading, so the list holds exactly the ids of the current message.
		infos.Clear();
		byte infosCnt = 0;
		msg.Read(ref infosCnt);
		for(int i = 0; i < infosCnt; ++i)
		{
		    QuestID temp = new QuestID();
			msg.Read<QuestID>(ref temp);
		    infos.Add(temp);
		}
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_ZC_LoadQuestLogBody_Ntf DeepClone()
	{
		P_ZC_LoadQuestLogBody_Ntf temp = 
		new P_ZC_LoadQuestLogBody_Ntf();
		// Each QuestID is cloned into the fresh instance's list, so the two lists hold separate id
		// objects.
		int count = infos.Count;
		temp.infos.Clear();
		for(int i = 0; i < count; ++i)
		{
		    temp.infos.Add(infos[i].DeepClone());
		}
		return temp;
	}	
}
#endregion
#region 领取任务奖励
public class P_CZ_TakeQuestReward_Req : ProtocolBase
{
	public const ushort PROTO_ID = 577;
	/// <summary>
	/// Names the quest whose reward is claimed; the matching reply uses id 576.
	/// </summary>
	public QuestID questID = new QuestID();
	public P_CZ_TakeQuestReward_Req():
		base(577,false){}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<QuestID>(questID);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<QuestID>(ref questID);
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_CZ_TakeQuestReward_Req DeepClone()
	{
		return new P_CZ_TakeQuestReward_Req()
		{questID = questID.DeepClone()
};
	}	
}
#endregion
#region 领取任务奖励返回
public class P_ZC_TakeQuestReward_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 576;
	public ErrorType code = new ErrorType();
	public QuestID questID = new QuestID();
	public P_ZC_TakeQuestReward_Ack():
		base(576,false){}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<ErrorType>(code);
		// The QuestID follows only on success. Example: code 0 puts the code and then the QuestID
		// on the wire, while any other code puts only the code.
		if(0 == code.GetValue())
		{
			msg.Write<QuestID>(questID);
		}
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<ErrorType>(ref code);
		// This must test the same condition as WriteToMsg, or the reader would try to take a
		// QuestID that was never written. When the branch is skipped, questID keeps its previous
		// value, which is the default from its initializer on a fresh instance.
		if(0 == code.GetValue())
		{
			msg.Read<QuestID>(ref questID);
		}
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	/// <summary>
	/// Clones questID whatever the code is, so the copy also carries any value left over from
	/// before.
	/// </summary>
	public P_ZC_TakeQuestReward_Ack DeepClone()
	{
		return new P_ZC_TakeQuestReward_Ack()
		{code = code.DeepClone(),
questID = questID.DeepClone()
};
	}	
}
#endregion
#region 更新任务目标请求
public class P_CZ_UpdateQuest_Req : ProtocolBase
{
	public const ushort PROTO_ID = 695;
	public QuestID questID = new QuestID();
	public BYTE objectIndex = new BYTE();
	public BYTE finished = new BYTE();
	public QuestObjectData data = new QuestObjectData();
	public P_CZ_UpdateQuest_Req():
		base(695,false){}
	/// <summary>
	/// Same four fields and order as the first four of P_ZC_UpdateQuest_Ntf, without the trailing
	/// time.
	/// </summary>
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<QuestID>(questID);
		msg.Write<BYTE>(objectIndex);
		msg.Write<BYTE>(finished);
		msg.Write<QuestObjectData>(data);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<QuestID>(ref questID);
		msg.Read<BYTE>(ref objectIndex);
		msg.Read<BYTE>(ref finished);
		msg.Read<QuestObjectData>(ref data);
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_CZ_UpdateQuest_Req DeepClone()
	{
		return new P_CZ_UpdateQuest_Req()
		{questID = questID.DeepClone(),
objectIndex = objectIndex.DeepClone(),
finished = finished.DeepClone(),
data = data.DeepClone()
};
	}	
}
#endregion
#region 更新任务目标请求应答
public class P_ZC_UpdateQuest_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 698;
	public ErrorType code = new ErrorType();
	public QuestID questID = new QuestID();
	public P_ZC_UpdateQuest_Ack():
		base(698,false){}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<ErrorType>(code);
		// Same success-only rule as P_ZC_TakeQuestReward_Ack: after a nonzero code, the questID is
		// neither written nor read.
		if(0 == code.GetValue())
		{
			msg.Write<QuestID>(questID);
		}
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<ErrorType>(ref code);
		if(0 == code.GetValue())
		{
			msg.Read<QuestID>(ref questID);
		}
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_ZC_UpdateQuest_Ack DeepClone()
	{
		return new P_ZC_UpdateQuest_Ack()
		{code = code.DeepClone(),
questID = questID.DeepClone()
};
	}	
}
#endregion



public class P_CM_LoadRankInfo_Ntf : ProtocolBase
{
	public const ushort PROTO_ID = 469;
	public BYTE type = new BYTE();
	public BYTE rankBegin = new BYTE();
	public BYTE rankEnd = new BYTE();
	public P_CM_LoadRankInfo_Ntf():
		base(469,false){}
	/// <summary>
	/// Three single BYTE values in the order type, first rank, last rank.
	/// </summary>
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>(type);
		msg.Write<BYTE>(rankBegin);
		msg.Write<BYTE>(rankEnd);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<BYTE>(ref type);
		msg.Read<BYTE>(ref rankBegin);
		msg.Read<BYTE>(ref rankEnd);
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_CM_LoadRankInfo_Ntf DeepClone()
	{
		return new P_CM_LoadRankInfo_Ntf()
		{type = type.DeepClone(),
rankBegin = rankBegin.DeepClone(),
rankEnd = rankEnd.DeepClone()
};
	}	
}
public class P_MC_ArenaRankInfo_Ntf : ProtocolBase
{
	public const ushort PROTO_ID = 809;
	public System.Collections.Generic.List<ArenaRankInfo>  vecArenaRankInfo = new System.Collections.Generic.List<ArenaRankInfo>();
	public P_MC_ArenaRankInfo_Ntf():
		base(809,false){}
	public override void WriteToMsg(NetMsg msg)
	{
		// One-byte count, then that many ArenaRankInfo records. This message carries no error
		// code, so an empty list is the only way to send no entries.
		msg.Write((byte)vecArenaRankInfo.Count);
		for(int i = 0; i < vecArenaRankInfo.Count; ++i)
		{
			msg.Write<ArenaRankInfo>(vecArenaRankInfo[i]);
		}
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		// Cleared first, then filled with a fresh ArenaRankInfo per element, so reuse of the
		// instance cannot mix old and new entries.
		vecArenaRankInfo.Clear();
		byte vecArenaRankInfoCnt = 0;
		msg.Read(ref vecArenaRankInfoCnt);
		for(int i = 0; i < vecArenaRankInfoCnt; ++i)
		{
		    ArenaRankInfo temp = new ArenaRankInfo();
			msg.Read<ArenaRankInfo>(ref temp);
		    vecArenaRankInfo.Add(temp);
		}
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_MC_ArenaRankInfo_Ntf DeepClone()
	{
		P_MC_ArenaRankInfo_Ntf temp = 
		new P_MC_ArenaRankInfo_Ntf();
		int count = vecArenaRankInfo.Count;
		temp.vecArenaRankInfo.Clear();
		for(int i = 0; i < count; ++i)
		{
		    temp.vecArenaRankInfo.Add(vecArenaRankInfo[i].DeepClone());
		}
		return temp;
	}	
}
public class P_MC_ScoreRankInfo_Ntf : ProtocolBase
{
	public const ushort PROTO_ID = 435;
	public BYTE type = new BYTE();
	public System.Collections.Generic.List<ScoreRankInfo>  vecScoreRankInfo = new System.Collections.Generic.List<ScoreRankInfo>();
	public P_MC_ScoreRankInfo_Ntf():
		base(435,false){}
	public override void WriteToMsg(NetMsg msg)
	{
		// The type byte comes before the list count, and ReadFromMsg reads it first for the same
		// reason.
		msg.Write<BYTE>(type);
		msg.Write((byte)vecScoreRankInfo.Count);
		for(int i = 0; i < vecScoreRankInfo.Count; ++i)
		{
			msg.Write<ScoreRankInfo>(vecScoreRankInfo[i]);
		}
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<BYTE>(ref type);
		// The list is cleared only after type is read. This ordering does not matter for the
		// bytes, since clearing reads nothing.
		vecScoreRankInfo.Clear();
		byte vecScoreRankInfoCnt = 0;
		msg.Read(ref vecScoreRankInfoCnt);
		for(int i = 0; i < vecScoreRankInfoCnt; ++i)
		{
		    ScoreRankInfo temp = new ScoreRankInfo();
			msg.Read<ScoreRankInfo>(ref temp);
		    vecScoreRankInfo.Add(temp);
		}
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_MC_ScoreRankInfo_Ntf DeepClone()
	{
		P_MC_ScoreRankInfo_Ntf temp = 
		new P_MC_ScoreRankInfo_Ntf();
		// The type is cloned first, then each ScoreRankInfo in turn.
		temp.type = type.DeepClone();
		int count = vecScoreRankInfo.Count;
		temp.vecScoreRankInfo.Clear();
		for(int i = 0; i < count; ++i)
		{
		    temp.vecScoreRankInfo.Add(vecScoreRankInfo[i].DeepClone());
		}
		return temp;
	}	
}
public class P_CM_QueryMyRank_Req : ProtocolBase
{
	public const ushort PROTO_ID = 328;
	public BYTE type = new BYTE();
	public DWORD power = new DWORD();
	public P_CM_QueryMyRank_Req():
		base(328,false){}
	/// <summary>
	/// Same two-field layout as P_CM_TakeRankReward_Req: a type byte, then a DWORD.
	/// </summary>
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>(type);
		msg.Write<DWORD>(power);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<BYTE>(ref type);
		msg.Read<DWORD>(ref power);
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_CM_QueryMyRank_Req DeepClone()
	{
		return new P_CM_QueryMyRank_Req()
		{type = type.DeepClone(),
power = power.DeepClone()
};
	}	
}
public class P_MC_QueryMyRank_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 434;
	public ErrorType code = new ErrorType();
	public DWORD rankNo = new DWORD();
	public BYTE hasReward = new BYTE();
	public P_MC_QueryMyRank_Ack():
		base(434,false){}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<ErrorType>(code);
		// Both rankNo and hasReward depend on the same success test, checked twice. Example: code
		// 0 writes code, rankNo, hasReward; code 3 writes only the code.
		if(0 == code.GetValue())
		{
			msg.Write<DWORD>(rankNo);
		}
		if(0 == code.GetValue())
		{
			msg.Write<BYTE>(hasReward);
		}
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<ErrorType>(ref code);
		// Mirrors both checks in WriteToMsg. On a nonzero code, rankNo and hasReward keep their
		// earlier values.
		if(0 == code.GetValue())
		{
			msg.Read<DWORD>(ref rankNo);
		}
		if(0 == code.GetValue())
		{
			msg.Read<BYTE>(ref hasReward);
		}
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_MC_QueryMyRank_Ack DeepClone()
	{
		return new P_MC_QueryMyRank_Ack()
		{code = code.DeepClone(),
rankNo = rankNo.DeepClone(),
hasReward = hasReward.DeepClone()
};
	}	
}
public class P_CM_TakeRankReward_Req : ProtocolBase
{
	public const ushort PROTO_ID = 432;
	public BYTE type = new BYTE();
	public DWORD power = new DWORD();
	public P_CM_TakeRankReward_Req():
		base(432,false){}
	/// <summary>
	/// Layout matches P_CM_QueryMyRank_Req, so only the id (432 versus 328) separates a reward
	/// claim from a rank query.
	/// </summary>
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>(type);
		msg.Write<DWORD>(power);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<BYTE>(ref type);
		msg.Read<DWORD>(ref power);
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_CM_TakeRankReward_Req DeepClone()
	{
		return new P_CM_TakeRankReward_Req()
		{type = type.DeepClone(),
power = power.DeepClone()
};
	}	
}
public class P_MC_TakeRankReward_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 470;
	public ErrorType code = new ErrorType();
	public P_MC_TakeRankReward_Ack():
		base(470,false){}
	public override void WriteToMsg(NetMsg msg)
	{
		// Only the result code is sent. Unlike the query reply, there is no success-only payload
		// to branch on.
		msg.Write<ErrorType>(code);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<ErrorType>(ref code);
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_MC_TakeRankReward_Ack DeepClone()
	{
		return new P_MC_TakeRankReward_Ack()
		{code = code.DeepClone()
};
	}	
}
#region 通知前端句柄信息
public class P_GC_HandleInfo_Ntf : ProtocolBase
{
	public const ushort PROTO_ID = 387;
	public SessionHandle handle = new SessionHandle();
	public P_GC_HandleInfo_Ntf():
		base(387,false){}
	/// <summary>
	/// Payload is a single SessionHandle. The same type appears first in P_CG_Reconnect_Req, so a
	/// handle received here can be copied straight into that request.
	/// </summary>
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<SessionHandle>(handle);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<SessionHandle>(ref handle);
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_GC_HandleInfo_Ntf DeepClone()
	{
		return new P_GC_HandleInfo_Ntf()
		{handle = handle.DeepClone()
};
	}	
}
#endregion
#region 前端请求重连
public class P_CG_Reconnect_Req : ProtocolBase
{
	public const ushort PROTO_ID = 388;
	public SessionHandle handle = new SessionHandle();
	public UserID userid = new UserID();
	public PassWord password = new PassWord();
	public P_CG_Reconnect_Req():
		base(388,false){}
	public override void WriteToMsg(NetMsg msg)
	{
		// Sends the session handle, the user id and the password in that order, and ReadFromMsg
		// reads them back in the same order.
		msg.Write<SessionHandle>(handle);
		msg.Write<UserID>(userid);
		msg.Write<PassWord>(password);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<SessionHandle>(ref handle);
		msg.Read<UserID>(ref userid);
		msg.Read<PassWord>(ref password);
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	/// <summary>
	/// All three fields are cloned, so the copy holds its own handle, user id and password objects.
	/// </summary>
	public P_CG_Reconnect_Req DeepClone()
	{
		return new P_CG_Reconnect_Req()
		{handle = handle.DeepClone(),
userid = userid.DeepClone(),
password = password.DeepClone()
};
	}	
}
#endregion
#region 前端重连回应
public class P_GC_Reconnect_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 53;
	public ErrorType code = new ErrorType();
	public P_GC_Reconnect_Ack():
		base(53,false){}
	public override void WriteToMsg(NetMsg msg)
	{
		// Reply to the reconnect request; only the result code travels.
		msg.Write<ErrorType>(code);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<ErrorType>(ref code);
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_GC_Reconnect_Ack DeepClone()
	{
		return new P_GC_Reconnect_Ack()
		{code = code.DeepClone()
};
	}	
}
#endregion



public class P_CZ_QueryNewestReplays_Req : ProtocolBase
{
	public const ushort PROTO_ID = 261;
	public P_CZ_QueryNewestReplays_Req():
		base(261,false){}
	/// <summary>
	/// No payload; the request is identified by id 261 alone.
	/// </summary>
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
	
	public P_CZ_QueryNewestReplays_Req DeepClone()
	{
		return new P_CZ_QueryNewestReplays_Req()
		{
};
	}	
}
public class P_ZC_QueryNewestReplays_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 262;
	public ErrorType code = new ErrorType();
	public System.Collections.Generic.List<ReplayData>  replays = new System.Collections.Generic.List<ReplayData>();
	public P_ZC_QueryNewestReplays_Ack():
		base(262,false){}
	/// <summary>
	/// The code is written first, then the list. The list is present whatever the code's value is,
	/// so a failure still carries a count byte, possibly zero.
	/// </summary>
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<ErrorType>(code);
		msg.Write((byte)replays.Count);
		for(int i = 0; i < replays.Count; ++i)
		{
			msg.Write<ReplayData>(replays[i]);
		}
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read<ErrorType>(ref code);
		// Cleared before reading, so the list ends up with exactly the count just read.
		replays.Clear();
		byte replaysCnt = 0;
		msg.Read(ref replaysCnt);
		for(int i = 0; i < replaysCnt; ++i)
		{
		    // A fresh ReplayData per element keeps the entries as separate objects.
		    ReplayData temp = new ReplayData();
			msg.Read<ReplayData>(ref temp);
		    replays.Add(temp);
		}
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_ZC_QueryNewestReplays_Ack DeepClone()
	{
		P_ZC_QueryNewestReplays_Ack temp = 
		new P_ZC_QueryNewestReplays_Ack();
		// The code is cloned first; then every ReplayData is cloned into the new list.
		temp.code = code.DeepClone();
		int count = replays.Count;
		temp.replays.Clear();
		for(int i = 0; i < count; ++i)
		{
		    temp.replays.Add(replays[i].DeepClone());
		}
		return temp;
	}	
}
/// <summary>
/// 网络延迟检测
/// </summary>
public class P_CG_LagCheckManager_Req : ProtocolBase
{
	/// <summary>
	/// Id 1016; the message has no fields, so its id is all that a reader gets besides whatever
	/// ProtocolBase reads.
	/// </summary>
	public const ushort PROTO_ID = 1016;
	public P_CG_LagCheckManager_Req():
		base(1016,false){}
	/// <summary>
	/// Adds no payload of its own.
	/// </summary>
	public override void WriteToMsg(NetMsg msg)
	{
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		// As with the other empty requests, reading is the base check and then the hand-off to
		// CommandFactory.
		CommandFactory.getInstance().UpdateProcessCmd(this);
		return true;
	}
	
	public P_CG_LagCheckManager_Req DeepClone()
	{
		return new P_CG_LagCheckManager_Req()
		{
};
	}	
}
}
