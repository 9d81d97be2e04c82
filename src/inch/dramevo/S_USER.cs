/*
 * Message classes that each turn their public fields into a NetMsg and back, always in one fixed
 * order per class. Each constructor passes its id number to ProtocolBase. WriteToMsg appends the
 * fields. ReadFromMsg first runs the base read, then fills the fields in the order WriteToMsg
 * wrote them, and only then hands the finished object to
 * CommandFactory.getInstance().UpdateProcessCmd. Lists travel as a one-byte count followed by the
 * items. In several classes a leading WORD or ErrorType code decides whether later fields appear
 * at all. DeepClone builds a fresh instance and replaces each field with that field's own
 * DeepClone result.
 */
using System;
using System.Collections.Generic;


namespace inch.dramevo
{
	/// <summary>
	/// Wire layout is a WORD code and then, only when that code reads zero, a CharBaseInfo, a
	/// one-byte count and that many ZoneLoginInfo records.
	/// </summary>
	public class P_MC_SelectChar_Ack : ProtocolBase
	{
		/// <summary>
		/// Repeats the literal given to the base constructor below; the two are not linked, so
		/// editing one leaves the other as it was.
		/// </summary>
		public const ushort PROTO_ID = 56;

		/// <summary>
		/// Acts as the gate for the rest of the payload, because both the writer and the reader
		/// test GetValue() == 0 before touching baseInfo and zones.
		/// </summary>
		public WORD code = new WORD();

		public CharBaseInfo baseInfo = new CharBaseInfo();

		/// <summary>
		/// On the wire this list is prefixed by a single byte, so the prefix can express only 0 to
		/// 255 entries.
		/// </summary>
		public global::System.Collections.Generic.List<ZoneLoginInfo> zones = new global::System.Collections.Generic.List<ZoneLoginInfo>();

		public P_MC_SelectChar_Ack() : base(56, false)
		{
		}

		/// <summary>
		/// Example: code 0 with two zones writes the WORD, the CharBaseInfo, the byte 2 and then
		/// two ZoneLoginInfo records; code 5 writes only the WORD.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(this.code);
			// Both conditional blocks test the same unchanged value, so the base info and the zone
			// list are always written together or not at all.
			if (this.code.GetValue() == 0)
			{
				msg.Write<CharBaseInfo>(this.baseInfo);
			}
			if (this.code.GetValue() == 0)
			{
				// The count is cast to byte before writing, which is why the reader below loops at
				// most 255 times.
				msg.Write((byte)this.zones.Count);
				for (int i = 0; i < this.zones.Count; i++)
				{
					msg.Write<ZoneLoginInfo>(this.zones[i]);
				}
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			// If the base read reports failure, no field is read and UpdateProcessCmd is not
			// called.
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Fields are read in exactly the order WriteToMsg writes them and under the same
			// zero-code tests, so the two methods have to be changed together.
			msg.Read<WORD>(ref this.code);
			// With a nonzero code neither block runs, so baseInfo and zones keep whatever they
			// held before this read.
			if (this.code.GetValue() == 0)
			{
				msg.Read<CharBaseInfo>(ref this.baseInfo);
			}
			if (this.code.GetValue() == 0)
			{
				// Clearing first keeps entries from an earlier read of this same object out of the
				// new list.
				this.zones.Clear();
				byte b = 0;
				msg.Read(ref b);
				// The byte is widened to int, so the loop runs 0 to 255 times, and each pass
				// starts from a newly created ZoneLoginInfo before it is added.
				for (int i = 0; i < (int)b; i++)
				{
					ZoneLoginInfo item = new ZoneLoginInfo();
					msg.Read<ZoneLoginInfo>(ref item);
					this.zones.Add(item);
				}
			}
			// UpdateProcessCmd receives this object only after every field present on the wire has
			// been read into it.
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// Clones code and baseInfo whatever the code value is, so a clone of a nonzero-code
		/// message can carry a baseInfo that was never on the wire.
		/// </summary>
		public P_MC_SelectChar_Ack DeepClone()
		{
			P_MC_SelectChar_Ack p_MC_SelectChar_Ack = new P_MC_SelectChar_Ack();
			p_MC_SelectChar_Ack.code = this.code.DeepClone();
			p_MC_SelectChar_Ack.baseInfo = this.baseInfo.DeepClone();
			int count = this.zones.Count;
			// The new instance's list is already empty from its field initializer, so after this
			// only the cloned entries are in it, in the source order.
			p_MC_SelectChar_Ack.zones.Clear();
			for (int i = 0; i < count; i++)
			{
				p_MC_SelectChar_Ack.zones.Add(this.zones[i].DeepClone());
			}
			return p_MC_SelectChar_Ack;
		}
	}

