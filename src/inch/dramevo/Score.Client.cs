/*
 * Defines wire records for rewards, survival rewards, level rewards, manager endpoints, lag
 * reports and shop goods, each a ProtocolBase subclass with three matching methods. WriteToMsg
 * pushes fields into a NetMsg in declaration order, ReadFromMsg pulls them back in the same order,
 * and DeepClone rebuilds a record field by field. RewardContentInfo is the one variable-shape
 * record: a fixed header, then a single body whose kind is picked by rewardType when reading. List
 * records send a one-byte count followed by their elements, and several records nest
 * RewardContentInfo, so their length varies with the reward kind.
 */
using inch.dramevo;

namespace  inch.dramevo
{
	/** 奖励具体内容 */
	public class RewardContentInfo : ProtocolBase
	{
		/// <summary>
		/// On read this byte alone decides which BODY member is created and filled. On write it is
		/// not consulted, so it must agree with whichever body member the caller has set.
		/// </summary>
		public BYTE rewardType = new BYTE(); // 奖励类型（参考RewardContentType）
		/// <summary>
		/// This field and randomWeight do not steer the body choice, but both are still written and
		/// read between rewardType and the body. Dropping either from only one side would shift
		/// every later byte.
		/// </summary>
		public DWORD rewardItemID = new DWORD(); // Deprecated! 奖励物品ID
		public DWORD randomWeight = new DWORD(); // Deprecated! 随机权重值
		/// <summary>
		/// A plain holder rather than a ProtocolBase record, with one nullable member per reward
		/// kind. A decoded record has at most the member that its rewardType selects; the others
		/// stay null.
		/// </summary>
		public class BODY
		{
			/** 钻石 */
			public class Diamond : ProtocolBase
			{
				public DWORD count = new DWORD(); // 数量
				/// <summary>
				/// Each single-count body writes just its count field. The reward kind is not
				/// repeated here because the enclosing header already carries it.
				/// </summary>
				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(count);
				}
				/// <summary>
				/// Every nested body runs the base read first and stops before touching its own
				/// fields if that returns false. The top-level records in this file skip that base
				/// call.
				/// </summary>
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg))
						return false;
					msg.Read(ref count);
					return true;
				}
				/// <summary>
				/// The same pattern appears in every body type: make a new instance, then assign
				/// each field from that field's own DeepClone, so the clone does not hold the
				/// source's field objects.
				/// </summary>
				public Diamond DeepClone()
				{
					Diamond clone = new Diamond();
					clone.count = count.DeepClone();
					return clone;
				}
			}

			/** 晶砂 */
			public class Crystal : ProtocolBase
			{
				public DWORD count = new DWORD(); // 数量
				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(count);
				}
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg))
						return false;
					msg.Read(ref count);
					return true;
				}
				public Crystal DeepClone()
				{
					Crystal clone = new Crystal();
					clone.count = count.DeepClone();
					return clone;
				}
			}

			/** 金钱 */
			public class Gold : ProtocolBase
			{
				public DWORD count = new DWORD(); // 数量
				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(count);
				}
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg))
						return false;
					msg.Read(ref count);
					return true;
				}
				public Gold DeepClone()
				{
					Gold clone = new Gold();
					clone.count = count.DeepClone();
					return clone;
				}
			}

			/** 物品 */
			public class Item : ProtocolBase
			{
				/// <summary>
				/// The item body writes a DWORD id followed by a WORD count. The count is the
				/// narrower type here, unlike the other reward bodies, which use a DWORD count.
				/// </summary>
				public DWORD itemType = new DWORD(); // 物品ID
				public WORD count = new WORD(); // 数量
				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(itemType);
					msg.Write(count);
				}
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg))
						return false;
					msg.Read(ref itemType);
					msg.Read(ref count);
					return true;
				}
				public Item DeepClone()
				{
					Item clone = new Item();
					clone.itemType = itemType.DeepClone();
					clone.count = count.DeepClone();
					return clone;
				}
			}

			/** 武将 */
			public class Hero : ProtocolBase
			{
				/// <summary>
				/// The hero body carries a type and a star level instead of a quantity. Both are
				/// read back in that order.
				/// </summary>
				public WORD heroType = new WORD(); // 武将类型
				public BYTE starLevel = new BYTE(); // 武将星级
				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(heroType);
					msg.Write(starLevel);
				}
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg))
						return false;
					msg.Read(ref heroType);
					msg.Read(ref starLevel);
					return true;
				}
				public Hero DeepClone()
				{
					Hero clone = new Hero();
					clone.heroType = heroType.DeepClone();
					clone.starLevel = starLevel.DeepClone();
					return clone;
				}
			}

			/** 经验 */
			public class Exp : ProtocolBase
			{
				public DWORD count = new DWORD(); // 数量
				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(count);
				}
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg))
						return false;
					msg.Read(ref count);
					return true;
				}
				public Exp DeepClone()
				{
					Exp clone = new Exp();
					clone.count = count.DeepClone();
					return clone;
				}
			}

			/** 保护时间 */
			public class ShieldTime : ProtocolBase
			{
				public DWORD count = new DWORD(); // 数量
				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(count);
				}
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg))
						return false;
					msg.Read(ref count);
					return true;
				}
				public ShieldTime DeepClone()
				{
					ShieldTime clone = new ShieldTime();
					clone.count = count.DeepClone();
					return clone;
				}
			}

			/** 占位符 */
			public class None : ProtocolBase
			{
				/// <summary>
				/// The placeholder writes nothing, so a reward with this body takes up only the
				/// three header fields on the wire.
				/// </summary>
				public override void WriteToMsg(NetMsg msg)
				{
				}
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg))
						return false;
					return true;
				}
				public None DeepClone()
				{
					None clone = new None();
					return clone;
				}
			}

			/** 增益buff */
			public class Buff : ProtocolBase
			{
				/// <summary>
				/// Three fields in fixed order: type, value, duration. The buff type is a BYTE, so
				/// values above 255 cannot be sent in it.
				/// </summary>
				public BYTE buffType = new BYTE(); // buff类型（参考EFBuffType）
				public DWORD buffValue = new DWORD(); // buff值
				public DWORD buffTime = new DWORD(); // 持续时间
				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(buffType);
					msg.Write(buffValue);
					msg.Write(buffTime);
				}
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg))
						return false;
					msg.Read(ref buffType);
					msg.Read(ref buffValue);
					msg.Read(ref buffTime);
					return true;
				}
				public Buff DeepClone()
				{
					Buff clone = new Buff();
					clone.buffType = buffType.DeepClone();
					clone.buffValue = buffValue.DeepClone();
					clone.buffTime = buffTime.DeepClone();
					return clone;
				}
			}

			/** 同盟遗迹积分 */
			public class ConfraternitySecretRuins : ProtocolBase
			{
				/// <summary>
				/// This body sends only a one-byte kind and no quantity.
				/// </summary>
				public BYTE type = new BYTE(); // 积分类型
				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(type);
				}
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg))
						return false;
					msg.Read(ref type);
					return true;
				}
				public ConfraternitySecretRuins DeepClone()
				{
					ConfraternitySecretRuins clone = new ConfraternitySecretRuins();
					clone.type = type.DeepClone();
					return clone;
				}
			}

			/** 酒馆酒 */
			public class WineRes : ProtocolBase
			{
				public DWORD count = new DWORD(); // 数量
				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(count);
				}
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg))
						return false;
					msg.Read(ref count);
					return true;
				}
				public WineRes DeepClone()
				{
					WineRes clone = new WineRes();
					clone.count = count.DeepClone();
					return clone;
				}
			}

			/** 耐力 */
			public class PveStamina : ProtocolBase
			{
				/// <summary>
				/// This body names its field stamina rather than count, but it is encoded the same
				/// way as the other single-DWORD bodies.
				/// </summary>
				public DWORD stamina = new DWORD(); // 数量
				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(stamina);
				}
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg))
						return false;
					msg.Read(ref stamina);
					return true;
				}
				public PveStamina DeepClone()
				{
					PveStamina clone = new PveStamina();
					clone.stamina = stamina.DeepClone();
					return clone;
				}
			}
			/// <summary>
			/// All of these start null. WriteToMsg and DeepClone treat null as "absent" and skip
			/// the member.
			/// </summary>
			public Diamond diamond;
			public Crystal crystal;
			public Gold gold;
			public Item item;
			public Hero hero;
			public Exp exp;
			public ShieldTime shieldTime;
			public None none;
			public Buff buff;
			public ConfraternitySecretRuins confraternitySecretRuins;
			public WineRes wineRes;
			public PveStamina pveStamina;
		}
		/// <summary>
		/// Created eagerly so that ReadFromMsg and DeepClone can assign members without a null
		/// check on body itself.
		/// </summary>
		public BODY body = new BODY();
		/// <summary>
		/// Writes the header, then every non-null body member in declaration order, without
		/// checking rewardType. Example: rewardType set to gold with only body.gold filled gives
		/// header plus one gold count, which the reader consumes exactly. A second non-null member
		/// would add bytes that ReadFromMsg never reads, so only the body matching rewardType may
		/// be set.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(rewardType);
			msg.Write(rewardItemID);
			msg.Write(randomWeight);
			if (body.diamond != null)
				msg.Write(body.diamond);
			if (body.crystal != null)
				msg.Write(body.crystal);
			if (body.gold != null)
				msg.Write(body.gold);
			if (body.item != null)
				msg.Write(body.item);
			if (body.hero != null)
				msg.Write(body.hero);
			if (body.exp != null)
				msg.Write(body.exp);
			if (body.shieldTime != null)
				msg.Write(body.shieldTime);
			if (body.none != null)
				msg.Write(body.none);
			if (body.buff != null)
				msg.Write(body.buff);
			if (body.confraternitySecretRuins != null)
				msg.Write(body.confraternitySecretRuins);
			if (body.wineRes != null)
				msg.Write(body.wineRes);
			if (body.pveStamina != null)
				msg.Write(body.pveStamina);
		}
		/// <summary>
		/// Reads the three-field header, then compares rewardType against each known
		/// RewardContentType. Each matching branch allocates that body and reads it. If no constant
		/// matches, no body bytes are consumed and the method still returns true.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref rewardType);
			msg.Read(ref rewardItemID);
			msg.Read(ref randomWeight);
			// The branches are independent ifs rather than else-ifs, and each compares the same
			// unchanged byte. The outcome therefore depends only on which constants equal that
			// value.
			if (rewardType.GetValue() == (byte)RewardContentType.RCT_DIAMOND)
			{
				body.diamond = new BODY.Diamond();
				msg.Read(ref body.diamond);
			}
			if (rewardType.GetValue() == (byte)RewardContentType.RCT_CRYSTAL)
			{
				body.crystal = new BODY.Crystal();
				msg.Read(ref body.crystal);
			}
			if (rewardType.GetValue() == (byte)RewardContentType.RCT_GOLD)
			{
				body.gold = new BODY.Gold();
				msg.Read(ref body.gold);
			}
			if (rewardType.GetValue() == (byte)RewardContentType.RCT_ITEM)
			{
				body.item = new BODY.Item();
				msg.Read(ref body.item);
			}
			if (rewardType.GetValue() == (byte)RewardContentType.RCT_HERO)
			{
				body.hero = new BODY.Hero();
				msg.Read(ref body.hero);
			}
			if (rewardType.GetValue() == (byte)RewardContentType.RCT_EXPERIENCE)
			{
				body.exp = new BODY.Exp();
				msg.Read(ref body.exp);
			}
			if (rewardType.GetValue() == (byte)RewardContentType.RCT_SHIELD_TIME)
			{
				body.shieldTime = new BODY.ShieldTime();
				msg.Read(ref body.shieldTime);
			}
			// RCT_NONE still creates an empty None object. Its body adds no bytes, so the
			// object only records that the type was recognised.
			if (rewardType.GetValue() == (byte)RewardContentType.RCT_NONE)
			{
				body.none = new BODY.None();
				msg.Read(ref body.none);
			}
			if (rewardType.GetValue() == (byte)RewardContentType.RCT_BUFF)
			{
				body.buff = new BODY.Buff();
				msg.Read(ref body.buff);
			}
			if (rewardType.GetValue() == (byte)RewardContentType.RCT_CONFRATERNITY_SECRETRUINS)
			{
				body.confraternitySecretRuins = new BODY.ConfraternitySecretRuins();
				msg.Read(ref body.confraternitySecretRuins);
			}
			if (rewardType.GetValue() == (byte)RewardContentType.RCT_WINERES)
			{
				body.wineRes = new BODY.WineRes();
				msg.Read(ref body.wineRes);
			}
			if (rewardType.GetValue() == (byte)RewardContentType.RCT_PVESTAMINA)
			{
				body.pveStamina = new BODY.PveStamina();
				msg.Read(ref body.pveStamina);
			}
			return true;
		}
		/// <summary>
		/// The clone gets the header through each field's DeepClone, and only the body members that
		/// are set. Members left null here stay null in the clone, because a new RewardContentInfo
		/// starts with an empty BODY.
		/// </summary>
		public RewardContentInfo DeepClone()
		{
			RewardContentInfo clone = new RewardContentInfo();
			clone.rewardType = rewardType.DeepClone();
			clone.rewardItemID = rewardItemID.DeepClone();
			clone.randomWeight = randomWeight.DeepClone();
			if (body.diamond != null)
				clone.body.diamond = body.diamond.DeepClone();
			if (body.crystal != null)
				clone.body.crystal = body.crystal.DeepClone();
			if (body.gold != null)
				clone.body.gold = body.gold.DeepClone();
			if (body.item != null)
				clone.body.item = body.item.DeepClone();
			if (body.hero != null)
				clone.body.hero = body.hero.DeepClone();
			if (body.exp != null)
				clone.body.exp = body.exp.DeepClone();
			if (body.shieldTime != null)
				clone.body.shieldTime = body.shieldTime.DeepClone();
			if (body.none != null)
				clone.body.none = body.none.DeepClone();
			if (body.buff != null)
				clone.body.buff = body.buff.DeepClone();
			if (body.confraternitySecretRuins != null)
				clone.body.confraternitySecretRuins = body.confraternitySecretRuins.DeepClone();
			if (body.wineRes != null)
				clone.body.wineRes = body.wineRes.DeepClone();
			if (body.pveStamina != null)
				clone.body.pveStamina = body.pveStamina.DeepClone();
			return clone;
		}
	};

	/** 奖励具体内容 ;捆绑 */
	public class vecRewardContentInfo : ProtocolBase
	{
		/// <summary>
		/// A bare list wrapper: on the wire it is only a count and the entries, with no header of
		/// its own.
		/// </summary>
		public System.Collections.Generic.List<RewardContentInfo> rewardContentInfo = new System.Collections.Generic.List<RewardContentInfo>();
		public override void WriteToMsg(NetMsg msg)
		{
			// The count goes out as a single byte, so the list must stay at 255 entries or fewer.
			// In the default unchecked context 300 would be sent as 44 while all 300 entries are
			// still written.
			msg.Write((System.Byte)(rewardContentInfo.Count));
			for (int i = 0; i < rewardContentInfo.Count; i++)
			{
				msg.Write(rewardContentInfo[i]);
			}
		}
		/// <summary>
		/// Clearing first makes a read into a reused object replace the old entries rather than
		/// append to them.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			rewardContentInfo.Clear();
			System.Byte count = 0;
			msg.Read(ref count);
			// The byte count gives 0 to 255 iterations. A zero count leaves the list empty and
			// consumes no further bytes.
			for (int i = 0; i < count; i++)
			{
				// A fresh object per iteration keeps list entries from sharing one instance across
				// reads.
				RewardContentInfo o = new RewardContentInfo();
				msg.Read(ref o);
				rewardContentInfo.Add(o);
			}
			return true;
		}
		/// <summary>
		/// Copies element by element through RewardContentInfo.DeepClone, so each clone entry has
		/// its own body members.
		/// </summary>
		public vecRewardContentInfo DeepClone()
		{
			vecRewardContentInfo clone = new vecRewardContentInfo();
			int count = rewardContentInfo.Count;
			clone.rewardContentInfo.Clear();
			for (int i = 0; i < count; ++i)
			{
				clone.rewardContentInfo.Add(rewardContentInfo[i].DeepClone());
			}
			return clone;
		}
	};

	/** 奖励详情 */
	public class RewardDetailInfo : ProtocolBase
	{
		public WORD id = new WORD(); // 奖励ID（配置表REWARD_TABLE_CATEGORY_ID）
		/// <summary>
		/// This number is sent as its own WORD, separate from the byte count of rewardDetails.
		/// Nothing in this class keeps the two equal.
		/// </summary>
		public WORD rewardItemNum = new WORD(); // 奖励项数量
		public System.Collections.Generic.List<RewardContentInfo> rewardDetails = new System.Collections.Generic.List<RewardContentInfo>(); // 奖励详细内容

		/// <summary>
		/// Wire order is id, rewardItemNum, one-byte entry count, then each RewardContentInfo.
		/// Because each entry's length varies with its reward kind, entries can only be walked in
		/// sequence.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(rewardItemNum);
			msg.Write((System.Byte)(rewardDetails.Count));
			for (int i = 0; i < rewardDetails.Count; i++)
			{
				msg.Write(rewardDetails[i]);
			}
		}
		/// <summary>
		/// Mirrors WriteToMsg field for field. The loop relies on each RewardContentInfo read
		/// consuming exactly its own bytes before the next entry starts.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref rewardItemNum);
			rewardDetails.Clear();
			System.Byte count = 0;
			msg.Read(ref count);
			for (int i = 0; i < count; i++)
			{
				RewardContentInfo o = new RewardContentInfo();
				msg.Read(ref o);
				rewardDetails.Add(o);
			}
			return true;
		}
		/// <summary>
		/// Copies both WORD fields, then clones each detail entry so the clone's list holds no
		/// source instances.
		/// </summary>
		public RewardDetailInfo DeepClone()
		{
			RewardDetailInfo clone = new RewardDetailInfo();
			clone.id = id.DeepClone();
			clone.rewardItemNum = rewardItemNum.DeepClone();
			int count = rewardDetails.Count;
			clone.rewardDetails.Clear();
			for (int i = 0; i < count; ++i)
			{
				clone.rewardDetails.Add(rewardDetails[i].DeepClone());
			}
			return clone;
		}
	};

	/** 领取奖励 */
	public class RewardData : ProtocolBase
	{
		/// <summary>
		/// Unlike RewardContentInfo, this record has a fixed shape. rewardType is stored and sent
		/// as a plain byte and does not select any variable part.
		/// </summary>
		public BYTE rewardType = new BYTE(); // 奖励类型（参考RewardContentType）
		public WORD rewardID = new WORD(); // 奖励ID
		public BYTE rewardOrigin = new BYTE(); // 奖励来源（参考ERewardOrigin）
		public DWORD rewardNum = new DWORD(); // 奖励数目
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(rewardType);
			msg.Write(rewardID);
			msg.Write(rewardOrigin);
			msg.Write(rewardNum);
		}
		/// <summary>
		/// Four reads in write order, with no base call, and the method returns true
		/// unconditionally.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref rewardType);
			msg.Read(ref rewardID);
			msg.Read(ref rewardOrigin);
			msg.Read(ref rewardNum);
			return true;
		}
		public RewardData DeepClone()
		{
			RewardData clone = new RewardData();
			clone.rewardType = rewardType.DeepClone();
			clone.rewardID = rewardID.DeepClone();
			clone.rewardOrigin = rewardOrigin.DeepClone();
			clone.rewardNum = rewardNum.DeepClone();
			return clone;
		}
	};

	/** 保存武将征战奖励 */
	public class SurviveReward : ProtocolBase
	{
		/// <summary>
		/// The embedded reward makes this record's length depend on that reward's type byte and
		/// body.
		/// </summary>
		public HeroID heroID = new HeroID(); // 武将ID
		public RewardContentInfo surviveReward = new RewardContentInfo(); // 征战奖励
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(heroID);
			msg.Write(surviveReward);
		}
		/// <summary>
		/// heroID is read first because the writer emits it before the reward. The reward read then
		/// decides its own body length.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref heroID);
			msg.Read(ref surviveReward);
			return true;
		}
		public SurviveReward DeepClone()
		{
			SurviveReward clone = new SurviveReward();
			clone.heroID = heroID.DeepClone();
			clone.surviveReward = surviveReward.DeepClone();
			return clone;
		}
	};

	/** 武将征战奖励 */
	public class HeroSurviveData : ProtocolBase
	{
		/// <summary>
		/// The list after this ID holds SurviveReward entries, each of variable length.
		/// </summary>
		public CharacterID charID = new CharacterID(); // 武将ID
		public System.Collections.Generic.List<SurviveReward> surviveDataVec = new System.Collections.Generic.List<SurviveReward>(); // 武将征战奖励集合

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(charID);
			// The same one-byte count limit applies: keep at most 255 survive rewards.
			msg.Write((System.Byte)(surviveDataVec.Count));
			for (int i = 0; i < surviveDataVec.Count; i++)
			{
				msg.Write(surviveDataVec[i]);
			}
		}
		/// <summary>
		/// Clears the list before reading so stale entries from an earlier read do not survive.
		/// Entries are read one by one, each through SurviveReward's own read.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref charID);
			surviveDataVec.Clear();
			System.Byte count = 0;
			msg.Read(ref count);
			for (int i = 0; i < count; i++)
			{
				SurviveReward o = new SurviveReward();
				msg.Read(ref o);
				surviveDataVec.Add(o);
			}
			return true;
		}
		/// <summary>
		/// Each SurviveReward clone carries its own cloned RewardContentInfo, so changing the
		/// copy's rewards does not touch the source.
		/// </summary>
		public HeroSurviveData DeepClone()
		{
			HeroSurviveData clone = new HeroSurviveData();
			clone.charID = charID.DeepClone();
			int count = surviveDataVec.Count;
			clone.surviveDataVec.Clear();
			for (int i = 0; i < count; ++i)
			{
				clone.surviveDataVec.Add(surviveDataVec[i].DeepClone());
			}
			return clone;
		}
	};

	/** 保存领取过的等级奖励 */
	public class LevelReward : ProtocolBase
	{
		/// <summary>
		/// level is a BYTE while rewardID is a DWORD. Writer and reader both keep level first.
		/// </summary>
		public BYTE level = new BYTE(); // 等级达成奖励ID（配置表LV_REWARD）
		public DWORD rewardID = new DWORD(); // 领取的奖励ID（配置表REWARD_TABLE_CATEGORY_ID）
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(level);
			msg.Write(rewardID);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref level);
			msg.Read(ref rewardID);
			return true;
		}
		public LevelReward DeepClone()
		{
			LevelReward clone = new LevelReward();
			clone.level = level.DeepClone();
			clone.rewardID = rewardID.DeepClone();
			return clone;
		}
	};

	/** manger信息 */
	public class ManagerInfo : ProtocolBase
	{
		/// <summary>
		/// The session handle leads the record, followed by the address, port and the manager
		/// limit, in that order on both sides.
		/// </summary>
		public SessionHandle handle = new SessionHandle(); // session句柄
		public ProtoString ip = new ProtoString(); // ip
		public WORD port = new WORD(); // 端口
		public WORD maxManagerCount = new WORD(); // 最大manager数量
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(handle);
			msg.Write(ip);
			msg.Write(port);
			msg.Write(maxManagerCount);
		}
		/// <summary>
		/// ip is a ProtoString read in second position. Its encoding belongs to ProtoString, so
		/// this method only fixes where it sits.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref handle);
			msg.Read(ref ip);
			msg.Read(ref port);
			msg.Read(ref maxManagerCount);
			return true;
		}
		public ManagerInfo DeepClone()
		{
			ManagerInfo clone = new ManagerInfo();
			clone.handle = handle.DeepClone();
			clone.ip = ip.DeepClone();
			clone.port = port.DeepClone();
			clone.maxManagerCount = maxManagerCount.DeepClone();
			return clone;
		}
	};

	/** 客户端发送延迟检测状态到服务器数据包 */
	public class LagCheckStatus : ProtocolBase
	{
		/// <summary>
		/// The record holds two fields: a Long lag value followed by a TIME_SEC time. The reader
		/// must take them in that same order.
		/// </summary>
		public Long localLagMSEL = new Long(); // 延迟数据
		public TIME_SEC currentTime = new TIME_SEC(); // 玩家当前时间
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(localLagMSEL);
			msg.Write(currentTime);
		}
		/// <summary>
		/// Returns true once both fields are read, without a base call.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref localLagMSEL);
			msg.Read(ref currentTime);
			return true;
		}
		public LagCheckStatus DeepClone()
		{
			LagCheckStatus clone = new LagCheckStatus();
			clone.localLagMSEL = localLagMSEL.DeepClone();
			clone.currentTime = currentTime.DeepClone();
			return clone;
		}
	};

	/** 商品已经被购买的信息，如果某商品已经被全部购买，此类数据也需要下发 */
	public class CommodityRecordInfo : ProtocolBase
	{
		/// <summary>
		/// One record per commodity: its id, the number of purchases so far, and the next refresh
		/// time, sent in that order.
		/// </summary>
		public DWORD commodityItemID = new DWORD(); // 商品ID
		public DWORD commodityBuyTimes = new DWORD(); // 商品已经交易的次数
		public TIME_SEC nextRefreshTime = new TIME_SEC(); // 下次刷新的时间
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(commodityItemID);
			msg.Write(commodityBuyTimes);
			msg.Write(nextRefreshTime);
		}
		/// <summary>
		/// Three reads that mirror the three writes exactly. Reordering either side would swap buy
		/// times with the id or the refresh time.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref commodityItemID);
			msg.Read(ref commodityBuyTimes);
			msg.Read(ref nextRefreshTime);
			return true;
		}
		public CommodityRecordInfo DeepClone()
		{
			CommodityRecordInfo clone = new CommodityRecordInfo();
			clone.commodityItemID = commodityItemID.DeepClone();
			clone.commodityBuyTimes = commodityBuyTimes.DeepClone();
			clone.nextRefreshTime = nextRefreshTime.DeepClone();
			return clone;
		}
	};

	/** 商品信息 */
	public class CommodityItemInfo : ProtocolBase
	{
		/// <summary>
		/// The type is one byte, while the id and number are DWORDs. The record is three fields
		/// long.
		/// </summary>
		public BYTE commodityType = new BYTE(); // 商品类型
		public DWORD commodityID = new DWORD(); // 商品ID
		public DWORD commodityNum = new DWORD(); // 商品数量
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(commodityType);
			msg.Write(commodityID);
			msg.Write(commodityNum);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref commodityType);
			msg.Read(ref commodityID);
			msg.Read(ref commodityNum);
			return true;
		}
		public CommodityItemInfo DeepClone()
		{
			CommodityItemInfo clone = new CommodityItemInfo();
			clone.commodityType = commodityType.DeepClone();
			clone.commodityID = commodityID.DeepClone();
			clone.commodityNum = commodityNum.DeepClone();
			return clone;
		}
	};

	/** 随机袋物品信息 */
	public class RandomBagInfo : ProtocolBase
	{
		/// <summary>
		/// Six DWORDs sent in declaration order with no length prefix, so each entry in a
		/// random-bag list has a fixed size.
		/// </summary>
		public DWORD goodsType = new DWORD(); // 物品类型
		public DWORD goodsID = new DWORD(); // 物品ID
		public DWORD minRandNum = new DWORD(); // 最小随机数
		public DWORD addGoodsNum = new DWORD(); // 增加物品数量
		public DWORD addGoodsTimes = new DWORD(); // 增加物品次数
		public DWORD randWeight = new DWORD(); // 0~100，概率
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(goodsType);
			msg.Write(goodsID);
			msg.Write(minRandNum);
			msg.Write(addGoodsNum);
			msg.Write(addGoodsTimes);
			msg.Write(randWeight);
		}
		/// <summary>
		/// Reads the six DWORDs back in the order WriteToMsg sends them. It does no range check on
		/// randWeight or any other field.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref goodsType);
			msg.Read(ref goodsID);
			msg.Read(ref minRandNum);
			msg.Read(ref addGoodsNum);
			msg.Read(ref addGoodsTimes);
			msg.Read(ref randWeight);
			return true;
		}
		public RandomBagInfo DeepClone()
		{
			RandomBagInfo clone = new RandomBagInfo();
			clone.goodsType = goodsType.DeepClone();
			clone.goodsID = goodsID.DeepClone();
			clone.minRandNum = minRandNum.DeepClone();
			clone.addGoodsNum = addGoodsNum.DeepClone();
			clone.addGoodsTimes = addGoodsTimes.DeepClone();
			clone.randWeight = randWeight.DeepClone();
			return clone;
		}
	};

	/** 商品列表，积分商城 */
	public class MallCommodityListS : ProtocolBase
	{
		public DWORD id = new DWORD(); // 商品ID（参考配置文件<MountedMallGoods_Table>）
		public BYTE sellGoodsType = new BYTE(); // 商品类型（参考<EFNetCommodityType>）
		public DWORD sellGoodsId = new DWORD(); // 商品ID
		public DWORD firstSellNum = new DWORD(); // 初次购买数量
		public DWORD normalSellNum = new DWORD(); // 后续购买数量
		public DWORD needMoneyType = new DWORD(); // 所需金钱类型
		public DWORD needMoneyId = new DWORD(); // 所需金钱ID
		public DWORD firstNeedMoneyNum = new DWORD(); // 初次购买所需金钱数量
		public DWORD normalNeedMoneyNum = new DWORD(); // 后续购买所需金钱数量
		public DWORD discount = new DWORD(); // 折扣
		public DWORD limitSellNum = new DWORD(); // 限购数量
		public DWORD coolTime = new DWORD(); // 冷却时间
		public TIME_SEC commoditySellStartTime = new TIME_SEC(); // 商品上架时间
		public TIME_SEC commoditySellEndTime = new TIME_SEC(); // 商品下架时间
		/// <summary>
		/// Fourteen fields are written in declaration order, and the read and clone methods below
		/// list the same fourteen in the same order. Any field added or moved must change all three
		/// methods together.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(sellGoodsType);
			msg.Write(sellGoodsId);
			msg.Write(firstSellNum);
			msg.Write(normalSellNum);
			msg.Write(needMoneyType);
			msg.Write(needMoneyId);
			msg.Write(firstNeedMoneyNum);
			msg.Write(normalNeedMoneyNum);
			msg.Write(discount);
			msg.Write(limitSellNum);
			msg.Write(coolTime);
			msg.Write(commoditySellStartTime);
			msg.Write(commoditySellEndTime);
		}
		/// <summary>
		/// Straight field-by-field read with no branching, ending with the two TIME_SEC sale-window
		/// bounds.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref sellGoodsType);
			msg.Read(ref sellGoodsId);
			msg.Read(ref firstSellNum);
			msg.Read(ref normalSellNum);
			msg.Read(ref needMoneyType);
			msg.Read(ref needMoneyId);
			msg.Read(ref firstNeedMoneyNum);
			msg.Read(ref normalNeedMoneyNum);
			msg.Read(ref discount);
			msg.Read(ref limitSellNum);
			msg.Read(ref coolTime);
			msg.Read(ref commoditySellStartTime);
			msg.Read(ref commoditySellEndTime);
			return true;
		}
		/// <summary>
		/// Every one of the fourteen fields is cloned on its own, so the copy shares no field
		/// object with the source.
		/// </summary>
		public MallCommodityListS DeepClone()
		{
			MallCommodityListS clone = new MallCommodityListS();
			clone.id = id.DeepClone();
			clone.sellGoodsType = sellGoodsType.DeepClone();
			clone.sellGoodsId = sellGoodsId.DeepClone();
			clone.firstSellNum = firstSellNum.DeepClone();
			clone.normalSellNum = normalSellNum.DeepClone();
			clone.needMoneyType = needMoneyType.DeepClone();
			clone.needMoneyId = needMoneyId.DeepClone();
			clone.firstNeedMoneyNum = firstNeedMoneyNum.DeepClone();
			clone.normalNeedMoneyNum = normalNeedMoneyNum.DeepClone();
			clone.discount = discount.DeepClone();
			clone.limitSellNum = limitSellNum.DeepClone();
			clone.coolTime = coolTime.DeepClone();
			clone.commoditySellStartTime = commoditySellStartTime.DeepClone();
			clone.commoditySellEndTime = commoditySellEndTime.DeepClone();
			return clone;
		}
	};

	/** 商品列表，商店 */
	public class MallGoodsInfoS : ProtocolBase
	{
		public DWORD id = new DWORD(); // 商品ID（参考配置文件<MountedMallGoods_Table>）
		public DWORD randNum = new DWORD(); // 随机袋开启随机数
		public System.Collections.Generic.List<RandomBagInfo> randomBagList = new System.Collections.Generic.List<RandomBagInfo>(); // 随机袋物品信息

		/// <summary>
		/// Writes id and randNum, then a one-byte count and the bag entries, so no more than 255
		/// random-bag entries fit.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(randNum);
			msg.Write((System.Byte)(randomBagList.Count));
			for (int i = 0; i < randomBagList.Count; i++)
			{
				msg.Write(randomBagList[i]);
			}
		}
		/// <summary>
		/// Clears randomBagList before reading, then appends one new RandomBagInfo for each counted
		/// entry. A zero count leaves the list empty.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref randNum);
			randomBagList.Clear();
			System.Byte count = 0;
			msg.Read(ref count);
			for (int i = 0; i < count; i++)
			{
				RandomBagInfo o = new RandomBagInfo();
				msg.Read(ref o);
				randomBagList.Add(o);
			}
			return true;
		}
		/// <summary>
		/// Copies both DWORDs, then clones each RandomBagInfo in order, so entry order in the clone
		/// matches the source.
		/// </summary>
		public MallGoodsInfoS DeepClone()
		{
			MallGoodsInfoS clone = new MallGoodsInfoS();
			clone.id = id.DeepClone();
			clone.randNum = randNum.DeepClone();
			int count = randomBagList.Count;
			clone.randomBagList.Clear();
			for (int i = 0; i < count; ++i)
			{
				clone.randomBagList.Add(randomBagList[i].DeepClone());
			}
			return clone;
		}
	};

} //namespace
