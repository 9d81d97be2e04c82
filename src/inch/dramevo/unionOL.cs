/*
 * Defines the alliance wire records: value wrappers for ids, icons, names, texts and ruins;
 * alliance summaries and details; applicant and member entries; army contributions; grade and
 * permission tables; member counts per grade; creation costs; and ruin strongholds with their
 * instances and rewards. Scalar records write their fields in a fixed order and read them back in
 * that order. Records holding lists send each list as a one-byte count followed by that many
 * elements. Their readers clear the list, read the count and then read that many elements.
 * DeepClone on every record builds a new instance and clones each field and each list element.
 */
namespace inch.dramevo
{
	/** 
	* @brief 联盟Id
	*/
	public class ConfraternityID : DWORD
	{
		/// <summary>
		/// Creates a new ConfraternityID holding the same value through SetValue(GetValue()), so
		/// the copy keeps the subclass type. The other wrappers in this file do the same for their
		/// own types.
		/// </summary>
		public ConfraternityID DeepClone()
		{
			ConfraternityID v = new ConfraternityID();
			v.SetValue(GetValue());
			return v;
		}
	};
	/** 
	* @brief 联盟图标ID
	*/
	public class ConfraternityIcon : DWORD
	{
		public ConfraternityIcon DeepClone()
		{
			ConfraternityIcon v = new ConfraternityIcon();
			v.SetValue(GetValue());
			return v;
		}
	};
	/** 
	* @brief 联盟名字
	*/
	public class ConfraternityName : ProtoString
	{
		public ConfraternityName DeepClone()
		{
			ConfraternityName v = new ConfraternityName();
			v.SetValue(GetValue());
			return v;
		}
	};
	/** 
	* @brief 联盟描述
	*/
	public class ConfraternityDesc : ProtoString
	{
		public ConfraternityDesc DeepClone()
		{
			ConfraternityDesc v = new ConfraternityDesc();
			v.SetValue(GetValue());
			return v;
		}
	};
	/** 
	* @brief 联盟公告
	*/
	public class ConfraternityNotice : ProtoString
	{
		public ConfraternityNotice DeepClone()
		{
			ConfraternityNotice v = new ConfraternityNotice();
			v.SetValue(GetValue());
			return v;
		}
	};
	/** 
	* @brief 联盟遗迹ID
	*/
	public class ConfraternitySecretRuinsID : QWORD
	{
		/// <summary>
		/// Wraps QWORD, while ConfraternityID wraps DWORD, so a ruin id is written with the QWORD
		/// layout and is not interchangeable with an alliance id field.
		/// </summary>
		public ConfraternitySecretRuinsID DeepClone()
		{
			ConfraternitySecretRuinsID v = new ConfraternitySecretRuinsID();
			v.SetValue(GetValue());
			return v;
		}
	};
	/** 
	* @brief 联盟遗迹类型,与实例化
	*/
	public class ConfraternitySecretRuinsType : BYTE
	{
		public ConfraternitySecretRuinsType DeepClone()
		{
			ConfraternitySecretRuinsType v = new ConfraternitySecretRuinsType();
			v.SetValue(GetValue());
			return v;
		}
	};
	/** 
	* @brief 一个联盟用于呈现给其他玩家的摘要信息
	*/
	public class ConfraternityBrief : ProtocolBase
	{
		public ConfraternityBrief(){}

		/// <summary>
		/// Nine fields in declaration order. The name and description strings sit between the id
		/// and the icon, so the reader must take both strings before it reaches the icon.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<ConfraternityID>(id);
			msg.Write<ConfraternityName>(name);
			msg.Write<ConfraternityDesc>(desc);
			msg.Write<ConfraternityIcon>(icon);
			msg.Write<BYTE>(autoJoin);
			// currentMemeber and maxMember are written back to back as WORDs. Any member-count
			// check happens outside this record; nothing here compares the two.
			msg.Write<WORD>(currentMemeber);
			msg.Write<WORD>(maxMember);
			msg.Write<DWORD>(score);
			msg.Write<DWORD>(bankroll);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<ConfraternityID>(ref id);
			msg.Read<ConfraternityName>(ref name);
			msg.Read<ConfraternityDesc>(ref desc);
			msg.Read<ConfraternityIcon>(ref icon);
			msg.Read<BYTE>(ref autoJoin);
			msg.Read<WORD>(ref currentMemeber);
			msg.Read<WORD>(ref maxMember);
			msg.Read<DWORD>(ref score);
			msg.Read<DWORD>(ref bankroll);
			return true;
		}