	/// <summary>
	/// Wire layout is a BYTE followed by a TIME_SEC, with no conditional fields; both are always
	/// written and read in that order.
	/// </summary>
	public class P_MC_CharLockInfo_Ntf : ProtocolBase
	{
		public const ushort PROTO_ID = 177;

		public BYTE lockReason = new BYTE();

		public TIME_SEC unLockTime = new TIME_SEC();

		public P_MC_CharLockInfo_Ntf() : base(177, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(this.lockReason);
			msg.Write<TIME_SEC>(this.unLockTime);
		}

		/// <summary>
		/// Same sequence as the other readers: base read, then both fields, then UpdateProcessCmd.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<BYTE>(ref this.lockReason);
			msg.Read<TIME_SEC>(ref this.unLockTime);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// The object initializer runs the constructor first, so the id is set there, and then each
		/// field is replaced with its clone.
		/// </summary>
		public P_MC_CharLockInfo_Ntf DeepClone()
		{
			return new P_MC_CharLockInfo_Ntf
			{
				lockReason = this.lockReason.DeepClone(),
				unLockTime = this.unLockTime.DeepClone()
			};
		}
	}

	/// <summary>
	/// Carries a single ErrorType; unlike the WORD codes elsewhere in this file, its value controls
	/// no other field.
	/// </summary>
	public class P_GC_UserLogout_Ntf : ProtocolBase
	{
		public const ushort PROTO_ID = 97;

		public ErrorType code = new ErrorType();

