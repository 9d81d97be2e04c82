/*
 * Defines the messages the client and server exchange about a confraternity: listing members and
 * join applicants, joining, replying to applicants, leaving, ejecting, changing rank, leader, icon
 * and auto-join state, and starting or listing contribution work. Each class derives from
 * ProtocolBase and passes its own PROTO_ID to the base constructor. WriteToMsg puts the fields
 * into a NetMsg in a fixed order, and ReadFromMsg reads them back in that same order. A successful
 * read ends by handing the filled instance to the CommandFactory singleton through
 * UpdateProcessCmd. DeepClone builds a new instance whose fields come from their own DeepClone.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using inch.dramevo;


namespace inch.dramevo
{
	// 协议说明: 服务端确认仙盟成员列表请求
	//-----------------------------------
	public class  P_MC_ListConfraternityMember_Ack : ProtocolBase
	{		
		/// <summary>
		/// Handed to ProtocolBase by the constructor below. No two classes in this file use the
		/// same value, so each message type can be told apart by it.
		/// </summary>
		public const ushort PROTO_ID = 645;
		
		/// <summary>
		/// Result code. A value of 0 is the only case in which total travels with it, on both the
		/// write and the read side.
		/// </summary>
		public WORD code = new WORD();
		
		/// <summary>
		/// Sent and read only when code is 0. After a read with any other code, this field keeps
		/// whatever value it held before the read.
		/// </summary>
		public WORD total = new WORD();
		
		public P_MC_ListConfraternityMember_Ack()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			// code must go first, because the reader tests it before deciding whether to read
			// total. Swapping these two writes would break that test.
			msg.Write<WORD>(code);
			// For example, with code 0 the body is code then total, two WORDs. With code 3 the
			// body is code alone, and total is not sent.
			if (code.GetValue() == 0)
			{
			    msg.Write<WORD>(total);
			}
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			// The base class reads first. If that read fails, this method returns false without
			// touching code or total and without dispatching.
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<WORD>(ref code);
			// Mirrors the test in WriteToMsg, so the reader consumes exactly the fields the writer
			// produced.
			if (code.GetValue() == 0)
			{
			    msg.Read<WORD>(ref total);
			}
			// Dispatch comes last, after every field the code allows has been filled, so the
			// receiver gets this instance with its read completed.
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_ListConfraternityMember_Ack DeepClone()
		{
			   P_MC_ListConfraternityMember_Ack o = new P_MC_ListConfraternityMember_Ack();
			   // Each field is replaced by its own DeepClone rather than by a shared reference to
			   // this instance's object.
			   o.code = this.code.DeepClone();
			   o.total = this.total.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 服务端发送仙盟成员列表
	//-----------------------------------
	public class  P_MC_ListConfraternityMemberBody_Ntf : ProtocolBase
	{		
		public const ushort PROTO_ID = 630;
		
		/// <summary>
		/// Members carried by this notice. It is filled only by ReadFromMsg or by the caller, in
		/// list order.
		/// </summary>
		public List<ConfraternityMember> infos  = new List<ConfraternityMember>();
		
		public P_MC_ListConfraternityMemberBody_Ntf()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			// The count goes out as a single byte ahead of the entries, so the reader knows how
			// many ConfraternityMember records follow. An empty list writes only this zero byte.
			msg.Write((byte)infos.Count);
			for (int i = 0; i < infos.Count; i++)
				msg.Write<ConfraternityMember>(infos[i]);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Clearing first means a reused instance holds only the entries of the latest message,
			// rather than adding them to the old ones.
			infos.Clear();
			byte numinfos = 0;
			// Reads the one-byte count written by WriteToMsg, so the loop below runs between 0 and
			// 255 times. A count of 0 leaves the list empty and still dispatches.
			msg.Read(ref numinfos);
			for (int i = 0; i < numinfos; i++)
            {
                // A new object is made for each entry, so the list slots do not share one
                // instance.
                ConfraternityMember v = new ConfraternityMember();
				msg.Read<ConfraternityMember>(ref v);
				infos.Add(v);
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_ListConfraternityMemberBody_Ntf DeepClone()
		{
			   P_MC_ListConfraternityMemberBody_Ntf o = new P_MC_ListConfraternityMemberBody_Ntf();
			   // The source count is taken once. Elements are cloned by index into the cleared
			   // target list, so the copy has the same length and order as the original.
			   int l3 = this.infos.Count;
			   o.infos.Clear();
			   for (int i3 = 0; i3 < l3; i3++)
			   {
                   ConfraternityMember v4 = this.infos[i3].DeepClone();
			       o.infos.Add(v4);
			   }
			   return o;
		}
	}
	
	
	// 协议说明: 申请加入仙盟
	//-----------------------------------
	public class  P_CM_JoinConfraternity_Req : ProtocolBase
	{		
		public const ushort PROTO_ID = 653;
		
		/// <summary>
		/// The only payload is the confraternity identifier, written and read as one unit.
		/// </summary>
		public ConfraternityID id = new ConfraternityID();
		
		public P_CM_JoinConfraternity_Req()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<ConfraternityID>(id);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// The single field is read after a successful base read and just before dispatch.
			msg.Read<ConfraternityID>(ref id);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CM_JoinConfraternity_Req DeepClone()
		{
			   P_CM_JoinConfraternity_Req o = new P_CM_JoinConfraternity_Req();
			   // The identifier is cloned, not shared, between the original and the copy.
			   o.id = this.id.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 要求加入仙盟
	//-----------------------------------
	public class  P_MC_JoinConfraternity_Ack : ProtocolBase
	{		
		public const ushort PROTO_ID = 655;
		
		public WORD code = new WORD();
		
		public P_MC_JoinConfraternity_Ack()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			// Only the result code is sent. Unlike the list acknowledgements, no other field
			// depends on its value here.
			msg.Write<WORD>(code);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<WORD>(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_JoinConfraternity_Ack DeepClone()
		{
			   P_MC_JoinConfraternity_Ack o = new P_MC_JoinConfraternity_Ack();
			   o.code = this.code.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 申请加入仙盟
	//-----------------------------------
	public class  P_MC_JoinConfraternity_Ntf : ProtocolBase
	{		
		public const ushort PROTO_ID = 646;
		
		/// <summary>
		/// The whole applicant record is written and read as one JoinConfraternityChar.
		/// </summary>
		public JoinConfraternityChar charInfo = new JoinConfraternityChar();
		
		public P_MC_JoinConfraternity_Ntf()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<JoinConfraternityChar>(charInfo);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<JoinConfraternityChar>(ref charInfo);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_JoinConfraternity_Ntf DeepClone()
		{
			   P_MC_JoinConfraternity_Ntf o = new P_MC_JoinConfraternity_Ntf();
			   // The copy gets its own charInfo through that type's DeepClone.
			   o.charInfo = this.charInfo.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 申请列出申请加入仙盟的玩家
	//-----------------------------------
	public class  P_CM_ListJoinConfraternity_Req : ProtocolBase
	{		
		public const ushort PROTO_ID = 637;
		
		public P_CM_ListJoinConfraternity_Req()
        : base(PROTO_ID,false)
		{}
		/// <summary>
		/// Nothing is written, because this request has no fields.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
		
		}
		/// <summary>
		/// With no fields to read, a successful base read goes straight to dispatch.
		/// </summary>
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CM_ListJoinConfraternity_Req DeepClone()
		{
			   // With no fields to copy, a new instance is the whole clone.
			   P_CM_ListJoinConfraternity_Req o = new P_CM_ListJoinConfraternity_Req();
			   return o;
		}
	}
	
	
	// 协议说明: 服务端发送列出的申请加入仙盟的玩家列表
	//-----------------------------------
	public class  P_MC_ListJoinConfraternity_Ack : ProtocolBase
	{		
		public const ushort PROTO_ID = 654;
		
		public WORD code = new WORD();
		
		public WORD total = new WORD();
		
		public P_MC_ListJoinConfraternity_Ack()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			// Same layout as the member-list acknowledgement: code first, then total only when
			// code is 0.
			msg.Write<WORD>(code);
			if (code.GetValue() == 0)
			{
			    msg.Write<WORD>(total);
			}
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<WORD>(ref code);
			// If code is nonzero, total is skipped and keeps its prior value, matching what
			// WriteToMsg left out.
			if (code.GetValue() == 0)
			{
			    msg.Read<WORD>(ref total);
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_ListJoinConfraternity_Ack DeepClone()
		{
			   P_MC_ListJoinConfraternity_Ack o = new P_MC_ListJoinConfraternity_Ack();
			   o.code = this.code.DeepClone();
			   o.total = this.total.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 服务端智能发送列出的申请加入仙盟的玩家列表
	//-----------------------------------
	public class  P_MC_ListJoinConfraternityBody_Ntf : ProtocolBase
	{		
		public const ushort PROTO_ID = 622;
		
		/// <summary>
		/// Applicant records, one JoinConfraternityChar per entry, in the order they arrive.
		/// </summary>
		public List<JoinConfraternityChar> infos  = new List<JoinConfraternityChar>();
		
		public P_MC_ListJoinConfraternityBody_Ntf()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			// A one-byte count, then each applicant in list order. ReadFromMsg relies on the count
			// to know when to stop.
			msg.Write((byte)infos.Count);
			for (int i = 0; i < infos.Count; i++)
				msg.Write<JoinConfraternityChar>(infos[i]);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Cleared before reading, so entries from an earlier message on this instance do not
			// remain.
			infos.Clear();
			byte numinfos = 0;
			msg.Read(ref numinfos);
			for (int i = 0; i < numinfos; i++)
            {
                // A fresh record for each entry, so the list items stay separate objects.
                JoinConfraternityChar v = new JoinConfraternityChar();
				msg.Read<JoinConfraternityChar>(ref v);
				infos.Add(v);
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_ListJoinConfraternityBody_Ntf DeepClone()
		{
			   P_MC_ListJoinConfraternityBody_Ntf o = new P_MC_ListJoinConfraternityBody_Ntf();
			   // Each applicant record is cloned in index order into the copy's cleared list.
			   int l5 = this.infos.Count;
			   o.infos.Clear();
			   for (int i5 = 0; i5 < l5; i5++)
			   {
                   JoinConfraternityChar v6 = this.infos[i5].DeepClone();
			       o.infos.Add(v6);
			   }
			   return o;
		}
	}
	
	
	// 协议说明: 回复人的加入请求
	//-----------------------------------
	public class  P_CM_ReplyJoinConfraternity_Req : ProtocolBase
	{		
		public const ushort PROTO_ID = 618;
		
		/// <summary>
		/// The target character is a plain DWORD here, while the leave, eject and leader messages
		/// use the CharacterID type.
		/// </summary>
		public DWORD charID = new DWORD();
		
		public BYTE accept = new BYTE();
		
		public P_CM_ReplyJoinConfraternity_Req()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			// charID goes first, then the one-byte accept flag. ReadFromMsg takes them in the same
			// order.
			msg.Write<DWORD>(charID);
			msg.Write<BYTE>(accept);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<DWORD>(ref charID);
			msg.Read<BYTE>(ref accept);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CM_ReplyJoinConfraternity_Req DeepClone()
		{
			   P_CM_ReplyJoinConfraternity_Req o = new P_CM_ReplyJoinConfraternity_Req();
			   o.charID = this.charID.DeepClone();
			   // Both fields are cloned separately into the new request.
			   o.accept = this.accept.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 客户端的回复确认
	//-----------------------------------
	public class  P_MC_ReplyJoinConfraternity_Ack : ProtocolBase
	{		
		public const ushort PROTO_ID = 656;
		
		public WORD code = new WORD();
		
		/// <summary>
		/// Unlike the code-gated acknowledgements, charID is always written and read, whatever the
		/// value of code.
		/// </summary>
		public DWORD charID = new DWORD();
		
		public P_MC_ReplyJoinConfraternity_Ack()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			// Fixed layout: a WORD code followed by a DWORD charID, with no condition between
			// them.
			msg.Write<WORD>(code);
			msg.Write<DWORD>(charID);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<WORD>(ref code);
			msg.Read<DWORD>(ref charID);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_ReplyJoinConfraternity_Ack DeepClone()
		{
			   P_MC_ReplyJoinConfraternity_Ack o = new P_MC_ReplyJoinConfraternity_Ack();
			   o.code = this.code.DeepClone();
			   o.charID = this.charID.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 加入仙盟成功
	//-----------------------------------
	public class  P_MC_JoinedConfraternity_Ntf : ProtocolBase
	{		
		public const ushort PROTO_ID = 624;
		
		/// <summary>
		/// Identifier of the confraternity carried by this notice.
		/// </summary>
		public ConfraternityID id = new ConfraternityID();
		
		public P_MC_JoinedConfraternity_Ntf()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<ConfraternityID>(id);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Read into the existing field by reference after a successful base read.
			msg.Read<ConfraternityID>(ref id);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_JoinedConfraternity_Ntf DeepClone()
		{
			   P_MC_JoinedConfraternity_Ntf o = new P_MC_JoinedConfraternity_Ntf();
			   o.id = this.id.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 某人加入了仙盟
	//-----------------------------------
	public class  P_MC_SomeoneJoinedConfraternity_Brd : ProtocolBase
	{		
		public const ushort PROTO_ID = 643;
		
		/// <summary>
		/// The full member record is carried, in the same ConfraternityMember type used by the
		/// member-list notice.
		/// </summary>
		public ConfraternityMember member = new ConfraternityMember();
		
		public P_MC_SomeoneJoinedConfraternity_Brd()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<ConfraternityMember>(member);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// One member record is read, then the message is dispatched.
			msg.Read<ConfraternityMember>(ref member);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_SomeoneJoinedConfraternity_Brd DeepClone()
		{
			   P_MC_SomeoneJoinedConfraternity_Brd o = new P_MC_SomeoneJoinedConfraternity_Brd();
			   o.member = this.member.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 某人离开了仙盟
	//-----------------------------------
	public class  P_MC_SomeoneLeavedConfraternity_Brd : ProtocolBase
	{		
		public const ushort PROTO_ID = 649;
		
		/// <summary>
		/// Only the character identifier is sent. There is no result code in this broadcast.
		/// </summary>
		public CharacterID charID = new CharacterID();
		
		public P_MC_SomeoneLeavedConfraternity_Brd()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<CharacterID>(charID);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// The identifier is filled before dispatch, so the receiver sees which character it
			// concerns.
			msg.Read<CharacterID>(ref charID);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_SomeoneLeavedConfraternity_Brd DeepClone()
		{
			   P_MC_SomeoneLeavedConfraternity_Brd o = new P_MC_SomeoneLeavedConfraternity_Brd();
			   o.charID = this.charID.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 某人被逐出了仙盟
	//-----------------------------------
	public class  P_MC_SomeoneEjectedConfraternity_Brd : ProtocolBase
	{		
		public const ushort PROTO_ID = 633;
		
		/// <summary>
		/// Same single-field layout as the leave broadcast, but with its own PROTO_ID to tell the
		/// two apart.
		/// </summary>
		public CharacterID charID = new CharacterID();
		
		public P_MC_SomeoneEjectedConfraternity_Brd()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<CharacterID>(charID);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Reads the one CharacterID written by WriteToMsg.
			msg.Read<CharacterID>(ref charID);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_SomeoneEjectedConfraternity_Brd DeepClone()
		{
			   P_MC_SomeoneEjectedConfraternity_Brd o = new P_MC_SomeoneEjectedConfraternity_Brd();
			   o.charID = this.charID.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 请求离开仙盟
	//-----------------------------------
	public class  P_CM_LeaveConfraternity_Req : ProtocolBase
	{		
		public const ushort PROTO_ID = 640;
		
		public P_CM_LeaveConfraternity_Req()
        : base(PROTO_ID,false)
		{}
		/// <summary>
		/// This request has no fields, so nothing is written.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
		
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Dispatches right after the base read, since there is nothing else to read.
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CM_LeaveConfraternity_Req DeepClone()
		{
			   P_CM_LeaveConfraternity_Req o = new P_CM_LeaveConfraternity_Req();
			   return o;
		}
	}
	
	
	// 协议说明: 离开仙盟
	//-----------------------------------
	public class  P_MC_LeaveConfraternity_Ack : ProtocolBase
	{		
		public const ushort PROTO_ID = 626;
		
		/// <summary>
		/// The only field is the result code, written and read unconditionally.
		/// </summary>
		public WORD code = new WORD();
		
		public P_MC_LeaveConfraternity_Ack()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(code);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Reads the code that WriteToMsg wrote as the whole body.
			msg.Read<WORD>(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_LeaveConfraternity_Ack DeepClone()
		{
			   P_MC_LeaveConfraternity_Ack o = new P_MC_LeaveConfraternity_Ack();
			   o.code = this.code.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 请求逐出仙盟
	//-----------------------------------
	public class  P_CM_EjectConfraternity_Req : ProtocolBase
	{		
		public const ushort PROTO_ID = 647;
		
		/// <summary>
		/// The character to act on, written and read as a CharacterID.
		/// </summary>
		public CharacterID charID = new CharacterID();
		
		public P_CM_EjectConfraternity_Req()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<CharacterID>(charID);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Reads the single field, then dispatches.
			msg.Read<CharacterID>(ref charID);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CM_EjectConfraternity_Req DeepClone()
		{
			   P_CM_EjectConfraternity_Req o = new P_CM_EjectConfraternity_Req();
			   o.charID = this.charID.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 逐出仙盟
	//-----------------------------------
	public class  P_MC_EjectConfraternity_Ack : ProtocolBase
	{		
		public const ushort PROTO_ID = 642;
		
		/// <summary>
		/// Acknowledgement with only a result code, and no fields gated on it.
		/// </summary>
		public WORD code = new WORD();
		
		public P_MC_EjectConfraternity_Ack()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(code);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Reads the code that forms the whole body.
			msg.Read<WORD>(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_EjectConfraternity_Ack DeepClone()
		{
			   P_MC_EjectConfraternity_Ack o = new P_MC_EjectConfraternity_Ack();
			   o.code = this.code.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 服务端发送逐出仙盟
	//-----------------------------------
	public class  P_MC_EjectConfraternity_Ntf : ProtocolBase
	{		
		public const ushort PROTO_ID = 616;
		
		public P_MC_EjectConfraternity_Ntf()
        : base(PROTO_ID,false)
		{}
		/// <summary>
		/// This notice carries no fields, so nothing is written.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
		
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Dispatch is the only work after a successful base read.
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_EjectConfraternity_Ntf DeepClone()
		{
			   P_MC_EjectConfraternity_Ntf o = new P_MC_EjectConfraternity_Ntf();
			   return o;
		}
	}
	
	
	// 协议说明: 修改人的阶级
	//-----------------------------------
	public class  P_CM_ModifyConfraternityGradation_Req : ProtocolBase
	{		
		public const ushort PROTO_ID = 641;
		
		/// <summary>
		/// The character whose rank is to change.
		/// </summary>
		public CharacterID charID = new CharacterID();
		
		/// <summary>
		/// The new rank value, sent as one BYTE right after charID.
		/// </summary>
		public BYTE gradation = new BYTE();
		
		public P_CM_ModifyConfraternityGradation_Req()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			// Order is charID then gradation. ReadFromMsg reads them in that order, and reversing
			// either side would misalign the fields.
			msg.Write<CharacterID>(charID);
			msg.Write<BYTE>(gradation);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<CharacterID>(ref charID);
			msg.Read<BYTE>(ref gradation);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CM_ModifyConfraternityGradation_Req DeepClone()
		{
			   P_CM_ModifyConfraternityGradation_Req o = new P_CM_ModifyConfraternityGradation_Req();
			   // Both fields are cloned separately into the new request.
			   o.charID = this.charID.DeepClone();
			   o.gradation = this.gradation.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 确认修改阶级
	//-----------------------------------
	public class  P_MC_ModifyConfraternityGradation_Ack : ProtocolBase
	{		
		public const ushort PROTO_ID = 629;
		
		/// <summary>
		/// Result code only, with no field gated on its value.
		/// </summary>
		public WORD code = new WORD();
		
		public P_MC_ModifyConfraternityGradation_Ack()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(code);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Reads the single code field, then dispatches.
			msg.Read<WORD>(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_ModifyConfraternityGradation_Ack DeepClone()
		{
			   P_MC_ModifyConfraternityGradation_Ack o = new P_MC_ModifyConfraternityGradation_Ack();
			   o.code = this.code.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 服务抽发阶级改变
	//-----------------------------------
	public class  P_MC_ConfraternityGradationChanged_Brd : ProtocolBase
	{		
		public const ushort PROTO_ID = 639;
		
		/// <summary>
		/// Same two fields as the rank request: a CharacterID followed by a BYTE gradation.
		/// </summary>
		public CharacterID charID = new CharacterID();
		
		public BYTE gradation = new BYTE();
		
		public P_MC_ConfraternityGradationChanged_Brd()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			// Writes in the same order as the request, charID then gradation.
			msg.Write<CharacterID>(charID);
			msg.Write<BYTE>(gradation);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// The order matches WriteToMsg in this class.
			msg.Read<CharacterID>(ref charID);
			msg.Read<BYTE>(ref gradation);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_ConfraternityGradationChanged_Brd DeepClone()
		{
			   P_MC_ConfraternityGradationChanged_Brd o = new P_MC_ConfraternityGradationChanged_Brd();
			   o.charID = this.charID.DeepClone();
			   o.gradation = this.gradation.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 请求改变长老
	//-----------------------------------
	public class  P_CM_ChangeConfraternityLeader_Req : ProtocolBase
	{		
		public const ushort PROTO_ID = 631;
		
		/// <summary>
		/// The character named by this request, as a CharacterID.
		/// </summary>
		public CharacterID charID = new CharacterID();
		
		public P_CM_ChangeConfraternityLeader_Req()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<CharacterID>(charID);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Reads the single CharacterID, then dispatches.
			msg.Read<CharacterID>(ref charID);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CM_ChangeConfraternityLeader_Req DeepClone()
		{
			   P_CM_ChangeConfraternityLeader_Req o = new P_CM_ChangeConfraternityLeader_Req();
			   o.charID = this.charID.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 确认请求更换长老
	//-----------------------------------
	public class  P_MC_ChangeConfraternityLeader_Ack : ProtocolBase
	{		
		public const ushort PROTO_ID = 621;
		
		/// <summary>
		/// Result code only.
		/// </summary>
		public WORD code = new WORD();
		
		public P_MC_ChangeConfraternityLeader_Ack()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(code);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Reads the code that forms the whole body.
			msg.Read<WORD>(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_ChangeConfraternityLeader_Ack DeepClone()
		{
			   P_MC_ChangeConfraternityLeader_Ack o = new P_MC_ChangeConfraternityLeader_Ack();
			   o.code = this.code.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 服务端发送长老变更
	//-----------------------------------
	public class  P_MC_ConfraternityLeader_Brd : ProtocolBase
	{		
		public const ushort PROTO_ID = 625;
		
		/// <summary>
		/// The character carried by this broadcast, in the same type the request uses.
		/// </summary>
		public CharacterID charID = new CharacterID();
		
		public P_MC_ConfraternityLeader_Brd()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<CharacterID>(charID);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Reads the CharacterID, then dispatches.
			msg.Read<CharacterID>(ref charID);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_ConfraternityLeader_Brd DeepClone()
		{
			   P_MC_ConfraternityLeader_Brd o = new P_MC_ConfraternityLeader_Brd();
			   o.charID = this.charID.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 请求修改仙盟标识
	//-----------------------------------
	public class  P_CM_ModifyConfraternityIcon_Req : ProtocolBase
	{		
		public const ushort PROTO_ID = 688;
		
		/// <summary>
		/// The icon value, written and read as one ConfraternityIcon.
		/// </summary>
		public ConfraternityIcon icon = new ConfraternityIcon();
		
		public P_CM_ModifyConfraternityIcon_Req()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<ConfraternityIcon>(icon);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Reads the whole icon in one call after a successful base read.
			msg.Read<ConfraternityIcon>(ref icon);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CM_ModifyConfraternityIcon_Req DeepClone()
		{
			   P_CM_ModifyConfraternityIcon_Req o = new P_CM_ModifyConfraternityIcon_Req();
			   // The icon is cloned into the copy rather than shared.
			   o.icon = this.icon.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 确认修改仙盟标识
	//-----------------------------------
	public class  P_MC_ModifyConfraternityIcon_Ack : ProtocolBase
	{		
		public const ushort PROTO_ID = 689;
		
		/// <summary>
		/// Result code only, with no other field.
		/// </summary>
		public WORD code = new WORD();
		
		public P_MC_ModifyConfraternityIcon_Ack()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(code);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Reads the code, then dispatches.
			msg.Read<WORD>(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_ModifyConfraternityIcon_Ack DeepClone()
		{
			   P_MC_ModifyConfraternityIcon_Ack o = new P_MC_ModifyConfraternityIcon_Ack();
			   o.code = this.code.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 服务端发送仙盟标识变更
	//-----------------------------------
	public class  P_MC_ConfraternityIcon_Brd : ProtocolBase
	{		
		public const ushort PROTO_ID = 687;
		
		/// <summary>
		/// Uses the same ConfraternityIcon type as the request, written and read as one unit.
		/// </summary>
		public ConfraternityIcon icon = new ConfraternityIcon();
		
		public P_MC_ConfraternityIcon_Brd()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<ConfraternityIcon>(icon);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Reads the icon, then dispatches.
			msg.Read<ConfraternityIcon>(ref icon);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_ConfraternityIcon_Brd DeepClone()
		{
			   P_MC_ConfraternityIcon_Brd o = new P_MC_ConfraternityIcon_Brd();
			   o.icon = this.icon.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 请求修改仙盟自动加入状态
	//-----------------------------------
	public class  P_CM_ModifyConfraternityAutoJoin_Req : ProtocolBase
	{		
		public const ushort PROTO_ID = 686;
		
		/// <summary>
		/// A single BYTE is the whole payload.
		/// </summary>
		public BYTE autoJoin = new BYTE();
		
		public P_CM_ModifyConfraternityAutoJoin_Req()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(autoJoin);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Reads the one byte written by WriteToMsg.
			msg.Read<BYTE>(ref autoJoin);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CM_ModifyConfraternityAutoJoin_Req DeepClone()
		{
			   P_CM_ModifyConfraternityAutoJoin_Req o = new P_CM_ModifyConfraternityAutoJoin_Req();
			   o.autoJoin = this.autoJoin.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 确认修改仙盟自动加入状态
	//-----------------------------------
	public class  P_MC_ModifyConfraternityAutoJoin_Ack : ProtocolBase
	{		
		public const ushort PROTO_ID = 690;
		
		/// <summary>
		/// Result code only.
		/// </summary>
		public WORD code = new WORD();
		
		public P_MC_ModifyConfraternityAutoJoin_Ack()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(code);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Reads the code, then dispatches.
			msg.Read<WORD>(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_ModifyConfraternityAutoJoin_Ack DeepClone()
		{
			   P_MC_ModifyConfraternityAutoJoin_Ack o = new P_MC_ModifyConfraternityAutoJoin_Ack();
			   o.code = this.code.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 服务端发送仙盟自动加入状态变更
	//-----------------------------------
	public class  P_MC_ConfraternityAutoJoin_Brd : ProtocolBase
	{		
		public const ushort PROTO_ID = 685;
		
		/// <summary>
		/// The same single BYTE field as the request.
		/// </summary>
		public BYTE autoJoin = new BYTE();
		
		public P_MC_ConfraternityAutoJoin_Brd()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(autoJoin);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Reads the one byte, then dispatches.
			msg.Read<BYTE>(ref autoJoin);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_ConfraternityAutoJoin_Brd DeepClone()
		{
			   P_MC_ConfraternityAutoJoin_Brd o = new P_MC_ConfraternityAutoJoin_Brd();
			   o.autoJoin = this.autoJoin.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 请求开始黄河水利建设
	//-----------------------------------
	public class  P_CM_StartConfraternityContributeArmy_Req : ProtocolBase
	{		
		public const ushort PROTO_ID = 678;
		
		/// <summary>
		/// Entries sent with the start request, in list order.
		/// </summary>
		public List<ConfraternityContributeArmyItem> items  = new List<ConfraternityContributeArmyItem>();
		
		public P_CM_StartConfraternityContributeArmy_Req()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			// A one-byte count goes ahead of the items, the same scheme the list notices use, so
			// the reader knows how many entries to take. An empty list sends only a zero byte.
			msg.Write((byte)items.Count);
			for (int i = 0; i < items.Count; i++)
				msg.Write<ConfraternityContributeArmyItem>(items[i]);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Cleared first, so a reused instance holds only the entries just read.
			items.Clear();
			byte numitems = 0;
			// The count read here bounds the loop below to between 0 and 255 iterations.
			msg.Read(ref numitems);
			for (int i = 0; i < numitems; i++)
            {
                // A new item for each entry keeps the list elements distinct.
                ConfraternityContributeArmyItem v = new ConfraternityContributeArmyItem();
				msg.Read<ConfraternityContributeArmyItem>(ref v);
				items.Add(v);
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CM_StartConfraternityContributeArmy_Req DeepClone()
		{
			   P_CM_StartConfraternityContributeArmy_Req o = new P_CM_StartConfraternityContributeArmy_Req();
			   // The count is taken once, and each item is cloned in index order, so the copy
			   // keeps the same length and order.
			   int l1 = this.items.Count;
			   o.items.Clear();
			   for (int i1 = 0; i1 < l1; i1++)
			   {
                   ConfraternityContributeArmyItem v2 = this.items[i1].DeepClone();
			       o.items.Add(v2);
			   }
			   return o;
		}
	}
	
	
	// 协议说明: 确认开始黄河水利建设
	//-----------------------------------
	public class  P_MC_StartConfraternityContributeArmy_Ack : ProtocolBase
	{		
		public const ushort PROTO_ID = 672;
		
		/// <summary>
		/// Result code only, written and read with no condition.
		/// </summary>
		public WORD code = new WORD();
		
		public P_MC_StartConfraternityContributeArmy_Ack()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(code);
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Reads the code, then dispatches.
			msg.Read<WORD>(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_StartConfraternityContributeArmy_Ack DeepClone()
		{
			   P_MC_StartConfraternityContributeArmy_Ack o = new P_MC_StartConfraternityContributeArmy_Ack();
			   o.code = this.code.DeepClone();
			   return o;
		}
	}
	
	
	// 协议说明: 仙盟成员请求黄河建设情况
	//-----------------------------------
	public class  P_CM_ListConfraternityContributeArmyInfo_Req : ProtocolBase
	{		
		public const ushort PROTO_ID = 683;
		
		public P_CM_ListConfraternityContributeArmyInfo_Req()
        : base(PROTO_ID,false)
		{}
		/// <summary>
		/// This request has no fields, so nothing is written.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
		
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Dispatches as soon as the base read succeeds.
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CM_ListConfraternityContributeArmyInfo_Req DeepClone()
		{
			   P_CM_ListConfraternityContributeArmyInfo_Req o = new P_CM_ListConfraternityContributeArmyInfo_Req();
			   return o;
		}
	}
	
	
	// 协议说明: 服务端确认黄河建设情况请求
	//-----------------------------------
	public class  P_MC_ListConfraternityContributeArmyInfo_Ack : ProtocolBase
	{		
		public const ushort PROTO_ID = 670;
		
		/// <summary>
		/// Result code. Only the value 0 makes total part of the message.
		/// </summary>
		public WORD code = new WORD();
		
		/// <summary>
		/// Present on the wire only when code is 0. Otherwise a read leaves its earlier value in
		/// place.
		/// </summary>
		public WORD total = new WORD();
		
		public P_MC_ListConfraternityContributeArmyInfo_Ack()
        : base(PROTO_ID,false)
		{}
		public override void WriteToMsg(NetMsg msg)
		{
			// code is written first so the reader can test it before deciding whether total
			// follows.
			msg.Write<WORD>(code);
			// For example, code 0 gives the body code then total, while code 5 gives code alone.
			if (code.GetValue() == 0)
			{
			    msg.Write<WORD>(total);
			}
		}
		public override  bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<WORD>(ref code);
			// The same test as in WriteToMsg keeps the read aligned with what was written.
			if (code.GetValue() == 0)
			{
			    msg.Read<WORD>(ref total);
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_ListConfraternityContributeArmyInfo_Ack DeepClone()
		{
			   P_MC_ListConfraternityContributeArmyInfo_Ack o = new P_MC_ListConfraternityContributeArmyInfo_Ack();
			   // Both fields are cloned, including total even when code is nonzero.
			   o.code = this.code.DeepClone();
			   o.total = this.total.DeepClone();
			   return o;
		}
	}
}
