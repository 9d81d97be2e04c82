using System.Collections.Generic;
using System;
using inch.dramevo;
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace inch.dramevo
{
	/// <summary>
	/// 10.52	增加副本场景(向地图服务器发送)
	/// </summary>
	public class P_CZ_CreateNewInstance_Req : ProtocolBase
	{
		/// <summary>
		/// Identifies this message type to the base class. Keep it unique among all messages,
		/// because the value is passed to the base constructor and is the only type tag this class
		/// supplies.
		/// </summary>
		public const ushort	PROTO_ID = 150;

		public DWORD	instID = new DWORD();
		public List<UnitDefendInfo> 	vecUnitDefendInfo = new List<UnitDefendInfo>();

		/// <summary>
		/// 10.52	增加副本场景(向地图服务器发送)构造函数
		/// </summary>
		public P_CZ_CreateNewInstance_Req()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 10.52	增加副本场景(向地图服务器发送) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			// Fields are written in declaration order, and ReadFromMsg reads them back in exactly
			// this order. Reordering either side shifts every later field on the wire.
			msg.Write(instID);
			// The list length travels as a single byte, so the list must hold at most 255 entries.
			// The loop below still writes every element, so with 300 entries the prefix would read
			// 44 while 300 elements follow, and the reader would go out of step.
			msg.Write((byte)vecUnitDefendInfo.Count);
			for(int i=0;i<vecUnitDefendInfo.Count;++i)
			{
				msg.Write(vecUnitDefendInfo[i]);
			}
		}

		/// <summary>
		/// 10.52	增加副本场景(向地图服务器发送) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			// The base class gets the first chance to parse. On failure this returns before any
			// field is touched, so a rejected message leaves the previous contents in place and is
			// never dispatched.
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref instID);
			// Cleared first so that parsing into a reused instance replaces the list rather than
			// appending to what the last message left there.
			vecUnitDefendInfo.Clear();
			// Must be a byte to match the one-byte length written by WriteToMsg. A wider type
			// would consume the following element bytes as part of the count.
			byte uiSizevecUnitDefendInfo = 0;
			msg.Read(ref uiSizevecUnitDefendInfo);
			// A count of zero reads no elements and leaves the list empty, which is a valid
			// message.
			for(int i=0;i<uiSizevecUnitDefendInfo;++i)
			{
				// A fresh element is created on each pass so every list entry is a separate object
				// rather than one instance overwritten repeatedly.
				UnitDefendInfo element = new UnitDefendInfo();
				msg.Read(ref element);
				vecUnitDefendInfo.Add( element );
			}
			// Dispatch happens only after every field has been read, so handlers never see a
			// partly filled message.
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 10.52	增加副本场景(向地图服务器发送) 深拷贝函数
		/// </summary>
		public P_CZ_CreateNewInstance_Req DeepClone()
		{
			P_CZ_CreateNewInstance_Req other = new P_CZ_CreateNewInstance_Req();
			// Each field is cloned rather than assigned, so changes to the copy do not reach the
			// original through shared field objects.
			other.instID = this.instID.DeepClone();
			int vecUnitDefendInfoCount = this.vecUnitDefendInfo.Count;
			// The new instance starts with an empty list from its field initializer, so clearing
			// it here changes nothing. Each element is then cloned one by one, so the two lists
			// never share entries.
			other.vecUnitDefendInfo.Clear();
			for( int i=0;i<vecUnitDefendInfoCount;++i )
			{
				other.vecUnitDefendInfo.Add( this.vecUnitDefendInfo[i].DeepClone() );
			}
			return other;
		}
	}

	/// <summary>
	/// 10.51	增加副本场景(向客户端返回)
	/// </summary>
	public class P_ZC_CreateNewInstance_Ack : ProtocolBase
	{
		/// <summary>
		/// The acknowledgement uses its own identifier, separate from the request's 150. Keep both
		/// unique so replies and requests are never confused.
		/// </summary>
		public const ushort	PROTO_ID = 148;

		/// <summary>
		/// Result of the request. This message carries only this field, so a reply says whether the
		/// instance was created but returns no other data.
		/// </summary>
		public ErrorType	code = new ErrorType();

		/// <summary>
		/// 10.51	增加副本场景(向客户端返回)构造函数
		/// </summary>
		public P_ZC_CreateNewInstance_Ack()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 10.51	增加副本场景(向客户端返回) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
		}

		/// <summary>
		/// 10.51	增加副本场景(向客户端返回) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			// The whole body is this one field, so a reply that fails inside the base check is
			// dropped before any result is stored or dispatched.
			msg.Read(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 10.51	增加副本场景(向客户端返回) 深拷贝函数
		/// </summary>
		public P_ZC_CreateNewInstance_Ack DeepClone()
		{
			P_ZC_CreateNewInstance_Ack other = new P_ZC_CreateNewInstance_Ack();
			other.code = this.code.DeepClone();
			return other;
		}
	}

	/// <summary>
	/// 10.53	删除已经存在的副本场景(向地图服务器发送)
	/// </summary>
	public class P_CZ_DeleteExistInstance_Req : ProtocolBase
	{
		public const ushort	PROTO_ID = 147;

		/// <summary>
		/// Names the instance to delete. It uses the same DWORD width as the create request, so the
		/// two messages can refer to the same identifier.
		/// </summary>
		public DWORD	instID = new DWORD();

		/// <summary>
		/// 10.53	删除已经存在的副本场景(向地图服务器发送)构造函数
		/// </summary>
		public P_CZ_DeleteExistInstance_Req()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 10.53	删除已经存在的副本场景(向地图服务器发送) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(instID);
		}

		/// <summary>
		/// 10.53	删除已经存在的副本场景(向地图服务器发送) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Only the identifier is read. Nothing else follows it in the body.
			msg.Read(ref instID);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 10.53	删除已经存在的副本场景(向地图服务器发送) 深拷贝函数
		/// </summary>
		public P_CZ_DeleteExistInstance_Req DeepClone()
		{
			P_CZ_DeleteExistInstance_Req other = new P_CZ_DeleteExistInstance_Req();
			other.instID = this.instID.DeepClone();
			return other;
		}
	}

	/// <summary>
	/// 10.54	删除已经存在的副本场景(向客户端返回)
	/// </summary>
	public class P_ZC_DeleteExistInstance_Ack : ProtocolBase
	{
		public const ushort	PROTO_ID = 149;

		public ErrorType	code = new ErrorType();

		/// <summary>
		/// 10.54	删除已经存在的副本场景(向客户端返回)构造函数
		/// </summary>
		public P_ZC_DeleteExistInstance_Ack()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 10.54	删除已经存在的副本场景(向客户端返回) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
		}

		/// <summary>
		/// 10.54	删除已经存在的副本场景(向客户端返回) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 10.54	删除已经存在的副本场景(向客户端返回) 深拷贝函数
		/// </summary>
		public P_ZC_DeleteExistInstance_Ack DeepClone()
		{
			P_ZC_DeleteExistInstance_Ack other = new P_ZC_DeleteExistInstance_Ack();
			other.code = this.code.DeepClone();
			return other;
		}
	}

	/// <summary>
	/// 10.55	载入副本信息(向地图服务器发送)
	/// </summary>
	public class P_CZ_LoadInstanceInfo_Req : ProtocolBase
	{
		public const ushort	PROTO_ID = 181;

		/// <summary>
		/// Same identifier width as the create and delete requests.
		/// </summary>
		public DWORD	instID = new DWORD();

		/// <summary>
		/// 10.55	载入副本信息(向地图服务器发送)构造函数
		/// </summary>
		public P_CZ_LoadInstanceInfo_Req()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 10.55	载入副本信息(向地图服务器发送) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(instID);
		}

		/// <summary>
		/// 10.55	载入副本信息(向地图服务器发送) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref instID);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 10.55	载入副本信息(向地图服务器发送) 深拷贝函数
		/// </summary>
		public P_CZ_LoadInstanceInfo_Req DeepClone()
		{
			P_CZ_LoadInstanceInfo_Req other = new P_CZ_LoadInstanceInfo_Req();
			other.instID = this.instID.DeepClone();
			return other;
		}
	}

	/// <summary>
	/// 10.56	载入副本信息(向客户端返回)
	/// </summary>
	public class P_ZC_LoadInstanceInfo_Ack : ProtocolBase
	{
		public const ushort	PROTO_ID = 180;

		/// <summary>
		/// The result code comes first on the wire, ahead of the identifier and the list. Its
		/// position must stay first on both the write side and the read side.
		/// </summary>
		public ErrorType	code = new ErrorType();
		public DWORD	instID = new DWORD();
		public List<UnitDefendInfo> 	vecUnitDefendInfo = new List<UnitDefendInfo>();

		/// <summary>
		/// 10.56	载入副本信息(向客户端返回)构造函数
		/// </summary>
		public P_ZC_LoadInstanceInfo_Ack()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 10.56	载入副本信息(向客户端返回) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
			msg.Write(instID);
			// Same one-byte length limit as the create request: at most 255 defence entries, or
			// the prefix wraps and the receiver misparses.
			msg.Write((byte)vecUnitDefendInfo.Count);
			for(int i=0;i<vecUnitDefendInfo.Count;++i)
			{
				msg.Write(vecUnitDefendInfo[i]);
			}
		}

		/// <summary>
		/// 10.56	载入副本信息(向客户端返回) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			msg.Read(ref instID);
			// Cleared before reading so a reused instance holds only this reply's entries.
			vecUnitDefendInfo.Clear();
			byte uiSizevecUnitDefendInfo = 0;
			// Read as a single byte to mirror the writer. An empty list arrives as 0 and yields no
			// entries.
			msg.Read(ref uiSizevecUnitDefendInfo);
			for(int i=0;i<uiSizevecUnitDefendInfo;++i)
			{
				UnitDefendInfo element = new UnitDefendInfo();
				msg.Read(ref element);
				vecUnitDefendInfo.Add( element );
			}
			// Dispatched only after the identifier and the full list are in place.
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 10.56	载入副本信息(向客户端返回) 深拷贝函数
		/// </summary>
		public P_ZC_LoadInstanceInfo_Ack DeepClone()
		{
			P_ZC_LoadInstanceInfo_Ack other = new P_ZC_LoadInstanceInfo_Ack();
			other.code = this.code.DeepClone();
			other.instID = this.instID.DeepClone();
			int vecUnitDefendInfoCount = this.vecUnitDefendInfo.Count;
			// The copy's list is already empty when it is constructed. Elements are cloned
			// individually so the copy owns its entries.
			other.vecUnitDefendInfo.Clear();
			for( int i=0;i<vecUnitDefendInfoCount;++i )
			{
				other.vecUnitDefendInfo.Add( this.vecUnitDefendInfo[i].DeepClone() );
			}
			return other;
		}
	}
	/// <summary>
	/// 11.20	物品表GM(gm-> 地图)
	/// </summary>
	public class P_CZ_GMCreateItem_Req : ProtocolBase
	{
		public const ushort	PROTO_ID = 192;

		/// <summary>
		/// Both the item index and the count are WORD fields, so each value must fit that type.
		/// </summary>
		public WORD	itemIndex = new WORD();
		public WORD	itemNum = new WORD();

		/// <summary>
		/// 11.20	物品表GM(gm-> 地图)构造函数
		/// </summary>
		public P_CZ_GMCreateItem_Req()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 11.20	物品表GM(gm-> 地图) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(itemIndex);
			msg.Write(itemNum);
		}

		/// <summary>
		/// 11.20	物品表GM(gm-> 地图) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Index is read before count, matching the write order above.
			msg.Read(ref itemIndex);
			msg.Read(ref itemNum);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 11.20	物品表GM(gm-> 地图) 深拷贝函数
		/// </summary>
		public P_CZ_GMCreateItem_Req DeepClone()
		{
			P_CZ_GMCreateItem_Req other = new P_CZ_GMCreateItem_Req();
			other.itemIndex = this.itemIndex.DeepClone();
			other.itemNum = this.itemNum.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 11.21	物品表GM(地图-> gm)
	/// </summary>
	public class P_ZC_GMCreateItem_Ack : ProtocolBase
	{
		public const ushort	PROTO_ID = 193;

		public ErrorType	code = new ErrorType();
		/// <summary>
		/// Returned alongside the result code. The write and read order is code first, then this
		/// identifier.
		/// </summary>
		public DWORD	itemInstanceID = new DWORD();

		/// <summary>
		/// 11.21	物品表GM(地图-> gm)构造函数
		/// </summary>
		public P_ZC_GMCreateItem_Ack()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 11.21	物品表GM(地图-> gm) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
			msg.Write(itemInstanceID);
		}

		/// <summary>
		/// 11.21	物品表GM(地图-> gm) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			msg.Read(ref itemInstanceID);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 11.21	物品表GM(地图-> gm) 深拷贝函数
		/// </summary>
		public P_ZC_GMCreateItem_Ack DeepClone()
		{
			P_ZC_GMCreateItem_Ack other = new P_ZC_GMCreateItem_Ack();
			other.code = this.code.DeepClone();
			other.itemInstanceID = this.itemInstanceID.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 11.25	添加资源(gm-> 地图)
	/// </summary>
	public class P_CZ_GMAddRes_Req : ProtocolBase
	{
		public const ushort	PROTO_ID = 198;

		/// <summary>
		/// Resource type is one byte, while the amount uses the wider DWORD.
		/// </summary>
		public BYTE	resType = new BYTE();
		public DWORD	resNum = new DWORD();

		/// <summary>
		/// 11.25	添加资源(gm-> 地图)构造函数
		/// </summary>
		public P_CZ_GMAddRes_Req()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 11.25	添加资源(gm-> 地图) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(resType);
			msg.Write(resNum);
		}

		/// <summary>
		/// 11.25	添加资源(gm-> 地图) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Type comes before amount on the wire, matching WriteToMsg.
			msg.Read(ref resType);
			msg.Read(ref resNum);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 11.25	添加资源(gm-> 地图) 深拷贝函数
		/// </summary>
		public P_CZ_GMAddRes_Req DeepClone()
		{
			P_CZ_GMAddRes_Req other = new P_CZ_GMAddRes_Req();
			other.resType = this.resType.DeepClone();
			other.resNum = this.resNum.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 11.26	添加资源(地图-> gm)
	/// </summary>
	public class P_ZC_GMAddRes_Ack : ProtocolBase
	{
		public const ushort	PROTO_ID = 199;

		/// <summary>
		/// The reply echoes the type and amount after the code, so all three fields must stay in
		/// this order on both sides.
		/// </summary>
		public ErrorType	code = new ErrorType();
		public BYTE	resType = new BYTE();
		public DWORD	resNum = new DWORD();

		/// <summary>
		/// 11.26	添加资源(地图-> gm)构造函数
		/// </summary>
		public P_ZC_GMAddRes_Ack()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 11.26	添加资源(地图-> gm) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
			msg.Write(resType);
			msg.Write(resNum);
		}

		/// <summary>
		/// 11.26	添加资源(地图-> gm) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			msg.Read(ref resType);
			msg.Read(ref resNum);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 11.26	添加资源(地图-> gm) 深拷贝函数
		/// </summary>
		public P_ZC_GMAddRes_Ack DeepClone()
		{
			P_ZC_GMAddRes_Ack other = new P_ZC_GMAddRes_Ack();
			other.code = this.code.DeepClone();
			other.resType = this.resType.DeepClone();
			other.resNum = this.resNum.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 2.1001	设置机器人开关(gm-> 地图)
	/// </summary>
	public class P_CZ_GMSetRobotFlags_Req : ProtocolBase
	{
		/// <summary>
		/// Identifiers in this group are not sequential with their replies; for example, this
		/// request is 439 and its reply is 441. Look each one up rather than computing it.
		/// </summary>
		public const ushort	PROTO_ID = 439;

		public DWORD	robotFlags = new DWORD();

		/// <summary>
		/// 2.1001	设置机器人开关(gm-> 地图)构造函数
		/// </summary>
		public P_CZ_GMSetRobotFlags_Req()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 2.1001	设置机器人开关(gm-> 地图) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(robotFlags);
		}

		/// <summary>
		/// 2.1001	设置机器人开关(gm-> 地图) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			// A single DWORD is the whole body.
			msg.Read(ref robotFlags);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 2.1001	设置机器人开关(gm-> 地图) 深拷贝函数
		/// </summary>
		public P_CZ_GMSetRobotFlags_Req DeepClone()
		{
			P_CZ_GMSetRobotFlags_Req other = new P_CZ_GMSetRobotFlags_Req();
			other.robotFlags = this.robotFlags.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 2.1002	设置机器人开关(地图-> gm)
	/// </summary>
	public class P_ZC_GMSetRobotFlags_Ack : ProtocolBase
	{
		public const ushort	PROTO_ID = 441;

		public ErrorType	code = new ErrorType();

		/// <summary>
		/// 2.1002	设置机器人开关(地图-> gm)构造函数
		/// </summary>
		public P_ZC_GMSetRobotFlags_Ack()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 2.1002	设置机器人开关(地图-> gm) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
		}

		/// <summary>
		/// 2.1002	设置机器人开关(地图-> gm) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 2.1002	设置机器人开关(地图-> gm) 深拷贝函数
		/// </summary>
		public P_ZC_GMSetRobotFlags_Ack DeepClone()
		{
			P_ZC_GMSetRobotFlags_Ack other = new P_ZC_GMSetRobotFlags_Ack();
			other.code = this.code.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 2.1003	设置聚宝盆(gm-> 地图)
	/// </summary>
	public class P_CZ_GMSetScore_Req : ProtocolBase
	{
		/// <summary>
		/// This request's identifier, 440, sits between the robot-flag request (439) and its reply
		/// (441). Renumbering either message must keep all of them distinct.
		/// </summary>
		public const ushort	PROTO_ID = 440;

		public DWORD	score = new DWORD();

		/// <summary>
		/// 2.1003	设置聚宝盆(gm-> 地图)构造函数
		/// </summary>
		public P_CZ_GMSetScore_Req()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 2.1003	设置聚宝盆(gm-> 地图) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(score);
		}

		/// <summary>
		/// 2.1003	设置聚宝盆(gm-> 地图) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref score);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 2.1003	设置聚宝盆(gm-> 地图) 深拷贝函数
		/// </summary>
		public P_CZ_GMSetScore_Req DeepClone()
		{
			P_CZ_GMSetScore_Req other = new P_CZ_GMSetScore_Req();
			other.score = this.score.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 2.1004	设置聚宝盆(地图-> gm)
	/// </summary>
	public class P_ZC_GMSetScore_Ack : ProtocolBase
	{
		/// <summary>
		/// The reply identifier, 437, is lower than its request's 440, so no fixed offset links the
		/// two.
		/// </summary>
		public const ushort	PROTO_ID = 437;

		public ErrorType	code = new ErrorType();

		/// <summary>
		/// 2.1004	设置聚宝盆(地图-> gm)构造函数
		/// </summary>
		public P_ZC_GMSetScore_Ack()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 2.1004	设置聚宝盆(地图-> gm) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
		}

		/// <summary>
		/// 2.1004	设置聚宝盆(地图-> gm) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 2.1004	设置聚宝盆(地图-> gm) 深拷贝函数
		/// </summary>
		public P_ZC_GMSetScore_Ack DeepClone()
		{
			P_ZC_GMSetScore_Ack other = new P_ZC_GMSetScore_Ack();
			other.code = this.code.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 2.1005	设置技能积分(gm-> 地图)
	/// </summary>
	public class P_CZ_GMSetSkillPt_Req : ProtocolBase
	{
		public const ushort	PROTO_ID = 442;

		/// <summary>
		/// A single DWORD value is the whole request body.
		/// </summary>
		public DWORD	skillPt = new DWORD();

		/// <summary>
		/// 2.1005	设置技能积分(gm-> 地图)构造函数
		/// </summary>
		public P_CZ_GMSetSkillPt_Req()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 2.1005	设置技能积分(gm-> 地图) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(skillPt);
		}

		/// <summary>
		/// 2.1005	设置技能积分(gm-> 地图) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref skillPt);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 2.1005	设置技能积分(gm-> 地图) 深拷贝函数
		/// </summary>
		public P_CZ_GMSetSkillPt_Req DeepClone()
		{
			P_CZ_GMSetSkillPt_Req other = new P_CZ_GMSetSkillPt_Req();
			other.skillPt = this.skillPt.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 2.1006	设置技能积分(地图-> gm)
	/// </summary>
	public class P_ZC_GMSetSkillPt_Ack : ProtocolBase
	{
		public const ushort	PROTO_ID = 443;

		public ErrorType	code = new ErrorType();

		/// <summary>
		/// 2.1006	设置技能积分(地图-> gm)构造函数
		/// </summary>
		public P_ZC_GMSetSkillPt_Ack()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 2.1006	设置技能积分(地图-> gm) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
		}

		/// <summary>
		/// 2.1006	设置技能积分(地图-> gm) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 2.1006	设置技能积分(地图-> gm) 深拷贝函数
		/// </summary>
		public P_ZC_GMSetSkillPt_Ack DeepClone()
		{
			P_ZC_GMSetSkillPt_Ack other = new P_ZC_GMSetSkillPt_Ack();
			other.code = this.code.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 2.1401	设置各种资源数量(gm-> 地图)
	/// </summary>
	public class P_CZ_GMSetResNum_Req : ProtocolBase
	{
		public const ushort	PROTO_ID = 450;

		/// <summary>
		/// Same layout as the add-resource request, one byte of type then a DWORD amount, but a
		/// separate identifier so the receiver can tell the two apart.
		/// </summary>
		public BYTE	resType = new BYTE();
		public DWORD	resNum = new DWORD();

		/// <summary>
		/// 2.1401	设置各种资源数量(gm-> 地图)构造函数
		/// </summary>
		public P_CZ_GMSetResNum_Req()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 2.1401	设置各种资源数量(gm-> 地图) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(resType);
			msg.Write(resNum);
		}

		/// <summary>
		/// 2.1401	设置各种资源数量(gm-> 地图) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref resType);
			msg.Read(ref resNum);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 2.1401	设置各种资源数量(gm-> 地图) 深拷贝函数
		/// </summary>
		public P_CZ_GMSetResNum_Req DeepClone()
		{
			P_CZ_GMSetResNum_Req other = new P_CZ_GMSetResNum_Req();
			other.resType = this.resType.DeepClone();
			other.resNum = this.resNum.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 2.1402	设置各种资源数量(地图-> gm)
	/// </summary>
	public class P_ZC_GMSetResNum_Ack : ProtocolBase
	{
		public const ushort	PROTO_ID = 451;

		/// <summary>
		/// Like the add-resource reply, this echoes the type and amount after the code.
		/// </summary>
		public ErrorType	code = new ErrorType();
		public BYTE	resType = new BYTE();
		public DWORD	resNum = new DWORD();

		/// <summary>
		/// 2.1402	设置各种资源数量(地图-> gm)构造函数
		/// </summary>
		public P_ZC_GMSetResNum_Ack()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 2.1402	设置各种资源数量(地图-> gm) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
			msg.Write(resType);
			msg.Write(resNum);
		}

		/// <summary>
		/// 2.1402	设置各种资源数量(地图-> gm) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			msg.Read(ref resType);
			msg.Read(ref resNum);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 2.1402	设置各种资源数量(地图-> gm) 深拷贝函数
		/// </summary>
		public P_ZC_GMSetResNum_Ack DeepClone()
		{
			P_ZC_GMSetResNum_Ack other = new P_ZC_GMSetResNum_Ack();
			other.code = this.code.DeepClone();
			other.resType = this.resType.DeepClone();
			other.resNum = this.resNum.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 10.1401	伙伴GM(gm-> 地图)
	/// </summary>
	public class P_CZ_GMGetHero_Req : ProtocolBase
	{
		/// <summary>
		/// The request is 436 and its reply is 438. As elsewhere, the pairing is by class, not by
		/// arithmetic.
		/// </summary>
		public const ushort	PROTO_ID = 436;

		public DWORD	heroID = new DWORD();

		/// <summary>
		/// 10.1401	伙伴GM(gm-> 地图)构造函数
		/// </summary>
		public P_CZ_GMGetHero_Req()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 10.1401	伙伴GM(gm-> 地图) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(heroID);
		}

		/// <summary>
		/// 10.1401	伙伴GM(gm-> 地图) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref heroID);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 10.1401	伙伴GM(gm-> 地图) 深拷贝函数
		/// </summary>
		public P_CZ_GMGetHero_Req DeepClone()
		{
			P_CZ_GMGetHero_Req other = new P_CZ_GMGetHero_Req();
			other.heroID = this.heroID.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 10.1402	伙伴GM(地图-> gm)
	/// </summary>
	public class P_ZC_GMGetHero_Ack : ProtocolBase
	{
		public const ushort	PROTO_ID = 438;

		public ErrorType	code = new ErrorType();

		/// <summary>
		/// 10.1402	伙伴GM(地图-> gm)构造函数
		/// </summary>
		public P_ZC_GMGetHero_Ack()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 10.1402	伙伴GM(地图-> gm) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
		}

		/// <summary>
		/// 10.1402	伙伴GM(地图-> gm) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 10.1402	伙伴GM(地图-> gm) 深拷贝函数
		/// </summary>
		public P_ZC_GMGetHero_Ack DeepClone()
		{
			P_ZC_GMGetHero_Ack other = new P_ZC_GMGetHero_Ack();
			other.code = this.code.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 2.1602	设置伙伴等级(gm-> 地图)
	/// </summary>
	public class P_CZ_GMSetHeroLv_Req : ProtocolBase
	{
		public const ushort	PROTO_ID = 454;

		public DWORD	heroID = new DWORD();
		/// <summary>
		/// The level is a single byte, so it is limited to 0 to 255.
		/// </summary>
		public BYTE	heroLv = new BYTE();

		/// <summary>
		/// 2.1602	设置伙伴等级(gm-> 地图)构造函数
		/// </summary>
		public P_CZ_GMSetHeroLv_Req()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 2.1602	设置伙伴等级(gm-> 地图) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(heroID);
			msg.Write(heroLv);
		}

		/// <summary>
		/// 2.1602	设置伙伴等级(gm-> 地图) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			// The identifier is read before the level, matching the write order.
			msg.Read(ref heroID);
			msg.Read(ref heroLv);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 2.1602	设置伙伴等级(gm-> 地图) 深拷贝函数
		/// </summary>
		public P_CZ_GMSetHeroLv_Req DeepClone()
		{
			P_CZ_GMSetHeroLv_Req other = new P_CZ_GMSetHeroLv_Req();
			other.heroID = this.heroID.DeepClone();
			other.heroLv = this.heroLv.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 2.1603	设置伙伴等级(地图-> gm)
	/// </summary>
	public class P_ZC_GMSetHeroLv_Ack : ProtocolBase
	{
		public const ushort	PROTO_ID = 455;

		public ErrorType	code = new ErrorType();

		/// <summary>
		/// 2.1603	设置伙伴等级(地图-> gm)构造函数
		/// </summary>
		public P_ZC_GMSetHeroLv_Ack()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 2.1603	设置伙伴等级(地图-> gm) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
		}

		/// <summary>
		/// 2.1603	设置伙伴等级(地图-> gm) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 2.1603	设置伙伴等级(地图-> gm) 深拷贝函数
		/// </summary>
		public P_ZC_GMSetHeroLv_Ack DeepClone()
		{
			P_ZC_GMSetHeroLv_Ack other = new P_ZC_GMSetHeroLv_Ack();
			other.code = this.code.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 2.1701	设置伙伴强化次数(gm-> 地图)
	/// </summary>
	public class P_CZ_GMSetHeroEnhanceTimes_Req : ProtocolBase
	{
		public const ushort	PROTO_ID = 459;

		public DWORD	heroID = new DWORD();
		/// <summary>
		/// The count is a full DWORD, unlike the one-byte level field in the level message.
		/// </summary>
		public DWORD	times = new DWORD();

		/// <summary>
		/// 2.1701	设置伙伴强化次数(gm-> 地图)构造函数
		/// </summary>
		public P_CZ_GMSetHeroEnhanceTimes_Req()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 2.1701	设置伙伴强化次数(gm-> 地图) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(heroID);
			msg.Write(times);
		}

		/// <summary>
		/// 2.1701	设置伙伴强化次数(gm-> 地图) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref heroID);
			msg.Read(ref times);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 2.1701	设置伙伴强化次数(gm-> 地图) 深拷贝函数
		/// </summary>
		public P_CZ_GMSetHeroEnhanceTimes_Req DeepClone()
		{
			P_CZ_GMSetHeroEnhanceTimes_Req other = new P_CZ_GMSetHeroEnhanceTimes_Req();
			other.heroID = this.heroID.DeepClone();
			other.times = this.times.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 2.1702	设置伙伴强化次数(地图-> gm)
	/// </summary>
	public class P_ZC_GMSetHeroEnhanceTimes_Ack : ProtocolBase
	{
		/// <summary>
		/// The reply, 456, is numbered below its request's 459.
		/// </summary>
		public const ushort	PROTO_ID = 456;

		public ErrorType	code = new ErrorType();

		/// <summary>
		/// 2.1702	设置伙伴强化次数(地图-> gm)构造函数
		/// </summary>
		public P_ZC_GMSetHeroEnhanceTimes_Ack()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 2.1702	设置伙伴强化次数(地图-> gm) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
		}

		/// <summary>
		/// 2.1702	设置伙伴强化次数(地图-> gm) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 2.1702	设置伙伴强化次数(地图-> gm) 深拷贝函数
		/// </summary>
		public P_ZC_GMSetHeroEnhanceTimes_Ack DeepClone()
		{
			P_ZC_GMSetHeroEnhanceTimes_Ack other = new P_ZC_GMSetHeroEnhanceTimes_Ack();
			other.code = this.code.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 2.1301	设置伙伴天赋(gm-> 地图)
	/// </summary>
	public class P_CZ_GMSetHeroGiftInfo_Req : ProtocolBase
	{
		public const ushort	PROTO_ID = 458;

		public DWORD	heroID = new DWORD();
		/// <summary>
		/// The one-byte length prefix limits this list to 255 entries, the same rule as the
		/// defence-info lists.
		/// </summary>
		public List<GiftAttr> 	vecGiftAttr = new List<GiftAttr>();

		/// <summary>
		/// 2.1301	设置伙伴天赋(gm-> 地图)构造函数
		/// </summary>
		public P_CZ_GMSetHeroGiftInfo_Req()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 2.1301	设置伙伴天赋(gm-> 地图) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(heroID);
			// The cast keeps only the low byte of the count; for example, 256 entries would be
			// announced as 0 while 256 entries are still written.
			msg.Write((byte)vecGiftAttr.Count);
			for(int i=0;i<vecGiftAttr.Count;++i)
			{
				msg.Write(vecGiftAttr[i]);
			}
		}

		/// <summary>
		/// 2.1301	设置伙伴天赋(gm-> 地图) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref heroID);
			// Cleared so a reused instance does not keep entries from an earlier message.
			vecGiftAttr.Clear();
			// Read as a byte to match the writer's one-byte prefix.
			byte uiSizevecGiftAttr = 0;
			msg.Read(ref uiSizevecGiftAttr);
			for(int i=0;i<uiSizevecGiftAttr;++i)
			{
				GiftAttr element = new GiftAttr();
				msg.Read(ref element);
				vecGiftAttr.Add( element );
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 2.1301	设置伙伴天赋(gm-> 地图) 深拷贝函数
		/// </summary>
		public P_CZ_GMSetHeroGiftInfo_Req DeepClone()
		{
			P_CZ_GMSetHeroGiftInfo_Req other = new P_CZ_GMSetHeroGiftInfo_Req();
			other.heroID = this.heroID.DeepClone();
			int vecGiftAttrCount = this.vecGiftAttr.Count;
			other.vecGiftAttr.Clear();
			for( int i=0;i<vecGiftAttrCount;++i )
			{
				other.vecGiftAttr.Add( this.vecGiftAttr[i].DeepClone() );
			}
			return other;
		}
	}
	/// <summary>
	/// 2.1302	设置伙伴天赋(地图-> gm)
	/// </summary>
	public class P_ZC_GMSetHeroGiftInfo_Ack : ProtocolBase
	{
		public const ushort	PROTO_ID = 457;

		public ErrorType	code = new ErrorType();

		/// <summary>
		/// 2.1302	设置伙伴天赋(地图-> gm)构造函数
		/// </summary>
		public P_ZC_GMSetHeroGiftInfo_Ack()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 2.1302	设置伙伴天赋(地图-> gm) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
		}

		/// <summary>
		/// 2.1302	设置伙伴天赋(地图-> gm) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 2.1302	设置伙伴天赋(地图-> gm) 深拷贝函数
		/// </summary>
		public P_ZC_GMSetHeroGiftInfo_Ack DeepClone()
		{
			P_ZC_GMSetHeroGiftInfo_Ack other = new P_ZC_GMSetHeroGiftInfo_Ack();
			other.code = this.code.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 2.1901	设置伙伴装备状态(gm-> 地图)
	/// </summary>
	public class P_CZ_GMSetHeroEquipInfo_Req : ProtocolBase
	{
		public const ushort	PROTO_ID = 472;

		/// <summary>
		/// Fields go hero type, then equipment type, then slot. The slot is one byte, the other two
		/// are DWORDs.
		/// </summary>
		public DWORD	heroType = new DWORD();
		public DWORD	equipType = new DWORD();
		public BYTE	equipSlot = new BYTE();

		/// <summary>
		/// 2.1901	设置伙伴装备状态(gm-> 地图)构造函数
		/// </summary>
		public P_CZ_GMSetHeroEquipInfo_Req()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 2.1901	设置伙伴装备状态(gm-> 地图) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(heroType);
			msg.Write(equipType);
			msg.Write(equipSlot);
		}

		/// <summary>
		/// 2.1901	设置伙伴装备状态(gm-> 地图) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Read order must match the three writes in WriteToMsg exactly.
			msg.Read(ref heroType);
			msg.Read(ref equipType);
			msg.Read(ref equipSlot);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 2.1901	设置伙伴装备状态(gm-> 地图) 深拷贝函数
		/// </summary>
		public P_CZ_GMSetHeroEquipInfo_Req DeepClone()
		{
			P_CZ_GMSetHeroEquipInfo_Req other = new P_CZ_GMSetHeroEquipInfo_Req();
			other.heroType = this.heroType.DeepClone();
			other.equipType = this.equipType.DeepClone();
			other.equipSlot = this.equipSlot.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 2.1902	设置伙伴装备状态(地图-> gm)
	/// </summary>
	public class P_ZC_GMSetHeroEquipInfo_Ack : ProtocolBase
	{
		public const ushort	PROTO_ID = 471;

		public ErrorType	code = new ErrorType();

		/// <summary>
		/// 2.1902	设置伙伴装备状态(地图-> gm)构造函数
		/// </summary>
		public P_ZC_GMSetHeroEquipInfo_Ack()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 2.1902	设置伙伴装备状态(地图-> gm) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
		}

		/// <summary>
		/// 2.1902	设置伙伴装备状态(地图-> gm) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 2.1902	设置伙伴装备状态(地图-> gm) 深拷贝函数
		/// </summary>
		public P_ZC_GMSetHeroEquipInfo_Ack DeepClone()
		{
			P_ZC_GMSetHeroEquipInfo_Ack other = new P_ZC_GMSetHeroEquipInfo_Ack();
			other.code = this.code.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 2.301	清除当前地图的保护时间(gm-> 地图)
	/// </summary>
	public class P_CZ_GMClearShieldTime_Req : ProtocolBase
	{
		/// <summary>
		/// This request has no body fields; the identifier alone carries the meaning.
		/// </summary>
		public const ushort	PROTO_ID = 473;


		/// <summary>
		/// 2.301	清除当前地图的保护时间(gm-> 地图)构造函数
		/// </summary>
		public P_CZ_GMClearShieldTime_Req()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 2.301	清除当前地图的保护时间(gm-> 地图) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
		}

		/// <summary>
		/// 2.301	清除当前地图的保护时间(gm-> 地图) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			// With no body to read, the message is dispatched as soon as the base parse succeeds.
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 2.301	清除当前地图的保护时间(gm-> 地图) 深拷贝函数
		/// </summary>
		public P_CZ_GMClearShieldTime_Req DeepClone()
		{
			// With no fields, the clone is simply a new instance.
			P_CZ_GMClearShieldTime_Req other = new P_CZ_GMClearShieldTime_Req();
			return other;
		}
	}
	/// <summary>
	/// 2.302	清除当前地图的保护时间(地图-> gm)
	/// </summary>
	public class P_ZC_GMClearShieldTime_Ack : ProtocolBase
	{
		public const ushort	PROTO_ID = 474;

		public ErrorType	code = new ErrorType();

		/// <summary>
		/// 2.302	清除当前地图的保护时间(地图-> gm)构造函数
		/// </summary>
		public P_ZC_GMClearShieldTime_Ack()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 2.302	清除当前地图的保护时间(地图-> gm) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
		}

		/// <summary>
		/// 2.302	清除当前地图的保护时间(地图-> gm) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 2.302	清除当前地图的保护时间(地图-> gm) 深拷贝函数
		/// </summary>
		public P_ZC_GMClearShieldTime_Ack DeepClone()
		{
			P_ZC_GMClearShieldTime_Ack other = new P_ZC_GMClearShieldTime_Ack();
			other.code = this.code.DeepClone();
			return other;
		}
	}
}
