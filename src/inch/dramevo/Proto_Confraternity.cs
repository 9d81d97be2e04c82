/*
 * Defines one ProtocolBase message class per confraternity message, each passing its fixed
 * PROTO_ID and false to the base constructor. WriteToMsg appends the payload fields in declaration
 * order. ReadFromMsg first runs base.ReadFromMsg and gives up on failure, then reads the same
 * fields in the same order and passes the filled instance to
 * CommandFactory.getInstance().UpdateProcessCmd. Write and read orders must stay mirrored,
 * including the conditions on optional fields, or every field after the first mismatch is read
 * from the wrong bytes. DeepClone builds a new instance and deep-copies each field.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo 
{    
    /// <summary>
    ///客户端 — 修改简介请求
    /// </summary>
    public class P_CM_ModifyConfraternityDesc_Req:ProtocolBase
    {
  		/// <summary>
  		/// The payload alone cannot tell this request from P_MC_ConfraternityDesc_Brd (668), which
  		/// also carries one ConfraternityDesc. Only the PROTO_ID handed to the base constructor
  		/// differs.
  		/// </summary>
  		public const ushort PROTO_ID = 664;
  		/// <summary>
  		/// Starts as a new instance, so WriteToMsg and DeepClone have an object to work on in a
  		/// freshly constructed message. ReadFromMsg passes it by ref to msg.Read.
  		/// </summary>
  		public ConfraternityDesc desc = new ConfraternityDesc();
		public P_CM_ModifyConfraternityDesc_Req():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<ConfraternityDesc>(desc);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			// The base read runs before any payload byte is consumed. If it fails, the method
			// returns false at once, leaves desc as it was and does not dispatch.
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<ConfraternityDesc>(ref desc);
			// Dispatch comes only after the whole payload has been read, so the command factory
			// never receives a half-filled instance.
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         /// <summary>
         /// Declared with new rather than override, so this typed clone runs only when called
         /// through a P_CM_ModifyConfraternityDesc_Req reference. The copy is given
         /// desc.DeepClone() instead of the same desc reference.
         /// </summary>
         public new P_CM_ModifyConfraternityDesc_Req DeepClone()
         {
            P_CM_ModifyConfraternityDesc_Req p_cm_modifyconfraternitydesc_reqTmp = new P_CM_ModifyConfraternityDesc_Req();
            p_cm_modifyconfraternitydesc_reqTmp.desc = desc.DeepClone();
            return p_cm_modifyconfraternitydesc_reqTmp;
		 }

	}
    /// <summary>
    ///修改简介的返回数据
    /// </summary>
    public class P_MC_ModifyConfraternityDesc_Ack:ProtocolBase
    {
  		public const ushort PROTO_ID = 660;
  		/// <summary>
  		/// code is written and read unconditionally and nothing else depends on it. In the create
  		/// and query replies, by contrast, code 0 adds a payload.
  		/// </summary>
  		public WORD code = new WORD();
		public P_MC_ModifyConfraternityDesc_Ack():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(code);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<WORD>(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_MC_ModifyConfraternityDesc_Ack DeepClone()
         {
            P_MC_ModifyConfraternityDesc_Ack p_mc_modifyconfraternitydesc_ackTmp = new P_MC_ModifyConfraternityDesc_Ack();
            p_mc_modifyconfraternitydesc_ackTmp.code = code.DeepClone();
            return p_mc_modifyconfraternitydesc_ackTmp;
		 }

	}
    /// <summary>
    ///简介变化的广播
    /// </summary>
    public class P_MC_ConfraternityDesc_Brd:ProtocolBase
    {
  		/// <summary>
  		/// Same payload shape as the modify request (664); only the message number differs.
  		/// </summary>
  		public const ushort PROTO_ID = 668;
  		public ConfraternityDesc desc = new ConfraternityDesc();
		public P_MC_ConfraternityDesc_Brd():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<ConfraternityDesc>(desc);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<ConfraternityDesc>(ref desc);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_MC_ConfraternityDesc_Brd DeepClone()
         {
            P_MC_ConfraternityDesc_Brd p_mc_confraternitydesc_brdTmp = new P_MC_ConfraternityDesc_Brd();
            p_mc_confraternitydesc_brdTmp.desc = desc.DeepClone();
            return p_mc_confraternitydesc_brdTmp;
		 }

	}
    /// <summary>
    ///客户端 — 修改公告请求
    /// </summary>
    public class P_CM_ModifyConfraternityNotice_Req:ProtocolBase
    {
  		public const ushort PROTO_ID = 666;
  		/// <summary>
  		/// Notice counterpart of the description request: one ConfraternityNotice, the same shape
  		/// as P_MC_ConfraternityNotice_Brd (662).
  		/// </summary>
  		public ConfraternityNotice notice = new ConfraternityNotice();
		public P_CM_ModifyConfraternityNotice_Req():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<ConfraternityNotice>(notice);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<ConfraternityNotice>(ref notice);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_CM_ModifyConfraternityNotice_Req DeepClone()
         {
            P_CM_ModifyConfraternityNotice_Req p_cm_modifyconfraternitynotice_reqTmp = new P_CM_ModifyConfraternityNotice_Req();
            p_cm_modifyconfraternitynotice_reqTmp.notice = notice.DeepClone();
            return p_cm_modifyconfraternitynotice_reqTmp;
		 }

	}
    /// <summary>
    ///修改公告的返回数据
    /// </summary>
    public class P_MC_ModifyConfraternityNotice_Ack:ProtocolBase
    {
  		/// <summary>
  		/// Description changes (660) and notice changes (661) use separate reply numbers even
  		/// though both carry a single WORD.
  		/// </summary>
  		public const ushort PROTO_ID = 661;
  		public WORD code = new WORD();
		public P_MC_ModifyConfraternityNotice_Ack():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(code);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<WORD>(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_MC_ModifyConfraternityNotice_Ack DeepClone()
         {
            P_MC_ModifyConfraternityNotice_Ack p_mc_modifyconfraternitynotice_ackTmp = new P_MC_ModifyConfraternityNotice_Ack();
            p_mc_modifyconfraternitynotice_ackTmp.code = code.DeepClone();
            return p_mc_modifyconfraternitynotice_ackTmp;
		 }

	}
    /// <summary>
    ///公告变化的广播
    /// </summary>
    public class P_MC_ConfraternityNotice_Brd:ProtocolBase
    {
  		public const ushort PROTO_ID = 662;
  		public ConfraternityNotice notice = new ConfraternityNotice();
		public P_MC_ConfraternityNotice_Brd():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<ConfraternityNotice>(notice);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<ConfraternityNotice>(ref notice);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_MC_ConfraternityNotice_Brd DeepClone()
         {
            P_MC_ConfraternityNotice_Brd p_mc_confraternitynotice_brdTmp = new P_MC_ConfraternityNotice_Brd();
            p_mc_confraternitynotice_brdTmp.notice = notice.DeepClone();
            return p_mc_confraternitynotice_brdTmp;
		 }

	}
    /// <summary>
    ///客户端 — 玩家的兄弟会相关信息（兄弟会信息变化时、角色进入场景时广播）
    /// </summary>
    public class P_MC_ConfraternityInfo_Ntf:ProtocolBase
    {
  		public const ushort PROTO_ID = 657;
  		/// <summary>
  		/// Acts as a presence flag. 0 means the message ends after this byte; any other value means
  		/// a ConfraternityBrief and then a ConfraternityDetail follow.
  		/// </summary>
  		public BYTE hasConfraternity = new BYTE();
  		public ConfraternityBrief briefInfo = new ConfraternityBrief();
  		public ConfraternityDetail detailInfo = new ConfraternityDetail();
		public P_MC_ConfraternityInfo_Ntf():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(hasConfraternity);
			// Both checks test the same flag, so brief and detail are either both present or both
			// absent. For example, flag 1 writes the byte, the brief and the detail, while flag 0
			// writes the byte alone.
			if(hasConfraternity.GetValue() != 0)  
			{
				msg.Write<ConfraternityBrief>(briefInfo);
			}
			if(hasConfraternity.GetValue() != 0)  
			{
				msg.Write<ConfraternityDetail>(detailInfo);
			}
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<BYTE>(ref hasConfraternity);
			// When the flag reads 0, briefInfo and detailInfo are not read and keep whatever
			// values this instance already held, so test hasConfraternity before using them.
			if(hasConfraternity.GetValue() != 0)  
			{
				msg.Read<ConfraternityBrief>(ref briefInfo);
			}
			if(hasConfraternity.GetValue() != 0)  
			{
				msg.Read<ConfraternityDetail>(ref detailInfo);
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_MC_ConfraternityInfo_Ntf DeepClone()
         {
            P_MC_ConfraternityInfo_Ntf p_mc_confraternityinfo_ntfTmp = new P_MC_ConfraternityInfo_Ntf();
            // All three fields are cloned whatever the flag says, so the clone also carries brief
            // and detail values that would not be sent when the flag is 0.
            p_mc_confraternityinfo_ntfTmp.hasConfraternity = hasConfraternity.DeepClone();
            p_mc_confraternityinfo_ntfTmp.briefInfo = briefInfo.DeepClone();
            p_mc_confraternityinfo_ntfTmp.detailInfo = detailInfo.DeepClone();
            return p_mc_confraternityinfo_ntfTmp;
		 }

	}
    /// <summary>
    ///客户端 — 创建兄弟会请求
    /// </summary>
    public class P_CM_CreateConfraternity_Req:ProtocolBase
    {
  		public const ushort PROTO_ID = 648;
  		public ConfraternityName name = new ConfraternityName();
  		public ConfraternityIcon icon = new ConfraternityIcon();
  		public BYTE autoJoin = new BYTE();
		public P_CM_CreateConfraternity_Req():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			// The three fields go out as name, icon, autoJoin with no conditions, and ReadFromMsg
			// takes them back in that same order.
			msg.Write<ConfraternityName>(name);
			msg.Write<ConfraternityIcon>(icon);
			msg.Write<BYTE>(autoJoin);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<ConfraternityName>(ref name);
			msg.Read<ConfraternityIcon>(ref icon);
			msg.Read<BYTE>(ref autoJoin);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_CM_CreateConfraternity_Req DeepClone()
         {
            P_CM_CreateConfraternity_Req p_cm_createconfraternity_reqTmp = new P_CM_CreateConfraternity_Req();
            p_cm_createconfraternity_reqTmp.name = name.DeepClone();
            p_cm_createconfraternity_reqTmp.icon = icon.DeepClone();
            p_cm_createconfraternity_reqTmp.autoJoin = autoJoin.DeepClone();
            return p_cm_createconfraternity_reqTmp;
		 }

	}
    /// <summary>
    ///客户端 — 创建兄弟会返回数据
    /// </summary>
    public class P_MC_CreateConfraternity_Ack:ProtocolBase
    {
  		public const ushort PROTO_ID = 650;
  		public WORD code = new WORD();
  		/// <summary>
  		/// Meaningful only when code is 0; for any other code it is neither written nor read.
  		/// </summary>
  		public ConfraternityID confraternityID = new ConfraternityID();
		public P_MC_CreateConfraternity_Ack():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(code);
			// Example: code 0 writes the WORD followed by the ConfraternityID, while code 5 writes
			// only the WORD. The reader must test code the same way before reading further.
			if(code.GetValue() == 0)  
			{
				msg.Write<ConfraternityID>(confraternityID);
			}
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<WORD>(ref code);
			// This condition must match the one in WriteToMsg exactly. Reading the ID on a
			// non-zero code would consume bytes that were never written for it.
			if(code.GetValue() == 0)  
			{
				msg.Read<ConfraternityID>(ref confraternityID);
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_MC_CreateConfraternity_Ack DeepClone()
         {
            P_MC_CreateConfraternity_Ack p_mc_createconfraternity_ackTmp = new P_MC_CreateConfraternity_Ack();
            p_mc_createconfraternity_ackTmp.code = code.DeepClone();
            p_mc_createconfraternity_ackTmp.confraternityID = confraternityID.DeepClone();
            return p_mc_createconfraternity_ackTmp;
		 }

	}
    /// <summary>
    ///客户端 — 解散兄弟会请求（兄弟会长）
    /// </summary>
    public class P_CM_DisbandConfraternity_Req:ProtocolBase
    {
  		public const ushort PROTO_ID = 644;
		/// <summary>
		/// No payload fields: the message number alone carries the request. WriteToMsg writes
		/// nothing, and ReadFromMsg only runs the base read and dispatches.
		/// </summary>
		public P_CM_DisbandConfraternity_Req():base(PROTO_ID, false)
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


         public new P_CM_DisbandConfraternity_Req DeepClone()
         {
            P_CM_DisbandConfraternity_Req p_cm_disbandconfraternity_reqTmp = new P_CM_DisbandConfraternity_Req();
            return p_cm_disbandconfraternity_reqTmp;
		 }

	}
    /// <summary>
    ///客户端 — 解散兄弟会返回数据（兄弟会长）
    /// </summary>
    public class P_MC_DisbandConfraternity_Ack:ProtocolBase
    {
  		public const ushort PROTO_ID = 651;
  		public WORD code = new WORD();
		public P_MC_DisbandConfraternity_Ack():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(code);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<WORD>(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_MC_DisbandConfraternity_Ack DeepClone()
         {
            P_MC_DisbandConfraternity_Ack p_mc_disbandconfraternity_ackTmp = new P_MC_DisbandConfraternity_Ack();
            p_mc_disbandconfraternity_ackTmp.code = code.DeepClone();
            return p_mc_disbandconfraternity_ackTmp;
		 }

	}
    /// <summary>
    ///客户端 — 兄弟会解散的广播
    /// </summary>
    public class P_MC_ConfraternityDisband_Brd:ProtocolBase
    {
  		/// <summary>
  		/// Empty body like the disband request, sent under its own number 652.
  		/// </summary>
  		public const ushort PROTO_ID = 652;
		public P_MC_ConfraternityDisband_Brd():base(PROTO_ID, false)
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


         public new P_MC_ConfraternityDisband_Brd DeepClone()
         {
            P_MC_ConfraternityDisband_Brd p_mc_confraternitydisband_brdTmp = new P_MC_ConfraternityDisband_Brd();
            return p_mc_confraternitydisband_brdTmp;
		 }

	}
    /// <summary>
    ///客户端 — 玩家上线的广播
    /// </summary>
    public class P_MC_ConfraternityMemberLogin_Brd:ProtocolBase
    {
  		/// <summary>
  		/// The login (623) and logout (658) broadcasts both carry only a CharacterID, so only the
  		/// message number separates them.
  		/// </summary>
  		public const ushort PROTO_ID = 623;
  		public CharacterID charID = new CharacterID();
		public P_MC_ConfraternityMemberLogin_Brd():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<CharacterID>(charID);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<CharacterID>(ref charID);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_MC_ConfraternityMemberLogin_Brd DeepClone()
         {
            P_MC_ConfraternityMemberLogin_Brd p_mc_confraternitymemberlogin_brdTmp = new P_MC_ConfraternityMemberLogin_Brd();
            p_mc_confraternitymemberlogin_brdTmp.charID = charID.DeepClone();
            return p_mc_confraternitymemberlogin_brdTmp;
		 }

	}
    /// <summary>
    ///客户端 — 玩家下线的广播
    /// </summary>
    public class P_MC_ConfraternityMemberLogout_Brd:ProtocolBase
    {
  		public const ushort PROTO_ID = 658;
  		public CharacterID charID = new CharacterID();
		public P_MC_ConfraternityMemberLogout_Brd():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<CharacterID>(charID);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<CharacterID>(ref charID);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_MC_ConfraternityMemberLogout_Brd DeepClone()
         {
            P_MC_ConfraternityMemberLogout_Brd p_mc_confraternitymemberlogout_brdTmp = new P_MC_ConfraternityMemberLogout_Brd();
            p_mc_confraternitymemberlogout_brdTmp.charID = charID.DeepClone();
            return p_mc_confraternitymemberlogout_brdTmp;
		 }

	}
    /// <summary>
    ///客户端 — 查询指定的兄弟会请求
    /// </summary>
    public class P_CM_QueryConfraternity_Req:ProtocolBase
    {
  		public const ushort PROTO_ID = 691;
  		/// <summary>
  		/// Both id and name are written and read every time, in that order, whichever one the
  		/// sender filled.
  		/// </summary>
  		public ConfraternityID id = new ConfraternityID();
  		public ConfraternityName name = new ConfraternityName();
		public P_CM_QueryConfraternity_Req():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<ConfraternityID>(id);
			msg.Write<ConfraternityName>(name);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<ConfraternityID>(ref id);
			msg.Read<ConfraternityName>(ref name);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_CM_QueryConfraternity_Req DeepClone()
         {
            P_CM_QueryConfraternity_Req p_cm_queryconfraternity_reqTmp = new P_CM_QueryConfraternity_Req();
            p_cm_queryconfraternity_reqTmp.id = id.DeepClone();
            p_cm_queryconfraternity_reqTmp.name = name.DeepClone();
            return p_cm_queryconfraternity_reqTmp;
		 }

	}
    /// <summary>
    ///客户端 — 查询指定的兄弟会返回数据
    /// </summary>
    public class P_MC_QueryConfraternity_Ack:ProtocolBase
    {
  		public const ushort PROTO_ID = 692;
  		public WORD code = new WORD();
  		public ConfraternityBrief briefInfo = new ConfraternityBrief();
		public P_MC_QueryConfraternity_Ack():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(code);
			// briefInfo is sent only for code 0, the same success-gated pattern as the create
			// reply.
			if(code.GetValue() == 0)  
			{
				msg.Write<ConfraternityBrief>(briefInfo);
			}
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<WORD>(ref code);
			if(code.GetValue() == 0)  
			{
				msg.Read<ConfraternityBrief>(ref briefInfo);
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_MC_QueryConfraternity_Ack DeepClone()
         {
            P_MC_QueryConfraternity_Ack p_mc_queryconfraternity_ackTmp = new P_MC_QueryConfraternity_Ack();
            p_mc_queryconfraternity_ackTmp.code = code.DeepClone();
            p_mc_queryconfraternity_ackTmp.briefInfo = briefInfo.DeepClone();
            return p_mc_queryconfraternity_ackTmp;
		 }

	}
    /// <summary>
    ///客户端 — 查询兄弟会列表请求
    /// </summary>
    public class P_CM_ListConfraternity_Req:ProtocolBase
    {
  		public const ushort PROTO_ID = 634;
		public P_CM_ListConfraternity_Req():base(PROTO_ID, false)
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


         public new P_CM_ListConfraternity_Req DeepClone()
         {
            P_CM_ListConfraternity_Req p_cm_listconfraternity_reqTmp = new P_CM_ListConfraternity_Req();
            return p_cm_listconfraternity_reqTmp;
		 }

	}
    /// <summary>
    ///客户端 — 查询兄弟会列表的返回的数据头
    /// </summary>
    public class P_MC_ListConfraternity_Ack:ProtocolBase
    {
  		public const ushort PROTO_ID = 638;
  		/// <summary>
  		/// total is sent unconditionally. The entries travel in P_MC_ListConfraternityBody_Ntf
  		/// (636), whose own count is a single byte, and nothing in these classes ties the two
  		/// counts together.
  		/// </summary>
  		public WORD total = new WORD();
		public P_MC_ListConfraternity_Ack():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(total);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			msg.Read<WORD>(ref total);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
        
        
         public new P_MC_ListConfraternity_Ack DeepClone()
         {
            P_MC_ListConfraternity_Ack p_mc_listconfraternity_ackTmp = new P_MC_ListConfraternity_Ack();
            p_mc_listconfraternity_ackTmp.total = total.DeepClone();
            return p_mc_listconfraternity_ackTmp;
		 }

	}
    /// <summary>
    ///客户端 — 查询兄弟会列表的返回的数据体
    /// </summary>
    public class P_MC_ListConfraternityBody_Ntf:ProtocolBase
    {
  		public const ushort PROTO_ID = 636;
  		public List<ConfraternityBrief> infos= new List<ConfraternityBrief>();
		public P_MC_ListConfraternityBody_Ntf():base(PROTO_ID, false)
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			// The count is cast to byte, so it matches the entries that follow only when the list
			// holds 255 or fewer. For example, three briefs write 3 and then three
			// ConfraternityBrief records.
			msg.Write((byte)infos.Count);
			 for (int i=0;i<infos.Count;++i)  
			 {
				msg.Write<ConfraternityBrief>(infos[i]);
			} 
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
            {
                return false;
			}
			// Clearing first lets a reused instance be read again without keeping entries from the
			// previous message; a count of 0 leaves the list empty.
			infos.Clear();
			byte _infos=0;
			msg.Read(ref _infos);
	        for (int i =0;i<_infos;++i)  
	        {
		        // A fresh object for each entry, so every list element is a distinct instance
		        // rather than one object overwritten inside the loop.
		        ConfraternityBrief Tmpinfos = new ConfraternityBrief();
	            msg.Read<ConfraternityBrief>(ref Tmpinfos);
				infos.Add(Tmpinfos);
	        }
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}


         public new P_MC_ListConfraternityBody_Ntf DeepClone()
         {
            P_MC_ListConfraternityBody_Ntf p_mc_listconfraternitybody_ntfTmp = new P_MC_ListConfraternityBody_Ntf();
            // Each element is cloned separately into the new instance's own list, so the copy
            // holds none of the original entry references.
            int infosLen = infos.Count;
			p_mc_listconfraternitybody_ntfTmp.infos.Clear();
			for(int i =0;i<infosLen;++i )
            {
            	p_mc_listconfraternitybody_ntfTmp.infos.Add(infos[i].DeepClone());
            }
            return p_mc_listconfraternitybody_ntfTmp;
		 }

	}
    /// <summary>
    ///客户端 — 玩家查询对应兄弟会成员
    /// </summary>
    public class P_CM_ListConfraternityMember_Req:ProtocolBase
    {
  		/// <summary>
  		/// No fields: the request sends only its message number 627, with no confraternity id in
  		/// the payload.
  		/// </summary>
  		public const ushort PROTO_ID = 627;
		public P_CM_ListConfraternityMember_Req():base(PROTO_ID, false)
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


         public new P_CM_ListConfraternityMember_Req DeepClone()
         {
            P_CM_ListConfraternityMember_Req p_cm_listconfraternitymember_reqTmp = new P_CM_ListConfraternityMember_Req();
            return p_cm_listconfraternitymember_reqTmp;
		 }

	}
}