		public ConfraternityBrief DeepClone()
		{
			ConfraternityBrief v = new ConfraternityBrief();
			v.id = this.id.DeepClone();
			v.name = this.name.DeepClone();
			v.desc = this.desc.DeepClone();
			v.icon = this.icon.DeepClone();
			v.autoJoin = this.autoJoin.DeepClone();
			v.currentMemeber = this.currentMemeber.DeepClone();
			v.maxMember = this.maxMember.DeepClone();
			v.score = this.score.DeepClone();
			v.bankroll = this.bankroll.DeepClone();
			return v;
		}

		public ConfraternityID id = new ConfraternityID();
		public ConfraternityName name = new ConfraternityName();
		public ConfraternityDesc desc = new ConfraternityDesc();
		public ConfraternityIcon icon = new ConfraternityIcon();
		public BYTE autoJoin = new BYTE(); /*  是否自动接受入团申请 */
		public WORD currentMemeber = new WORD(); /*  联盟目前成员数 */
		public WORD maxMember = new WORD(); /*  联盟最大成员数 */
		public DWORD score = new DWORD(); /*  联盟积分 */
		public DWORD bankroll = new DWORD(); /*  联盟储备资金 */
	};
	/** 
	* @brief 联盟详细信息
	*/
	public class ConfraternityDetail : ProtocolBase
	{
		public ConfraternityDetail(){}

		/// <summary>
		/// Carries only the id and the notice. The other alliance attributes travel in
		/// ConfraternityBrief, which has its own id field.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<ConfraternityID>(id);
			msg.Write<ConfraternityNotice>(notice);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<ConfraternityID>(ref id);
			msg.Read<ConfraternityNotice>(ref notice);
			return true;
		}

		public ConfraternityDetail DeepClone()
		{
			ConfraternityDetail v = new ConfraternityDetail();
			v.id = this.id.DeepClone();
			v.notice = this.notice.DeepClone();
			return v;
		}

		public ConfraternityID id = new ConfraternityID();
		public ConfraternityNotice notice = new ConfraternityNotice();
	};
	/** 
	* @brief 待加入联盟的角色基本信息
	*/
	public class JoinConfraternityChar : ProtocolBase
	{
		public JoinConfraternityChar(){}

		/// <summary>
		/// Order is character id, name, power, then castle level. This is a shorter layout than
		/// ConfraternityMember, so the two records cannot be read with each other's reader.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<CharacterID>(charID);
			msg.Write<NickName>(name);
			msg.Write<DWORD>(power);
			msg.Write<BYTE>(castleLevel);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<CharacterID>(ref charID);
			msg.Read<NickName>(ref name);
			msg.Read<DWORD>(ref power);
			msg.Read<BYTE>(ref castleLevel);
			return true;
		}

		public JoinConfraternityChar DeepClone()
		{
			JoinConfraternityChar v = new JoinConfraternityChar();
			v.charID = this.charID.DeepClone();
			v.name = this.name.DeepClone();
			v.power = this.power.DeepClone();
			v.castleLevel = this.castleLevel.DeepClone();
			return v;
		}

		public CharacterID charID = new CharacterID(); /*  角色ID */
		public NickName name = new NickName(); /*  角色名字 */
		public DWORD power = new DWORD(); /*  战斗力 */
		public BYTE castleLevel = new BYTE(); /*  主城等级 */
	};
	/** 
	* @brief 联盟成员
	*/
	public class ConfraternityMember : ProtocolBase
	{
		public ConfraternityMember(){}

		/// <summary>
		/// Eight fields. lastLogin is a time_t, and the isOnline byte comes last, so a reader
		/// stopping early would miss the online flag.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<CharacterID>(charID);
			msg.Write<NickName>(name);
			msg.Write<BYTE>(gradation);
			msg.Write<DWORD>(achievementIconID);
			msg.Write<DWORD>(pwoer);
			msg.Write<BYTE>(castleLevel);
			msg.Write<time_t>(lastLogin);
			msg.Write<BYTE>(isOnline);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<CharacterID>(ref charID);
			msg.Read<NickName>(ref name);
			msg.Read<BYTE>(ref gradation);
			msg.Read<DWORD>(ref achievementIconID);
			msg.Read<DWORD>(ref pwoer);
			msg.Read<BYTE>(ref castleLevel);
			msg.Read<time_t>(ref lastLogin);
			msg.Read<BYTE>(ref isOnline);
			return true;
		}

		public ConfraternityMember DeepClone()
		{
			ConfraternityMember v = new ConfraternityMember();
			v.charID = this.charID.DeepClone();
			v.name = this.name.DeepClone();
			v.gradation = this.gradation.DeepClone();
			v.achievementIconID = this.achievementIconID.DeepClone();
			v.pwoer = this.pwoer.DeepClone();
			v.castleLevel = this.castleLevel.DeepClone();
			v.lastLogin = this.lastLogin.DeepClone();
			v.isOnline = this.isOnline.DeepClone();
			return v;
		}

		public CharacterID charID = new CharacterID(); /*  成员角色Id */
		public NickName name = new NickName(); /*  成员名字 */
		public BYTE gradation = new BYTE(); /*  成员等阶 */
		public DWORD achievementIconID = new DWORD(); /*  成就头衔 */
		public DWORD pwoer = new DWORD(); /*  成员战斗力 */
		public BYTE castleLevel = new BYTE(); /*  主城等级 */
		public time_t lastLogin = new time_t(); /*  最后登陆时间 */
		public BYTE isOnline = new BYTE(); /*  是否在线 */
	};
	/** 
	* @brief 成员贡献兵种信息
	*/
	public class ConfraternityContributeArmyItem : ProtocolBase
	{
		public ConfraternityContributeArmyItem(){}

		/// <summary>
		/// Each item is a slot index byte, a unit index and a unit level, in that order.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(index);
			msg.Write<UnitIndex>(unitIndex);
			msg.Write<UnitLevel>(level);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref index);
			msg.Read<UnitIndex>(ref unitIndex);
			msg.Read<UnitLevel>(ref level);
			return true;
		}

		public ConfraternityContributeArmyItem DeepClone()
		{
			ConfraternityContributeArmyItem v = new ConfraternityContributeArmyItem();
			v.index = this.index.DeepClone();
			v.unitIndex = this.unitIndex.DeepClone();
			v.level = this.level.DeepClone();
			return v;
		}

		public BYTE index = new BYTE();
		public UnitIndex unitIndex = new UnitIndex();
		public UnitLevel level = new UnitLevel();
	};
	/** 
	* @brief 成员贡献兵种信息
	*/
	public class ConfraternityContributeArmyInfo : ProtocolBase
	{
		public ConfraternityContributeArmyInfo(){}

		/// <summary>
		/// Writes charID, then deadline, then the item count as a single byte, then each item.
		/// Because of the byte cast, the list must hold at most 255 entries for the reader's loop
		/// to match the items written. For example, two items give a count byte of 2 followed by
		/// two index/unitIndex/level groups.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<CharacterID>(charID);
			msg.Write<time_t>(deadline);
			msg.Write((byte)items.Count);
			for (int i=0; i<items.Count;i++)
			{
				msg.Write<ConfraternityContributeArmyItem>(items[i]);
			}
		}

		/// <summary>
		/// Clears items first, so reading into a reused object replaces its old entries instead of
		/// appending to them. A new item is allocated on each pass, so entries never share an
		/// instance. A count of 0 leaves the list empty and reads nothing more.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<CharacterID>(ref charID);
			msg.Read<time_t>(ref deadline);
			items.Clear();
			byte nitems = 0;
			msg.Read(ref nitems);
			for (int r=0; r < nitems; r ++)
			{
				ConfraternityContributeArmyItem tmp_ConfraternityContributeArmyItem = new ConfraternityContributeArmyItem();
				 msg.Read<ConfraternityContributeArmyItem>(ref tmp_ConfraternityContributeArmyItem);
				items.Add(tmp_ConfraternityContributeArmyItem);
			}
			return true;
		}

		/// <summary>
		/// Rebuilds the list element by element with each item's DeepClone, so changing an item in
		/// the copy does not touch the source's item.
		/// </summary>
		public ConfraternityContributeArmyInfo DeepClone()
		{
			ConfraternityContributeArmyInfo v = new ConfraternityContributeArmyInfo();
			v.charID = this.charID.DeepClone();
			v.deadline = this.deadline.DeepClone();
			int count = items.Count;
			v.items.Clear();
			for ( int i=0; i<count; i++ )
			{
				v.items.Add(items[i].DeepClone());
			}
			return v;
		}

		public CharacterID charID = new CharacterID(); /*  贡献者 */
		public time_t deadline = new time_t(); /*  截至时间 */
		public System.Collections.Generic.List<ConfraternityContributeArmyItem> items = new System.Collections.Generic.List<ConfraternityContributeArmyItem>(); /*  兵种信息（最大23个） */
	};
	/** 
	* @brief 联盟阶级
	*/
	public class ConfraternityGradeInfo : ProtocolBase
	{
		public ConfraternityGradeInfo(){}

		public override void WriteToMsg(NetMsg msg)
		{
			// Order is grade id byte, DWORD name id, then crown byte.
			msg.Write<BYTE>(id);
			msg.Write<DWORD>(nameID);
			msg.Write<BYTE>(crown);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref id);
			msg.Read<DWORD>(ref nameID);
			msg.Read<BYTE>(ref crown);
			return true;
		}

		public ConfraternityGradeInfo DeepClone()
		{
			ConfraternityGradeInfo v = new ConfraternityGradeInfo();
			v.id = this.id.DeepClone();
			v.nameID = this.nameID.DeepClone();
			v.crown = this.crown.DeepClone();
			return v;
		}

		public BYTE id = new BYTE(); /*  Id */
		public DWORD nameID = new DWORD(); /*  名称Id */
		public BYTE crown = new BYTE(); /*  皇冠 */
	};
	/** 
	* @brief 联盟权限信息
	*/
	public class ConfraternityAuthorityInfo : ProtocolBase
	{
		public ConfraternityAuthorityInfo(){}

		/// <summary>
		/// Writes the id, then the list length as one byte, then each entry as a BYTE. For example,
		/// id 4 with three permissions gives 4, 3 and then the three permission bytes.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(id);
			msg.Write((byte)authority.Count);
			for (int i=0; i<authority.Count;i++)
			{
				msg.Write<BYTE>(authority[i]);
			}
		}

		/// <summary>
		/// Reads the count as a raw byte, then reads that many BYTE entries into freshly cleared
		/// storage. The list length after reading therefore equals the count received, not any
		/// earlier content.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref id);
			authority.Clear();
			byte nauthority = 0;
			msg.Read(ref nauthority);
			for (int r=0; r < nauthority; r ++)
			{
				BYTE tmp_authority_item = new BYTE();
				 msg.Read<BYTE>(ref tmp_authority_item);
				authority.Add(tmp_authority_item);
			}
			return true;
		}

		public ConfraternityAuthorityInfo DeepClone()
		{
			ConfraternityAuthorityInfo v = new ConfraternityAuthorityInfo();
			v.id = this.id.DeepClone();
			int count = authority.Count;
			v.authority.Clear();
			for ( int i=0; i<count; i++ )
			{
				v.authority.Add(authority[i].DeepClone());
			}
			return v;
		}

		public BYTE id = new BYTE();
		public System.Collections.Generic.List<BYTE> authority = new System.Collections.Generic.List<BYTE>();
	};
	/** 
	* @brief 成员成员人数
	*/
	public class MemberCountInfo : ProtocolBase
	{
		public MemberCountInfo(){}

		/// <summary>
		/// One grade's member count: a BYTE id and a WORD count. ConfraternityMemberCountInfo
		/// carries a list of these.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(id);
			msg.Write<WORD>(count);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref id);
			msg.Read<WORD>(ref count);
			return true;
		}

		public MemberCountInfo DeepClone()
		{
			MemberCountInfo v = new MemberCountInfo();
			v.id = this.id.DeepClone();
			v.count = this.count.DeepClone();
			return v;
		}

		public BYTE id = new BYTE();
		public WORD count = new WORD();
	};
	/** 
	* @brief 成员成员人数
	*/
	public class ConfraternityMemberCountInfo : ProtocolBase
	{
		public ConfraternityMemberCountInfo(){}

		/// <summary>
		/// Writes the id, a one-byte count of grade entries, and then each MemberCountInfo as its
		/// id and WORD count.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(id);
			msg.Write((byte)memberGrades.Count);
			for (int i=0; i<memberGrades.Count;i++)
			{
				msg.Write<MemberCountInfo>(memberGrades[i]);
			}
		}

		/// <summary>
		/// Clears memberGrades and reads the one-byte count before looping, which keeps repeated
		/// reads into the same object from accumulating entries.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref id);
			memberGrades.Clear();
			byte nmemberGrades = 0;
			msg.Read(ref nmemberGrades);
			for (int r=0; r < nmemberGrades; r ++)
			{
				MemberCountInfo tmp_MemberCountInfo = new MemberCountInfo();
				 msg.Read<MemberCountInfo>(ref tmp_MemberCountInfo);
				memberGrades.Add(tmp_MemberCountInfo);
			}
			return true;
		}

		public ConfraternityMemberCountInfo DeepClone()
		{
			ConfraternityMemberCountInfo v = new ConfraternityMemberCountInfo();
			v.id = this.id.DeepClone();
			int count = memberGrades.Count;
			v.memberGrades.Clear();
			for ( int i=0; i<count; i++ )
			{
				v.memberGrades.Add(memberGrades[i].DeepClone());
			}
			return v;
		}

		public BYTE id = new BYTE();
		public System.Collections.Generic.List<MemberCountInfo> memberGrades = new System.Collections.Generic.List<MemberCountInfo>();
	};
	/** 
	* @brief 联盟创建开销
	*/
	public class ConfraternityCreateCostInfo : ProtocolBase
	{
		public ConfraternityCreateCostInfo(){}

		/// <summary>
		/// Writes the id and the required building level, then the nested CostInfo last. CostInfo's
		/// own layout therefore ends this record.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(id);
			msg.Write<BYTE>(buildLevelReq);
			msg.Write<CostInfo>(cost);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref id);
			msg.Read<BYTE>(ref buildLevelReq);
			msg.Read<CostInfo>(ref cost);
			return true;
		}

		public ConfraternityCreateCostInfo DeepClone()
		{
			ConfraternityCreateCostInfo v = new ConfraternityCreateCostInfo();
			v.id = this.id.DeepClone();
			v.buildLevelReq = this.buildLevelReq.DeepClone();
			v.cost = this.cost.DeepClone();
			return v;
		}

		public BYTE id = new BYTE();
		public BYTE buildLevelReq = new BYTE();
		public CostInfo cost = new CostInfo();
	};
	/** 
	* @brief 秘境街据点信息实例
	*/
	public class ConfraternitySecretRuins : ProtocolBase
	{
		public ConfraternitySecretRuins(){}

		/// <summary>
		/// The passedMembers list sits between deadline and nickName. The reader must consume
		/// exactly the counted character ids before it reads the string, so the count byte and the
		/// list must agree.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<ConfraternitySecretRuinsID>(id);
			msg.Write<ConfraternitySecretRuinsType>(type);
			msg.Write<time_t>(deadline);
			msg.Write((byte)passedMembers.Count);
			for (int i=0; i<passedMembers.Count;i++)
			{
				msg.Write<CharacterID>(passedMembers[i]);
			}
			msg.Write<ProtoString>(nickName);
		}

		/// <summary>
		/// Reads id, type and deadline, clears passedMembers, reads the count byte and that many
		/// character ids, and only then reads nickName.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<ConfraternitySecretRuinsID>(ref id);
			msg.Read<ConfraternitySecretRuinsType>(ref type);
			msg.Read<time_t>(ref deadline);
			passedMembers.Clear();
			byte npassedMembers = 0;
			msg.Read(ref npassedMembers);
			for (int r=0; r < npassedMembers; r ++)
			{
				CharacterID tmp_CharacterID = new CharacterID();
				 msg.Read<CharacterID>(ref tmp_CharacterID);
				passedMembers.Add(tmp_CharacterID);
			}
			msg.Read<ProtoString>(ref nickName);
			return true;
		}

		/// <summary>
		/// Copies the scalar fields, rebuilds passedMembers with cloned ids, and then clones
		/// nickName, following the wire order.
		/// </summary>
		public ConfraternitySecretRuins DeepClone()
		{
			ConfraternitySecretRuins v = new ConfraternitySecretRuins();
			v.id = this.id.DeepClone();
			v.type = this.type.DeepClone();
			v.deadline = this.deadline.DeepClone();
			int count = passedMembers.Count;
			v.passedMembers.Clear();
			for ( int i=0; i<count; i++ )
			{
				v.passedMembers.Add(passedMembers[i].DeepClone());
			}
			v.nickName = this.nickName.DeepClone();
			return v;
		}

		public ConfraternitySecretRuinsID id = new ConfraternitySecretRuinsID(); /*  据点实例流水号 */
		public ConfraternitySecretRuinsType type = new ConfraternitySecretRuinsType(); /*  据点类型 */
		public time_t deadline = new time_t(); /*  消失时间 */
		public System.Collections.Generic.List<CharacterID> passedMembers = new System.Collections.Generic.List<CharacterID>(); /*  已经通过据点副本的成员(最多10人) */
		public ProtoString nickName = new ProtoString(); /*  贡献者昵称 */
	};
	/** 
	* @brief 联盟遗迹奖励信息
	*/
	public class ConfraternitySecretRuinsReward : ProtocolBase
	{
		public ConfraternitySecretRuinsReward(){}

		/// <summary>
		/// The count field and the rewards list length are two separate bytes on the wire, and
		/// nothing ties one to the other. For example, count 3 with two rewards writes 3, then 2,
		/// then two LevelReward records.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(count);
			msg.Write((byte)rewards.Count);
			for (int i=0; i<rewards.Count;i++)
			{
				msg.Write<LevelReward>(rewards[i]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref count);
			rewards.Clear();
			byte nrewards = 0;
			msg.Read(ref nrewards);
			for (int r=0; r < nrewards; r ++)
			{
				LevelReward tmp_LevelReward = new LevelReward();
				 msg.Read<LevelReward>(ref tmp_LevelReward);
				rewards.Add(tmp_LevelReward);
			}
			return true;
		}

		/// <summary>
		/// The local named count holds the rewards list size and only bounds the loop. The field
		/// copied above is reached through this.count, so the two do not interfere.
		/// </summary>
		public ConfraternitySecretRuinsReward DeepClone()
		{
			ConfraternitySecretRuinsReward v = new ConfraternitySecretRuinsReward();
			v.count = this.count.DeepClone();
			int count = rewards.Count;
			v.rewards.Clear();
			for ( int i=0; i<count; i++ )
			{
				v.rewards.Add(rewards[i].DeepClone());
			}
			return v;
		}

		public BYTE count = new BYTE(); /*  需要通过的副本总数 */
		public System.Collections.Generic.List<LevelReward> rewards = new System.Collections.Generic.List<LevelReward>();
	};
	/** 
	* @brief 联盟遗迹副本实例
	*/
	public class ConfraternitySecretRuinsInstance : ProtocolBase
	{
		public ConfraternitySecretRuinsInstance(){}

		public override void WriteToMsg(NetMsg msg)
		{
			// Order is the stronghold instance level as a BYTE, then the instance id as a WORD.
			msg.Write<BYTE>(level);
			msg.Write<WORD>(instanceID);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref level);
			msg.Read<WORD>(ref instanceID);
			return true;
		}

		public ConfraternitySecretRuinsInstance DeepClone()
		{
			ConfraternitySecretRuinsInstance v = new ConfraternitySecretRuinsInstance();
			v.level = this.level.DeepClone();
			v.instanceID = this.instanceID.DeepClone();
			return v;
		}

		public BYTE level = new BYTE(); /*  据点副本等级 */
		public WORD instanceID = new WORD(); /*  据点副本实例ID */
	};
	/** 
	* @brief 联盟遗迹据点信息
	*/
	public class ConfraternitySecretRuinsInfo : ProtocolBase
	{
		public ConfraternitySecretRuinsInfo(){}

		/// <summary>
		/// Writes id and three WORD display ids, then two lists, each with its own one-byte count.
		/// For example, two instances and one reward give the count 2, two level/id pairs, the
		/// count 1, and then one reward record.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<ConfraternitySecretRuinsType>(id);
			msg.Write<WORD>(imageId);
			msg.Write<WORD>(NameId);
			msg.Write<WORD>(IconId);
			msg.Write((byte)instances.Count);
			for (int i=0; i<instances.Count;i++)
			{
				msg.Write<ConfraternitySecretRuinsInstance>(instances[i]);
			}
			msg.Write((byte)rewards.Count);
			for (int i=0; i<rewards.Count;i++)
			{
				msg.Write<ConfraternitySecretRuinsReward>(rewards[i]);
			}
		}

		/// <summary>
		/// Each list is cleared just before its own count is read, so instances must be fully
		/// consumed before the rewards count byte is reached.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<ConfraternitySecretRuinsType>(ref id);
			msg.Read<WORD>(ref imageId);
			msg.Read<WORD>(ref NameId);
			msg.Read<WORD>(ref IconId);
			instances.Clear();
			byte ninstances = 0;
			msg.Read(ref ninstances);
			for (int r=0; r < ninstances; r ++)
			{
				ConfraternitySecretRuinsInstance tmp_ConfraternitySecretRuinsInstance = new ConfraternitySecretRuinsInstance();
				 msg.Read<ConfraternitySecretRuinsInstance>(ref tmp_ConfraternitySecretRuinsInstance);
				instances.Add(tmp_ConfraternitySecretRuinsInstance);
			}
			rewards.Clear();
			byte nrewards = 0;
			msg.Read(ref nrewards);
			for (int r=0; r < nrewards; r ++)
			{
				ConfraternitySecretRuinsReward tmp_ConfraternitySecretRuinsReward = new ConfraternitySecretRuinsReward();
				 msg.Read<ConfraternitySecretRuinsReward>(ref tmp_ConfraternitySecretRuinsReward);
				rewards.Add(tmp_ConfraternitySecretRuinsReward);
			}
			return true;
		}

		/// <summary>
		/// Uses separate locals count and count1 for the two lists and rebuilds each with cloned
		/// elements in wire order.
		/// </summary>
		public ConfraternitySecretRuinsInfo DeepClone()
		{
			ConfraternitySecretRuinsInfo v = new ConfraternitySecretRuinsInfo();
			v.id = this.id.DeepClone();
			v.imageId = this.imageId.DeepClone();
			v.NameId = this.NameId.DeepClone();
			v.IconId = this.IconId.DeepClone();
			int count = instances.Count;
			v.instances.Clear();
			for ( int i=0; i<count; i++ )
			{
				v.instances.Add(instances[i].DeepClone());
			}
			int count1 = rewards.Count;
			v.rewards.Clear();
			for ( int i=0; i<count1; i++ )
			{
				v.rewards.Add(rewards[i].DeepClone());
			}
			return v;
		}

		public ConfraternitySecretRuinsType id = new ConfraternitySecretRuinsType(); /*  据点类型 */
		public WORD imageId = new WORD(); /*  地图内show_img */
		public WORD NameId = new WORD(); /*  地图内name */
		public WORD IconId = new WORD(); /*  地图内icon */
		public System.Collections.Generic.List<ConfraternitySecretRuinsInstance> instances = new System.Collections.Generic.List<ConfraternitySecretRuinsInstance>(); /*  据点副本列表 */
		public System.Collections.Generic.List<ConfraternitySecretRuinsReward> rewards = new System.Collections.Generic.List<ConfraternitySecretRuinsReward>(); /*  据点奖励列表 */
	};
}
