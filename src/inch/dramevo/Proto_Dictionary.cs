/*
 * Defines the dictionary messages in the same ProtocolBase style. Each class fixes a PROTO_ID.
 * WriteToMsg emits the payload fields in order; ReadFromMsg runs the base read, reads the same
 * fields back and hands the instance to CommandFactory.getInstance().UpdateProcessCmd. DeepClone
 * deep-copies every field into a new instance. Two messages carry lists prefixed by a one-byte
 * count, one reply sends its DictID only for a zero ErrorType, and several messages share a
 * payload type, so only the PROTO_ID separates them.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo 
{    
    /// <summary>
    ///引导菜单 项 数据结构
    /// </summary>
    public class P_CG_SelectDict_Req:ProtocolBase
    {
  		public const ushort PROTO_ID = 38;
  		/// <summary>
  		/// As sent, the payload is a list of DictInfo entries under message number 38.
  		/// </summary>
  		public List<DictInfo> dicts= new List<DictInfo>();
		public P_CG_SelectDict_Req():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			// The count goes out as one byte ahead of the entries. A list longer than 255 does not
			// fit that count, and an empty list writes just a 0.
			msg.Write((byte)dicts.Count);
			 for (int i=0;i<dicts.Count;++i)  
			 {
				msg.Write<DictInfo>(dicts[i]);
			} 
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			// Cleared before reading so a reused instance holds only this message's entries; a
			// count of 0 leaves the list empty.
			dicts.Clear();
			byte _dicts=0;
			msg.Read(ref _dicts);
	        for (int i =0;i<_dicts;++i)  
	        {
		        DictInfo Tmpdicts = new DictInfo();
	            msg.Read<DictInfo>(ref Tmpdicts);
				dicts.Add(Tmpdicts);
	        }
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}


         public new P_CG_SelectDict_Req DeepClone()
         {
            P_CG_SelectDict_Req p_cg_selectdict_reqTmp = new P_CG_SelectDict_Req();
            // Each DictInfo is cloned one by one into the new instance's own list.
            int dictsLen = dicts.Count;
			p_cg_selectdict_reqTmp.dicts.Clear();
			for(int i =0;i<dictsLen;++i )
            {
            	p_cg_selectdict_reqTmp.dicts.Add(dicts[i].DeepClone());
            }
            return p_cg_selectdict_reqTmp;
		 }

	}
    /// <summary>
    ///选择引导工程师 返回数据结构
    /// </summary>
    public class P_GC_SelectDict_Ack:ProtocolBase
    {
  		public const ushort PROTO_ID = 41;
  		/// <summary>
  		/// code is an ErrorType here rather than a WORD, but its GetValue() is compared with 0 in
  		/// the same way.
  		/// </summary>
  		public ErrorType code = new ErrorType();
  		public DictID id = new DictID();
		public P_GC_SelectDict_Ack():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<ErrorType>(code);
			// Only code 0 adds the DictID; any non-zero code ends the payload after the ErrorType.
			if(code.GetValue() == 0)  
			{
				msg.Write<DictID>(id);
			}
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<ErrorType>(ref code);
			// Must test the same condition as WriteToMsg, or the reader would take a DictID that
			// was never written.
			if(code.GetValue() == 0)  
			{
				msg.Read<DictID>(ref id);
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_GC_SelectDict_Ack DeepClone()
         {
            P_GC_SelectDict_Ack p_gc_selectdict_ackTmp = new P_GC_SelectDict_Ack();
            p_gc_selectdict_ackTmp.code = code.DeepClone();
            p_gc_selectdict_ackTmp.id = id.DeepClone();
            return p_gc_selectdict_ackTmp;
		 }

	}
    /// <summary>
    ///选择新的引导工程师 往手机推送数据结构
    /// </summary>
    public class P_GC_DictChange_Ntf:ProtocolBase
    {
  		public const ushort PROTO_ID = 83;
  		/// <summary>
  		/// Carries one DictID, the same payload as P_CG_DownloadDict_Ntf (76) and
  		/// P_GC_DeleteDict_Ntf (86). The message number is the only difference.
  		/// </summary>
  		public DictID id = new DictID();
		public P_GC_DictChange_Ntf():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DictID>(id);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<DictID>(ref id);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_GC_DictChange_Ntf DeepClone()
         {
            P_GC_DictChange_Ntf p_gc_dictchange_ntfTmp = new P_GC_DictChange_Ntf();
            p_gc_dictchange_ntfTmp.id = id.DeepClone();
            return p_gc_dictchange_ntfTmp;
		 }

	}
    /// <summary>
    ///引导工程师开关状态 往手机推送数据结构
    /// </summary>
    public class P_GC_DictOpenState_Ntf:ProtocolBase
    {
  		public const ushort PROTO_ID = 85;
  		/// <summary>
  		/// A single BYTE written with no condition; nothing in this class limits its value.
  		/// </summary>
  		public BYTE isOpen = new BYTE();
		public P_GC_DictOpenState_Ntf():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(isOpen);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<BYTE>(ref isOpen);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_GC_DictOpenState_Ntf DeepClone()
         {
            P_GC_DictOpenState_Ntf p_gc_dictopenstate_ntfTmp = new P_GC_DictOpenState_Ntf();
            p_gc_dictopenstate_ntfTmp.isOpen = isOpen.DeepClone();
            return p_gc_dictopenstate_ntfTmp;
		 }

	}
    /// <summary>
    ///取消引导工程师 往手机推送数据结构
    /// </summary>
    public class P_GC_DictNoUse_Ntf:ProtocolBase
    {
  		public const ushort PROTO_ID = 90;
		/// <summary>
		/// No payload: the notification is expressed entirely by message number 90.
		/// </summary>
		public P_GC_DictNoUse_Ntf():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}

			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}


         public new P_GC_DictNoUse_Ntf DeepClone()
         {
            P_GC_DictNoUse_Ntf p_gc_dictnouse_ntfTmp = new P_GC_DictNoUse_Ntf();
            return p_gc_dictnouse_ntfTmp;
		 }

	}
    /// <summary>
    ///下载引导工程师开始 往手机推送数据结构
    /// </summary>
    public class P_GC_DownloadDictStart_Ntf:ProtocolBase
    {
  		public const ushort PROTO_ID = 82;
  		/// <summary>
  		/// Start (82) and end (37) both carry one DictInfo, so nothing but the number tells them
  		/// apart.
  		/// </summary>
  		public DictInfo info = new DictInfo();
		public P_GC_DownloadDictStart_Ntf():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DictInfo>(info);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<DictInfo>(ref info);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_GC_DownloadDictStart_Ntf DeepClone()
         {
            P_GC_DownloadDictStart_Ntf p_gc_downloaddictstart_ntfTmp = new P_GC_DownloadDictStart_Ntf();
            p_gc_downloaddictstart_ntfTmp.info = info.DeepClone();
            return p_gc_downloaddictstart_ntfTmp;
		 }

	}
    /// <summary>
    ///下载引导工程师主体 往手机推送数据结构
    /// </summary>
    public class P_GC_DownloadDictBody_Ntf:ProtocolBase
    {
  		public const ushort PROTO_ID = 42;
  		/// <summary>
  		/// Carries one DictContent per message; this class has no count or sequence field of its
  		/// own.
  		/// </summary>
  		public DictContent content = new DictContent();
		public P_GC_DownloadDictBody_Ntf():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DictContent>(content);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<DictContent>(ref content);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_GC_DownloadDictBody_Ntf DeepClone()
         {
            P_GC_DownloadDictBody_Ntf p_gc_downloaddictbody_ntfTmp = new P_GC_DownloadDictBody_Ntf();
            p_gc_downloaddictbody_ntfTmp.content = content.DeepClone();
            return p_gc_downloaddictbody_ntfTmp;
		 }

	}
    /// <summary>
    ///下载引导工程师结束 往手机推送数据结构
    /// </summary>
    public class P_GC_DownloadDictEnd_Ntf:ProtocolBase
    {
  		public const ushort PROTO_ID = 37;
  		public DictInfo info = new DictInfo();
		public P_GC_DownloadDictEnd_Ntf():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DictInfo>(info);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<DictInfo>(ref info);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_GC_DownloadDictEnd_Ntf DeepClone()
         {
            P_GC_DownloadDictEnd_Ntf p_gc_downloaddictend_ntfTmp = new P_GC_DownloadDictEnd_Ntf();
            p_gc_downloaddictend_ntfTmp.info = info.DeepClone();
            return p_gc_downloaddictend_ntfTmp;
		 }

	}
    /// <summary>
    ///重新下载引导工程师 往大厅服推送数据结构
    /// </summary>
    public class P_CG_DownloadDict_Ntf:ProtocolBase
    {
  		public const ushort PROTO_ID = 76;
  		public DictID id = new DictID();
		public P_CG_DownloadDict_Ntf():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DictID>(id);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<DictID>(ref id);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_CG_DownloadDict_Ntf DeepClone()
         {
            P_CG_DownloadDict_Ntf p_cg_downloaddict_ntfTmp = new P_CG_DownloadDict_Ntf();
            p_cg_downloaddict_ntfTmp.id = id.DeepClone();
            return p_cg_downloaddict_ntfTmp;
		 }

	}
    /// <summary>
    ///删除本地过期字典
    /// </summary>
    public class P_GC_DeleteDict_Ntf:ProtocolBase
    {
  		public const ushort PROTO_ID = 86;
  		public DictID id = new DictID();
		public P_GC_DeleteDict_Ntf():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DictID>(id);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<DictID>(ref id);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_GC_DeleteDict_Ntf DeepClone()
         {
            P_GC_DeleteDict_Ntf p_gc_deletedict_ntfTmp = new P_GC_DeleteDict_Ntf();
            p_gc_deletedict_ntfTmp.id = id.DeepClone();
            return p_gc_deletedict_ntfTmp;
		 }

	}
    /// <summary>
    ///请求服务器地图DictID列表 往大厅服推送数据结构
    /// </summary>
    public class P_CG_QueryDictInfo_Req:ProtocolBase
    {
  		public const ushort PROTO_ID = 78;
		/// <summary>
		/// No payload fields; only message number 78 is sent.
		/// </summary>
		public P_CG_QueryDictInfo_Req():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}

			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}


         public new P_CG_QueryDictInfo_Req DeepClone()
         {
            P_CG_QueryDictInfo_Req p_cg_querydictinfo_reqTmp = new P_CG_QueryDictInfo_Req();
            return p_cg_querydictinfo_reqTmp;
		 }

	}
    /// <summary>
    ///请求服务器返回所有的地图DictID列表数据结构
    /// </summary>
    public class P_GC_QueryDictInfo_Ack:ProtocolBase
    {
  		public const ushort PROTO_ID = 89;
  		public List<DictBreif> dicts= new List<DictBreif>();
		public P_GC_QueryDictInfo_Ack():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			// Same one-byte count as the request list, so at most 255 DictBreif entries can be
			// described. Each entry is written right after the count.
			msg.Write((byte)dicts.Count);
			 for (int i=0;i<dicts.Count;++i)  
			 {
				msg.Write<DictBreif>(dicts[i]);
			} 
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			// Cleared before reading. Then one new DictBreif is read and appended for each counted
			// entry, so a count of 0 yields an empty list.
			dicts.Clear();
			byte _dicts=0;
			msg.Read(ref _dicts);
	        for (int i =0;i<_dicts;++i)  
	        {
		        DictBreif Tmpdicts = new DictBreif();
	            msg.Read<DictBreif>(ref Tmpdicts);
				dicts.Add(Tmpdicts);
	        }
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}


         public new P_GC_QueryDictInfo_Ack DeepClone()
         {
            P_GC_QueryDictInfo_Ack p_gc_querydictinfo_ackTmp = new P_GC_QueryDictInfo_Ack();
            // The length is taken once, and every DictBreif is cloned into the new instance's
            // list.
            int dictsLen = dicts.Count;
			p_gc_querydictinfo_ackTmp.dicts.Clear();
			for(int i =0;i<dictsLen;++i )
            {
            	p_gc_querydictinfo_ackTmp.dicts.Add(dicts[i].DeepClone());
            }
            return p_gc_querydictinfo_ackTmp;
		 }

	}
}