		public P_GC_UserLogout_Ntf() : base(97, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<ErrorType>(this.code);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<ErrorType>(ref this.code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_GC_UserLogout_Ntf DeepClone()
		{
			return new P_GC_UserLogout_Ntf
			{
				code = this.code.DeepClone()
			};
		}
	}

	/// <summary>
	/// Same layout as P_CG_RandKey_Ntf, a single ProtoInt, so only the number given to the base
	/// constructor tells the two apart.
	/// </summary>
	public class P_GC_RandKey_Ntf : ProtocolBase
	{
		public const ushort PROTO_ID = 292;

		public ProtoInt randKey = new ProtoInt();

		public P_GC_RandKey_Ntf() : base(292, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<ProtoInt>(this.randKey);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<ProtoInt>(ref this.randKey);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_GC_RandKey_Ntf DeepClone()
		{
			return new P_GC_RandKey_Ntf
			{
				randKey = this.randKey.DeepClone()
			};
		}
	}

	/// <summary>
	/// Same layout as P_GC_RandKey_Ntf, a single ProtoInt, distinguished only by the number passed
	/// to ProtocolBase.
	/// </summary>
	public class P_CG_RandKey_Ntf : ProtocolBase
	{
		public const ushort PROTO_ID = 287;

		public ProtoInt randKey = new ProtoInt();

		public P_CG_RandKey_Ntf() : base(287, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<ProtoInt>(this.randKey);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<ProtoInt>(ref this.randKey);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_CG_RandKey_Ntf DeepClone()
		{
			return new P_CG_RandKey_Ntf
			{
				randKey = this.randKey.DeepClone()
			};
		}
	}

	/// <summary>
	/// Has no fields: WriteToMsg appends nothing and DeepClone just returns a new instance.
	/// </summary>
	public class P_CG_Logout_Ntf : ProtocolBase
	{
		public const ushort PROTO_ID = 54;

		public P_CG_Logout_Ntf() : base(54, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
		}

		/// <summary>
		/// The base read still runs, and a failure there stops the dispatch even though there is
		/// nothing else to read.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_CG_Logout_Ntf DeepClone()
		{
			return new P_CG_Logout_Ntf();
		}
	}

	/// <summary>
	/// Wire layout is a NickName followed by a UserGender; the reader takes them in that same
	/// sequence.
	/// </summary>
	public class P_CM_CreateChar_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 321;

		public NickName nickname = new NickName();

		public UserGender gender = new UserGender();

		public P_CM_CreateChar_Req() : base(321, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<NickName>(this.nickname);
			msg.Write<UserGender>(this.gender);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<NickName>(ref this.nickname);
			msg.Read<UserGender>(ref this.gender);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_CM_CreateChar_Req DeepClone()
		{
			return new P_CM_CreateChar_Req
			{
				nickname = this.nickname.DeepClone(),
				gender = this.gender.DeepClone()
			};
		}
	}

	/// <summary>
	/// Wire layout is a WORD code and, only when it reads zero, a CharacterID.
	/// </summary>
	public class P_MC_CreateChar_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 299;

		public WORD code = new WORD();

		public CharacterID charID = new CharacterID();

		public P_MC_CreateChar_Ack() : base(299, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(this.code);
			// Example: code 0 writes the WORD and the CharacterID, and code 2 writes only the
			// WORD.
			if (this.code.GetValue() == 0)
			{
				msg.Write<CharacterID>(this.charID);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<WORD>(ref this.code);
			// A nonzero code leaves charID as it was before the read.
			if (this.code.GetValue() == 0)
			{
				msg.Read<CharacterID>(ref this.charID);
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// charID is cloned even when the code is nonzero, matching the field rather than what was
		/// sent.
		/// </summary>
		public P_MC_CreateChar_Ack DeepClone()
		{
			return new P_MC_CreateChar_Ack
			{
				code = this.code.DeepClone(),
				charID = this.charID.DeepClone()
			};
		}
	}

	/// <summary>
	/// Carries only a CharacterID.
	/// </summary>
	public class P_CM_KickChar_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 340;

		public CharacterID charID = new CharacterID();

		public P_CM_KickChar_Req() : base(340, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<CharacterID>(this.charID);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<CharacterID>(ref this.charID);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_CM_KickChar_Req DeepClone()
		{
			return new P_CM_KickChar_Req
			{
				charID = this.charID.DeepClone()
			};
		}
	}

	/// <summary>
	/// Carries only a WORD code, and nothing depends on its value.
	/// </summary>
	public class P_MC_KickChar_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 341;

		public WORD code = new WORD();

		public P_MC_KickChar_Ack() : base(341, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(this.code);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<WORD>(ref this.code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_MC_KickChar_Ack DeepClone()
		{
			return new P_MC_KickChar_Ack
			{
				code = this.code.DeepClone()
			};
		}
	}

	/// <summary>
	/// Wire layout is a TIME_SEC followed by a ProtoString.
	/// </summary>
	public class P_MC_UserBanInfo_Ntf : ProtocolBase
	{
		public const ushort PROTO_ID = 614;

		public TIME_SEC unlockTime = new TIME_SEC();

		public ProtoString reason = new ProtoString();

		public P_MC_UserBanInfo_Ntf() : base(614, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<TIME_SEC>(this.unlockTime);
			msg.Write<ProtoString>(this.reason);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<TIME_SEC>(ref this.unlockTime);
			msg.Read<ProtoString>(ref this.reason);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_MC_UserBanInfo_Ntf DeepClone()
		{
			return new P_MC_UserBanInfo_Ntf
			{
				unlockTime = this.unlockTime.DeepClone(),
				reason = this.reason.DeepClone()
			};
		}
	}

	/// <summary>
	/// Wire layout is a time_t, then a ProtoInt, then a ProtoString, read back in the same order.
	/// </summary>
	public class P_MC_SystemTime_Ntf : ProtocolBase
	{
		public const ushort PROTO_ID = 671;

		public time_t time = new time_t();

		public ProtoInt timeZone = new ProtoInt();

		public ProtoString timeZoneDesc = new ProtoString();

		public P_MC_SystemTime_Ntf() : base(671, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<time_t>(this.time);
			msg.Write<ProtoInt>(this.timeZone);
			msg.Write<ProtoString>(this.timeZoneDesc);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<time_t>(ref this.time);
			msg.Read<ProtoInt>(ref this.timeZone);
			msg.Read<ProtoString>(ref this.timeZoneDesc);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_MC_SystemTime_Ntf DeepClone()
		{
			return new P_MC_SystemTime_Ntf
			{
				time = this.time.DeepClone(),
				timeZone = this.timeZone.DeepClone(),
				timeZoneDesc = this.timeZoneDesc.DeepClone()
			};
		}
	}

	/// <summary>
	/// Has no fields; only the id and the base read matter.
	/// </summary>
	public class P_CM_LoadMail_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 98;

		public P_CM_LoadMail_Req() : base(98, false)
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

		public P_CM_LoadMail_Req DeepClone()
		{
			return new P_CM_LoadMail_Req();
		}
	}

	/// <summary>
	/// Unlike P_MC_SelectChar_Ack, the list here is sent whatever the code value is: an ErrorType,
	/// a count byte, then the items.
	/// </summary>
	public class P_MC_LoadMail_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 49;

		public ErrorType code = new ErrorType();

		public global::System.Collections.Generic.List<MailBoxBriefItem> briefInfos = new global::System.Collections.Generic.List<MailBoxBriefItem>();

		public P_MC_LoadMail_Ack() : base(49, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			// The code is not tested, so even a nonzero code is followed by a count byte; with an
			// empty list that byte is 0 and nothing follows it.
			msg.Write<ErrorType>(this.code);
			msg.Write((byte)this.briefInfos.Count);
			for (int i = 0; i < this.briefInfos.Count; i++)
			{
				msg.Write<MailBoxBriefItem>(this.briefInfos[i]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<ErrorType>(ref this.code);
			// Cleared before refilling, so repeated reads into one object do not pile up entries.
			this.briefInfos.Clear();
			byte b = 0;
			msg.Read(ref b);
			// The loop runs as many times as the count byte says, 0 to 255, and each entry starts
			// as a new MailBoxBriefItem.
			for (int i = 0; i < (int)b; i++)
			{
				MailBoxBriefItem item = new MailBoxBriefItem();
				msg.Read<MailBoxBriefItem>(ref item);
				this.briefInfos.Add(item);
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_MC_LoadMail_Ack DeepClone()
		{
			P_MC_LoadMail_Ack p_MC_LoadMail_Ack = new P_MC_LoadMail_Ack();
			p_MC_LoadMail_Ack.code = this.code.DeepClone();
			int count = this.briefInfos.Count;
			p_MC_LoadMail_Ack.briefInfos.Clear();
			for (int i = 0; i < count; i++)
			{
				p_MC_LoadMail_Ack.briefInfos.Add(this.briefInfos[i].DeepClone());
			}
			return p_MC_LoadMail_Ack;
		}
	}

	/// <summary>
	/// Carries a single BYTE.
	/// </summary>
	public class P_CM_LoadMailInfo_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 50;

		public BYTE type = new BYTE();

		public P_CM_LoadMailInfo_Req() : base(50, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(this.type);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<BYTE>(ref this.type);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_CM_LoadMailInfo_Req DeepClone()
		{
			return new P_CM_LoadMailInfo_Req
			{
				type = this.type.DeepClone()
			};
		}
	}

	/// <summary>
	/// Wire layout is an ErrorType code and, only when it reads zero, a WORD total.
	/// </summary>
	public class P_MC_LoadMailInfo_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 115;

		public ErrorType code = new ErrorType();

		public WORD total = new WORD();

		public P_MC_LoadMailInfo_Ack() : base(115, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<ErrorType>(this.code);
			if (this.code.GetValue() == 0)
			{
				msg.Write<WORD>(this.total);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<ErrorType>(ref this.code);
			// A nonzero code leaves total at whatever value it held before the read.
			if (this.code.GetValue() == 0)
			{
				msg.Read<WORD>(ref this.total);
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_MC_LoadMailInfo_Ack DeepClone()
		{
			return new P_MC_LoadMailInfo_Ack
			{
				code = this.code.DeepClone(),
				total = this.total.DeepClone()
			};
		}
	}

	/// <summary>
	/// The only payload is a byte-counted list of MailInfo, the same wire shape as
	/// P_MC_NewMail_Ntf.
	/// </summary>
	public class P_MC_LoadMailInfoBody_Ntf : ProtocolBase
	{
		public const ushort PROTO_ID = 276;

		public global::System.Collections.Generic.List<MailInfo> infos = new global::System.Collections.Generic.List<MailInfo>();

		public P_MC_LoadMailInfoBody_Ntf() : base(276, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			// The count is cast to byte, so the prefix can express only 0 to 255 entries.
			msg.Write((byte)this.infos.Count);
			for (int i = 0; i < this.infos.Count; i++)
			{
				msg.Write<MailInfo>(this.infos[i]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Cleared first so that only this message's entries remain after the read.
			this.infos.Clear();
			byte b = 0;
			msg.Read(ref b);
			for (int i = 0; i < (int)b; i++)
			{
				MailInfo item = new MailInfo();
				msg.Read<MailInfo>(ref item);
				this.infos.Add(item);
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_MC_LoadMailInfoBody_Ntf DeepClone()
		{
			P_MC_LoadMailInfoBody_Ntf p_MC_LoadMailInfoBody_Ntf = new P_MC_LoadMailInfoBody_Ntf();
			int count = this.infos.Count;
			p_MC_LoadMailInfoBody_Ntf.infos.Clear();
			for (int i = 0; i < count; i++)
			{
				p_MC_LoadMailInfoBody_Ntf.infos.Add(this.infos[i].DeepClone());
			}
			return p_MC_LoadMailInfoBody_Ntf;
		}
	}

	/// <summary>
	/// The only payload is a byte-counted list of MailInfo, the same wire shape as
	/// P_MC_LoadMailInfoBody_Ntf.
	/// </summary>
	public class P_MC_NewMail_Ntf : ProtocolBase
	{
		public const ushort PROTO_ID = 47;

		public global::System.Collections.Generic.List<MailInfo> infos = new global::System.Collections.Generic.List<MailInfo>();

		public P_MC_NewMail_Ntf() : base(47, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write((byte)this.infos.Count);
			for (int i = 0; i < this.infos.Count; i++)
			{
				msg.Write<MailInfo>(this.infos[i]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Cleared first, then refilled with 0 to 255 new MailInfo objects according to the
			// count byte.
			this.infos.Clear();
			byte b = 0;
			msg.Read(ref b);
			for (int i = 0; i < (int)b; i++)
			{
				MailInfo item = new MailInfo();
				msg.Read<MailInfo>(ref item);
				this.infos.Add(item);
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_MC_NewMail_Ntf DeepClone()
		{
			P_MC_NewMail_Ntf p_MC_NewMail_Ntf = new P_MC_NewMail_Ntf();
			int count = this.infos.Count;
			p_MC_NewMail_Ntf.infos.Clear();
			for (int i = 0; i < count; i++)
			{
				p_MC_NewMail_Ntf.infos.Add(this.infos[i].DeepClone());
			}
			return p_MC_NewMail_Ntf;
		}
	}

	/// <summary>
	/// Carries a single MailID.
	/// </summary>
	public class P_CM_DeleteMail_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 99;

		public MailID id = new MailID();

		public P_CM_DeleteMail_Req() : base(99, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<MailID>(this.id);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<MailID>(ref this.id);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_CM_DeleteMail_Req DeepClone()
		{
			return new P_CM_DeleteMail_Req
			{
				id = this.id.DeepClone()
			};
		}
	}

	/// <summary>
	/// Wire layout is a WORD code and, only when it reads zero, a MailID.
	/// </summary>
	public class P_MC_DeleteMail_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 231;

		public WORD code = new WORD();

		public MailID id = new MailID();

		public P_MC_DeleteMail_Ack() : base(231, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(this.code);
			if (this.code.GetValue() == 0)
			{
				msg.Write<MailID>(this.id);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<WORD>(ref this.code);
			// A nonzero code leaves id unchanged from before the read.
			if (this.code.GetValue() == 0)
			{
				msg.Read<MailID>(ref this.id);
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_MC_DeleteMail_Ack DeepClone()
		{
			return new P_MC_DeleteMail_Ack
			{
				code = this.code.DeepClone(),
				id = this.id.DeepClone()
			};
		}
	}

	/// <summary>
	/// Wire layout is a CharacterID, then a MailTitle, then a MailContent; the reader follows the
	/// same order.
	/// </summary>
	public class P_CM_SendMail_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 233;

		public CharacterID receiverID = new CharacterID();

		public MailTitle title = new MailTitle();

		public MailContent content = new MailContent();

		public P_CM_SendMail_Req() : base(233, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<CharacterID>(this.receiverID);
			msg.Write<MailTitle>(this.title);
			msg.Write<MailContent>(this.content);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<CharacterID>(ref this.receiverID);
			msg.Read<MailTitle>(ref this.title);
			msg.Read<MailContent>(ref this.content);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_CM_SendMail_Req DeepClone()
		{
			return new P_CM_SendMail_Req
			{
				receiverID = this.receiverID.DeepClone(),
				title = this.title.DeepClone(),
				content = this.content.DeepClone()
			};
		}
	}

	/// <summary>
	/// Carries only a WORD code.
	/// </summary>
	public class P_MC_SendMail_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 232;

		public WORD code = new WORD();

		public P_MC_SendMail_Ack() : base(232, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(this.code);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<WORD>(ref this.code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_MC_SendMail_Ack DeepClone()
		{
			return new P_MC_SendMail_Ack
			{
				code = this.code.DeepClone()
			};
		}
	}

	/// <summary>
	/// Carries a single MailID.
	/// </summary>
	public class P_CM_GetAttachedItem_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 228;

		public MailID id = new MailID();

		public P_CM_GetAttachedItem_Req() : base(228, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<MailID>(this.id);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<MailID>(ref this.id);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_CM_GetAttachedItem_Req DeepClone()
		{
			return new P_CM_GetAttachedItem_Req
			{
				id = this.id.DeepClone()
			};
		}
	}

	/// <summary>
	/// Unlike P_MC_DeleteMail_Ack, the id is written and read regardless of the code, so both
	/// fields are always on the wire.
	/// </summary>
	public class P_MC_GetAttachedItem_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 100;

		public WORD code = new WORD();

		public MailID id = new MailID();

		public P_MC_GetAttachedItem_Ack() : base(100, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(this.code);
			msg.Write<MailID>(this.id);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<WORD>(ref this.code);
			msg.Read<MailID>(ref this.id);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_MC_GetAttachedItem_Ack DeepClone()
		{
			return new P_MC_GetAttachedItem_Ack
			{
				code = this.code.DeepClone(),
				id = this.id.DeepClone()
			};
		}
	}

	/// <summary>
	/// The only payload is a byte-counted list of DWORD values.
	/// </summary>
	public class P_CM_SetMailReadFlag_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 234;

		public global::System.Collections.Generic.List<DWORD> vecReadMail = new global::System.Collections.Generic.List<DWORD>();

		public P_CM_SetMailReadFlag_Req() : base(234, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			// The count is cast to byte, so at most 255 values can be announced by the prefix.
			msg.Write((byte)this.vecReadMail.Count);
			for (int i = 0; i < this.vecReadMail.Count; i++)
			{
				msg.Write<DWORD>(this.vecReadMail[i]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Cleared before refilling so that entries from an earlier read do not remain.
			this.vecReadMail.Clear();
			byte b = 0;
			msg.Read(ref b);
			for (int i = 0; i < (int)b; i++)
			{
				// Each pass reads into a new DWORD, so list entries start as separate objects.
				DWORD item = new DWORD();
				msg.Read<DWORD>(ref item);
				this.vecReadMail.Add(item);
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_CM_SetMailReadFlag_Req DeepClone()
		{
			P_CM_SetMailReadFlag_Req p_CM_SetMailReadFlag_Req = new P_CM_SetMailReadFlag_Req();
			int count = this.vecReadMail.Count;
			p_CM_SetMailReadFlag_Req.vecReadMail.Clear();
			for (int i = 0; i < count; i++)
			{
				p_CM_SetMailReadFlag_Req.vecReadMail.Add(this.vecReadMail[i].DeepClone());
			}
			return p_CM_SetMailReadFlag_Req;
		}
	}

	/// <summary>
	/// Carries only a WORD code.
	/// </summary>
	public class P_MC_SetMailReadFlag_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 48;

		public WORD code = new WORD();

		public P_MC_SetMailReadFlag_Ack() : base(48, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(this.code);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<WORD>(ref this.code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_MC_SetMailReadFlag_Ack DeepClone()
		{
			return new P_MC_SetMailReadFlag_Ack
			{
				code = this.code.DeepClone()
			};
		}
	}

	/// <summary>
	/// Has no fields; WriteToMsg appends nothing.
	/// </summary>
	public class P_CM_BeAttackedStatisticsInfo_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 235;

		public P_CM_BeAttackedStatisticsInfo_Req() : base(235, false)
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

		public P_CM_BeAttackedStatisticsInfo_Req DeepClone()
		{
			return new P_CM_BeAttackedStatisticsInfo_Req();
		}
	}

	/// <summary>
	/// Wire layout is a WORD code, then a count byte and that many DefendCampaignMailData records,
	/// sent whatever the code value is.
	/// </summary>
	public class P_MC_BeAttackedStatisticsInfo_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 236;

		public WORD code = new WORD();

		public global::System.Collections.Generic.List<DefendCampaignMailData> vecBeAttackedInfo = new global::System.Collections.Generic.List<DefendCampaignMailData>();

		public P_MC_BeAttackedStatisticsInfo_Ack() : base(236, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(this.code);
			// Example: code 0 with three records writes the WORD, the byte 3 and three records; an
			// empty list writes the WORD and the byte 0.
			msg.Write((byte)this.vecBeAttackedInfo.Count);
			for (int i = 0; i < this.vecBeAttackedInfo.Count; i++)
			{
				msg.Write<DefendCampaignMailData>(this.vecBeAttackedInfo[i]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<WORD>(ref this.code);
			// Cleared first, then refilled with one new DefendCampaignMailData per counted entry.
			this.vecBeAttackedInfo.Clear();
			byte b = 0;
			msg.Read(ref b);
			for (int i = 0; i < (int)b; i++)
			{
				DefendCampaignMailData item = new DefendCampaignMailData();
				msg.Read<DefendCampaignMailData>(ref item);
				this.vecBeAttackedInfo.Add(item);
			}
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_MC_BeAttackedStatisticsInfo_Ack DeepClone()
		{
			P_MC_BeAttackedStatisticsInfo_Ack p_MC_BeAttackedStatisticsInfo_Ack = new P_MC_BeAttackedStatisticsInfo_Ack();
			p_MC_BeAttackedStatisticsInfo_Ack.code = this.code.DeepClone();
			int count = this.vecBeAttackedInfo.Count;
			p_MC_BeAttackedStatisticsInfo_Ack.vecBeAttackedInfo.Clear();
			for (int i = 0; i < count; i++)
			{
				p_MC_BeAttackedStatisticsInfo_Ack.vecBeAttackedInfo.Add(this.vecBeAttackedInfo[i].DeepClone());
			}
			return p_MC_BeAttackedStatisticsInfo_Ack;
		}
	}

	/// <summary>
	/// Wire layout is a BYTE followed by two DWORD values, in the order reason, count, mCash.
	/// </summary>
	public class P_ZC_MCashCharge_Ntf : ProtocolBase
	{
		public const ushort PROTO_ID = 468;

		public BYTE reason = new BYTE();

		public DWORD count = new DWORD();

		public DWORD mCash = new DWORD();

		public P_ZC_MCashCharge_Ntf() : base(468, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(this.reason);
			msg.Write<DWORD>(this.count);
			msg.Write<DWORD>(this.mCash);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<BYTE>(ref this.reason);
			msg.Read<DWORD>(ref this.count);
			msg.Read<DWORD>(ref this.mCash);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_ZC_MCashCharge_Ntf DeepClone()
		{
			return new P_ZC_MCashCharge_Ntf
			{
				reason = this.reason.DeepClone(),
				count = this.count.DeepClone(),
				mCash = this.mCash.DeepClone()
			};
		}
	}

	/// <summary>
	/// Carries a single BYTE.
	/// </summary>
	public class P_ZC_VIPLevelUp_Ntf : ProtocolBase
	{
		public const ushort PROTO_ID = 559;

		public BYTE vipLevel = new BYTE();

		public P_ZC_VIPLevelUp_Ntf() : base(559, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(this.vipLevel);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<BYTE>(ref this.vipLevel);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_ZC_VIPLevelUp_Ntf DeepClone()
		{
			return new P_ZC_VIPLevelUp_Ntf
			{
				vipLevel = this.vipLevel.DeepClone()
			};
		}
	}

	/// <summary>
	/// Has no fields; WriteToMsg appends nothing and DeepClone returns a new instance.
	/// </summary>
	public class P_CZ_TodayChargeInfo_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 561;

		public P_CZ_TodayChargeInfo_Req() : base(561, false)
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

		public P_CZ_TodayChargeInfo_Req DeepClone()
		{
			return new P_CZ_TodayChargeInfo_Req();
		}
	}

	/// <summary>
	/// Wire layout is a WORD followed by a DWORD; the WORD named count is a plain field, not a list
	/// prefix, and nothing follows it except total.
	/// </summary>
	public class P_ZC_TodayChargeInfo_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 566;

		public WORD count = new WORD();

		public DWORD total = new DWORD();

		public P_ZC_TodayChargeInfo_Ack() : base(566, false)
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(this.count);
			msg.Write<DWORD>(this.total);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read<WORD>(ref this.count);
			msg.Read<DWORD>(ref this.total);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		public P_ZC_TodayChargeInfo_Ack DeepClone()
		{
			return new P_ZC_TodayChargeInfo_Ack
			{
				count = this.count.DeepClone(),
				total = this.total.DeepClone()
			};
		}
	}
}
