/*
 * Defines message records for a network protocol. Each record derives from ProtocolBase and has
 * three matching operations: WriteToMsg appends its fields to a NetMsg, ReadFromMsg fills them
 * back in the same order, and DeepClone builds a separate copy field by field. The wire layout is
 * simply the order of the Write calls, so every reader must consume exactly what its writer
 * produced, and a change on one side must be made on the other side too. Lists are sent as a count
 * followed by their elements, and each list has a fixed count width of Int16 or Byte. ChatDataItem
 * is the one tagged union here: its type byte chooses which nested BODY variant follows, and
 * ChatContent carries a list of these items plus text.
 */
using inch.dramevo;
using System.Collections.Generic;
using System;

namespace inch.dramevo
{

    /// <summary>
    /// Fixed-size record of five scalar fields, with no lists or optional parts. Write, read and
    /// clone all visit the fields in the same order.
    /// </summary>
    public class WineSellInfo : ProtocolBase
    {
        public DWORD id = new DWORD();
        public BYTE sellType = new BYTE();
        public DWORD sellGoodID = new DWORD();
        public WORD sellGoodNum = new WORD();
        public DWORD sellMoney = new DWORD();


        public WineSellInfo()
        {
			
        }
        /// <summary>
        /// Any field inserted or moved here must be inserted or moved identically in ReadFromMsg.
        /// Otherwise every later value is read from the wrong position.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(sellType);
            msg.Write(sellGoodID);
            msg.Write(sellGoodNum);
            msg.Write(sellMoney);
		}
        /// <summary>
        /// Reads into the existing field objects and returns true unconditionally. Unlike the
        /// nested chat bodies below, it does not call base.ReadFromMsg first.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref sellType);
            msg.Read(ref sellGoodID);
            msg.Read(ref sellGoodNum);
            msg.Read(ref sellMoney);
            return true;
        }
        /// <summary>
        /// Each field is replaced by the result of its own DeepClone, so the copy does not hold the
        /// same wrapper objects as the original.
        /// </summary>
        public WineSellInfo DeepClone()
        {
            WineSellInfo src = new WineSellInfo();
            src.id = id.DeepClone();
            src.sellType = sellType.DeepClone();
            src.sellGoodID = sellGoodID.DeepClone();
            src.sellGoodNum = sellGoodNum.DeepClone();
            src.sellMoney = sellMoney.DeepClone();
			return src;
		}
    };
    /// <summary>
    /// Tagged chat element. The type byte is written first and decides which single BODY variant,
    /// if any, follows it on the wire.
    /// </summary>
    public class ChatDataItem : ProtocolBase
    {
        //类型
        public BYTE type = new BYTE(); //聊天内容类型
        /// <summary>
        /// Holds one field per variant, and all of them start null. For an item that round-trips
        /// correctly, only the variant matching type should be non-null.
        /// </summary>
        public class BODY
        {

            /// <summary>
            /// Carries no payload, so a type-0 item occupies only its type byte on the wire.
            /// </summary>
            public class _Normal:ProtocolBase
            {
		        public override void WriteToMsg(NetMsg msg)
		        {
		        }
		        /// <summary>
		        /// Calls base.ReadFromMsg and passes a false result straight back. With no fields
		        /// of its own, that call is the whole read.
		        /// </summary>
		        public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg)) return false;
			
			        return true;
		        }
		        /// <summary>
		        /// There are no fields to copy, so the clone is just a fresh instance.
		        /// </summary>
		        public _Normal DeepClone()
                {
			        _Normal src = new _Normal();
			
			        return src;
		        }
            };
            /// <summary>
            /// Battle report variant: two names sent as raw byte lists, followed by the battle id.
            /// </summary>
            public class _Battle:ProtocolBase
            {
                /// <summary>
                /// Sent as individual BYTE values after an Int16 count, not as a ProtoString.
                /// </summary>
                public List<BYTE> attackerName = new List<BYTE>(); //玩家名字
                public List<BYTE> defenderName = new List<BYTE>(); //玩家名字
                public DWORD battleID = new DWORD(); //战报Id
		        /// <summary>
		        /// Layout is: Int16 count, attacker bytes, Int16 count, defender bytes, then
		        /// battleID. Because Count is cast to Int16, each name must stay at or below 32767
		        /// bytes. Above that the count wraps to a negative number, which the reader's
		        /// i&lt;len loop treats as zero entries.
		        /// </summary>
		        public override void WriteToMsg(NetMsg msg)
		        {
                    msg.Write((Int16)attackerName.Count);
                    for (int i = 0; i< attackerName.Count; ++i)
                    {
                        msg.Write(attackerName[i]);
                    }
                    msg.Write((Int16)defenderName.Count);
                    for (int i = 0; i< defenderName.Count; ++i)
                    {
                        msg.Write(defenderName[i]);
                    }
                    msg.Write(battleID);
                }
		        /// <summary>
		        /// Each list is cleared before it is filled, so reading into a reused instance
		        /// replaces the old names instead of appending to them. A count of 0 leaves the
		        /// list empty and moves on to the next field.
		        /// </summary>
		        public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg)) return false;

                    attackerName.Clear();
                    Int16 len1 = 0;
                    msg.Read(ref len1);
                    // The counter is Int16 to match the count's type. For example, len1 = 3 reads
                    // three BYTE values into attackerName before defenderName's count is read.
                    for (Int16 i=0;i<len1; ++i)
			        {
				        BYTE Temp1 = new BYTE();
                        msg.Read(ref Temp1);
				        attackerName.Add(Temp1);
                    }
                    defenderName.Clear();
                    Int16 len2 = 0;
                    msg.Read(ref len2);
                    for (Int16 i=0;i<len2; ++i)
			        {
				        BYTE Temp1 = new BYTE();
                        msg.Read(ref Temp1);
				        defenderName.Add(Temp1);
                    }
                    msg.Read(ref battleID);
                    return true;
		        }
		        /// <summary>
		        /// The new instance's lists start empty, so the Clear calls change nothing. Each
		        /// element is cloned rather than shared with the source.
		        /// </summary>
		        public _Battle DeepClone()
                {
			        _Battle src = new _Battle();
                    Int32 struct1list1Size = attackerName.Count;
                    src.attackerName.Clear();
                    for (Int32 i=0;i< struct1list1Size; ++i)
			        {
				        src.attackerName.Add(attackerName[i].DeepClone());
                    }
                    Int32 struct2list1Size = defenderName.Count;
                    src.defenderName.Clear();
                    for (Int32 j=0;j< struct2list1Size; ++j)
			        {
				        src.defenderName.Add(defenderName[j].DeepClone());
                    }
			        src.battleID = battleID.DeepClone();
			
			        return src;
		        }
            };
            /// <summary>
            /// Item variant: its wire layout is entirely that of the wrapped Item.
            /// </summary>
            public class _Item:ProtocolBase
            {
                public Item itemData = new Item();
		        public override void WriteToMsg(NetMsg msg)
		        {
			        msg.Write(itemData);
		        }
		        public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg)) return false;
			        // Reads through ref into the existing itemData, which was allocated at
			        // construction.
			        msg.Read(ref itemData);
			        return true;
		        }
		        public _Item DeepClone()
                {
			        _Item src = new _Item();
			        src.itemData = itemData.DeepClone();
			
			        return src;
		        }
            };
            /// <summary>
            /// Full hero snapshot. Scalars come first, then three Int16-counted lists, a presence
            /// flag guarding battleAttribute, the star level, and two more Int16-counted lists.
            /// </summary>
            public class _Hero:ProtocolBase
            {
                public DWORD heroInstanceId = new DWORD();
                public UnitIndex unitIndex = new UnitIndex(); //将领类型ID
                public UnitLevel unitLevel = new UnitLevel(); //将领等级
                public DWORD experience = new DWORD(); //将领经验
                public BYTE enhancePt = new BYTE(); //将领突破点
                public BYTE enhanceTime = new BYTE(); //将领突破次数
                public BYTE giftPt = new BYTE(); //特质点数
                public List<GiftAttr> giftVec = new List<GiftAttr>(); //将领特质信息
                public BYTE heroState = new BYTE(); //将领状态
                public List<LeadershipAttr> leadershipSkillVec = new List<LeadershipAttr>(); //统率技能
                public List<HeroSkillAttr> skillVec = new List<HeroSkillAttr>(); //技能信息
                /// <summary>
                /// Presence flag. Any non-zero value means battleAttribute follows on the wire;
                /// zero means battleAttribute is left out.
                /// </summary>
                public BYTE hasBattleAttribute = new BYTE();
                public BattleAttribute battleAttribute = new BattleAttribute(); //战斗属性
                public BYTE starLevel = new BYTE(); //星级
                public List<Item> heroItems = new List<Item>(); //将领装备
                public List<PassiveSkillData> exEquipPassiveSkills = new List<PassiveSkillData>(); //冲将附带被动
		        /// <summary>
		        /// Must stay in the same order as ReadFromMsg. For example, when giftVec holds two
		        /// entries, the stream has Int16 2, then both GiftAttr records, then heroState.
		        /// Each list count is cast to Int16, so each list must stay at or below 32767
		        /// entries.
		        /// </summary>
		        public override void WriteToMsg(NetMsg msg)
		        {
                    msg.Write(heroInstanceId);
                    msg.Write(unitIndex);
                    msg.Write(unitLevel);
                    msg.Write(experience);
                    msg.Write(enhancePt);
                    msg.Write(enhanceTime);
                    msg.Write(giftPt);
                    msg.Write((Int16)giftVec.Count);
                    for (int i = 0; i< giftVec.Count; ++i)
                    {
                        msg.Write(giftVec[i]);
                    }
                    msg.Write(heroState);
                    msg.Write((Int16)leadershipSkillVec.Count);
                    for (int i = 0; i< leadershipSkillVec.Count; ++i)
                    {
                        msg.Write(leadershipSkillVec[i]);
                    }
                    msg.Write((Int16)skillVec.Count);
                    for (int i = 0; i< skillVec.Count; ++i)
                    {
                        msg.Write(skillVec[i]);
                    }
                    // The flag is written before it is tested, so the reader learns from that same
                    // value whether battleAttribute follows. Filling battleAttribute while the
                    // flag is zero means it is not sent.
                    msg.Write(hasBattleAttribute);
                    if (hasBattleAttribute.GetValue() != 0)
                    {
                        msg.Write(battleAttribute);
                    }
                    msg.Write(starLevel);
                    msg.Write((Int16)heroItems.Count);
                    for (int i = 0; i< heroItems.Count; ++i)
                    {
                        msg.Write(heroItems[i]);
                    }
                    msg.Write((Int16)exEquipPassiveSkills.Count);
                    for (int i = 0; i< exEquipPassiveSkills.Count; ++i)
                    {
                        msg.Write(exEquipPassiveSkills[i]);
                    }
		        }
		        /// <summary>
		        /// Mirrors WriteToMsg field by field. Each of the five lists is cleared before it
		        /// is refilled, so entries from an earlier read do not survive.
		        /// </summary>
		        public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg)) return false;
			
			        msg.Read(ref heroInstanceId);
			        msg.Read(ref unitIndex);
			        msg.Read(ref unitLevel);
			        msg.Read(ref experience);
			        msg.Read(ref enhancePt);
			        msg.Read(ref enhanceTime);
			        msg.Read(ref giftPt);
			        giftVec.Clear();
			        Int16 len1 = 0;
                    msg.Read(ref len1);
                    for (Int16 i=0;i<len1; ++i)
			        {
				        GiftAttr Temp1 = new GiftAttr();
                        msg.Read(ref Temp1);
				        giftVec.Add(Temp1);
                    }
			        msg.Read(ref heroState);
			        leadershipSkillVec.Clear();
			        Int16 len2 = 0;
                    msg.Read(ref len2);
                    for (Int16 i=0;i<len2; ++i)
			        {
				        LeadershipAttr Temp1 = new LeadershipAttr();
                        msg.Read(ref Temp1);
				        leadershipSkillVec.Add(Temp1);
                    }
			        skillVec.Clear();
			        Int16 len3 = 0;
                    msg.Read(ref len3);
                    for (Int16 i=0;i<len3; ++i)
			        {
				        HeroSkillAttr Temp1 = new HeroSkillAttr();
                        msg.Read(ref Temp1);
				        skillVec.Add(Temp1);
                    }
			        msg.Read(ref hasBattleAttribute);
			        // When the flag is zero, battleAttribute is not read at all and keeps whatever
			        // it held before: its construction default, or a value left by an earlier read
			        // into this instance.
			        if (hasBattleAttribute.GetValue() != 0)
			        {
				        msg.Read(ref battleAttribute);
			        }
			        msg.Read(ref starLevel);
			        heroItems.Clear();
			        Int16 len4 = 0;
                    msg.Read(ref len4);
                    for (Int16 i=0;i<len4; ++i)
			        {
				        Item Temp1 = new Item();
                        msg.Read(ref Temp1);
				        heroItems.Add(Temp1);
                    }
			        exEquipPassiveSkills.Clear();
			        Int16 len5 = 0;
                    msg.Read(ref len5);
                    for (Int16 i=0;i<len5; ++i)
			        {
				        PassiveSkillData Temp1 = new PassiveSkillData();
                        msg.Read(ref Temp1);
				        exEquipPassiveSkills.Add(Temp1);
                    }
			        return true;
		        }
		        /// <summary>
		        /// Clones battleAttribute even when hasBattleAttribute is zero, so the copy matches
		        /// the source in memory. Whether it is serialized still depends only on the flag.
		        /// </summary>
		        public _Hero DeepClone()
                {
			        _Hero src = new _Hero();
			        src.heroInstanceId = heroInstanceId.DeepClone();
			        src.unitIndex = unitIndex.DeepClone();
			        src.unitLevel = unitLevel.DeepClone();
			        src.experience = experience.DeepClone();
			        src.enhancePt = enhancePt.DeepClone();
			        src.enhanceTime = enhanceTime.DeepClone();
			        src.giftPt = giftPt.DeepClone();
			        Int32 struct1list1Size = giftVec.Count;
			        src.giftVec.Clear();
			        for (Int32 i=0;i< struct1list1Size; ++i)
			        {
				        src.giftVec.Add(giftVec[i].DeepClone());
                    }
			        src.heroState = heroState.DeepClone();
			        Int32 struct2list1Size = leadershipSkillVec.Count;
			        src.leadershipSkillVec.Clear();
			        for (Int32 j=0;j< struct2list1Size; ++j)
			        {
				        src.leadershipSkillVec.Add(leadershipSkillVec[j].DeepClone());
                    }
			        Int32 struct3list1Size = skillVec.Count;
			        src.skillVec.Clear();
			        for (Int32 j=0;j< struct3list1Size; ++j)
			        {
				        src.skillVec.Add(skillVec[j].DeepClone());
                    }
			        src.hasBattleAttribute = hasBattleAttribute.DeepClone();
			        // Copied unconditionally, unlike in WriteToMsg and ReadFromMsg, which check
			        // hasBattleAttribute first.
			        src.battleAttribute = battleAttribute.DeepClone();
			        src.starLevel = starLevel.DeepClone();
			        Int32 struct4list1Size = heroItems.Count;
			        src.heroItems.Clear();
			        for (Int32 i=0;i< struct4list1Size; ++i)
			        {
				        src.heroItems.Add(heroItems[i].DeepClone());
                    }
			        Int32 struct5list1Size = exEquipPassiveSkills.Count;
			        src.exEquipPassiveSkills.Clear();
			        for (Int32 i=0;i< struct5list1Size; ++i)
			        {
				        src.exEquipPassiveSkills.Add(exEquipPassiveSkills[i].DeepClone());
                    }
			
			        return src;
		        }
            };
            /// <summary>
            /// Replay variant: its wire layout is entirely that of the wrapped ReplayData.
            /// </summary>
            public class _Replay:ProtocolBase
            {
                public ReplayData replayData = new ReplayData();
		        public override void WriteToMsg(NetMsg msg)
		        {
			        msg.Write(replayData);
		        }
		        public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg)) return false;
			        msg.Read(ref replayData);
			        return true;
		        }
		        public _Replay DeepClone()
                {
			        _Replay src = new _Replay();
			        src.replayData = replayData.DeepClone();
			
			        return src;
		        }
            };
            /// <summary>
            /// These stay null until ReadFromMsg or the caller assigns one. BODY itself is created
            /// with the item, so body is non-null from construction.
            /// </summary>
            public _Normal normal; // 普通消息
            public _Battle battle; // 战报战记
            public _Item item; // 道具
            public _Hero hero; // 将领
            public _Replay replay; // 回放
        }
        /// <summary>
        /// Created eagerly so that WriteToMsg, ReadFromMsg and DeepClone can read body's members
        /// without a null check on body itself.
        /// </summary>
        public BODY body = new BODY();
        public ChatDataItem()
        {
			
        }
        /// <summary>
        /// Writes the type byte, then every non-null variant in the fixed order normal, battle,
        /// item, hero, replay. Nothing here links the written body to type, so the caller must set
        /// exactly the variant that type names. A second non-null variant would add bytes that
        /// ReadFromMsg does not consume.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(type);
    		if (body.normal != null)
    		{
        		msg.Write(body.normal);
        	}
    		if (body.battle != null)
    		{
        		msg.Write(body.battle);
        	}
    		if (body.item != null)
    		{
        		msg.Write(body.item);
        	}
    		if (body.hero != null)
    		{
        		msg.Write(body.hero);
        	}
    		if (body.replay != null)
    		{
        		msg.Write(body.replay);
        	}
		}
        /// <summary>
        /// Reads type, then creates and reads only the variant it selects: 0 normal, 1 battle, 2
        /// item, 3 hero, 4 replay. For any other value, no body bytes are read. Variants that are
        /// not selected are not reset to null, so a reused instance can still hold a variant from
        /// an earlier read.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref type);
    		// Each branch compares against a different constant, so at most one variant is read
    		// per call.
    		if (type.GetValue() == 0)
    		{
				// A fresh instance is made before reading, so no list or field from a previous
				// body carries over into this read.
				body.normal = new BODY._Normal();
        		msg.Read(ref body.normal);
        	}
    		if (type.GetValue() == 1)
    		{
				body.battle = new BODY._Battle();
        		msg.Read(ref body.battle);
        	}
    		if (type.GetValue() == 2)
    		{
				body.item = new BODY._Item();
        		msg.Read(ref body.item);
        	}
    		if (type.GetValue() == 3)
    		{
				body.hero = new BODY._Hero();
        		msg.Read(ref body.hero);
        	}
    		if (type.GetValue() == 4)
    		{
				body.replay = new BODY._Replay();
        		msg.Read(ref body.replay);
        	}
            return true;
        }
        /// <summary>
        /// Only non-null variants are cloned; a null variant stays null in the copy, and the copy's
        /// BODY comes from its own constructor.
        /// </summary>
        public ChatDataItem DeepClone()
        {
            ChatDataItem src = new ChatDataItem();
            src.type = type.DeepClone();
			if (body.normal != null)
			{
				src.body.normal = body.normal.DeepClone();
			}
			if (body.battle != null)
			{
				src.body.battle = body.battle.DeepClone();
			}
			if (body.item != null)
			{
				src.body.item = body.item.DeepClone();
			}
			if (body.hero != null)
			{
				src.body.hero = body.hero.DeepClone();
			}
			if (body.replay != null)
			{
				src.body.replay = body.replay.DeepClone();
			}
			return src;
		}
    };
    /// <summary>
    /// Chat message: a Byte-counted list of tagged chat items followed by the text.
    /// </summary>
    public class ChatContent : ProtocolBase
    {
        public List<ChatDataItem> dataItems = new List<ChatDataItem>();
        public ProtoString text = new ProtoString(); //内容
        public ChatContent()
        {
			
        }
        public override void WriteToMsg(NetMsg msg)
        {
            // The count is a single Byte, so the list must hold at most 255 items. With 256 items,
            // 0 would be written while all 256 items still follow, and the reader would take the
            // first item's bytes as the text.
            msg.Write((Byte)dataItems.Count);
            for (int i = 0; i< dataItems.Count; ++i)
            {
                msg.Write(dataItems[i]);
            }
            msg.Write(text);
		}
        /// <summary>
        /// Each element goes through ChatDataItem.ReadFromMsg, so each item's own type byte decides
        /// how many bytes that item consumes before the next one starts.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
			dataItems.Clear();
			Byte len1 = 0;
            msg.Read(ref len1);
            // A Byte counter is enough, because len1 cannot exceed 255. For example, len1 = 2
            // reads two items and then the text.
            for (Byte i=0;i<len1; ++i)
			{
				ChatDataItem Temp1 = new ChatDataItem();
                msg.Read(ref Temp1);
				dataItems.Add(Temp1);
            }
            msg.Read(ref text);
            return true;
        }
        /// <summary>
        /// Clones every item through ChatDataItem.DeepClone, including only each item's non-null
        /// variants, then clones the text.
        /// </summary>
        public ChatContent DeepClone()
        {
            ChatContent src = new ChatContent();
            Int32 struct1list1Size = dataItems.Count;
            src.dataItems.Clear();
            for (Int32 i=0;i< struct1list1Size; ++i)
			{
				src.dataItems.Add(dataItems[i].DeepClone());
            }
            src.text = text.DeepClone();
			return src;
		}
    };
    /// <summary>
    /// Flat record of six fields. It has the same fields as ColonizedInfo except heroType, so the
    /// two layouts are not interchangeable on the wire.
    /// </summary>
    public class ColonizeInfo : ProtocolBase
    {
        public CharacterID charID = new CharacterID();
        public ProtoString nickName = new ProtoString(); //玩家名字
        public HeroID heroID = new HeroID();
        public TIME_SEC startTime = new TIME_SEC();
        public BYTE takeCount = new BYTE();
        public BYTE buildingLevel = new BYTE();


        public ColonizeInfo()
        {
			
        }
        /// <summary>
        /// Order is charID, nickName, heroID, startTime, takeCount, buildingLevel. ReadFromMsg
        /// follows the same sequence.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(charID);
            msg.Write(nickName);
            msg.Write(heroID);
            msg.Write(startTime);
            msg.Write(takeCount);
            msg.Write(buildingLevel);
		}
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref charID);
            msg.Read(ref nickName);
            msg.Read(ref heroID);
            msg.Read(ref startTime);
            msg.Read(ref takeCount);
            msg.Read(ref buildingLevel);
            return true;
        }
        public ColonizeInfo DeepClone()
        {
            ColonizeInfo src = new ColonizeInfo();
            src.charID = charID.DeepClone();
            src.nickName = nickName.DeepClone();
            src.heroID = heroID.DeepClone();
            src.startTime = startTime.DeepClone();
            src.takeCount = takeCount.DeepClone();
            src.buildingLevel = buildingLevel.DeepClone();
			return src;
		}
    };
    /// <summary>
    /// Pair of WORD values used as list elements in ColonizeInfos.
    /// </summary>
    public class rewardInfo : ProtocolBase
    {
        public WORD rewardCount = new WORD();
        public WORD rewardID = new WORD();


        public rewardInfo()
        {
			
        }
        public override void WriteToMsg(NetMsg msg)
        {
            // The count is written before the id. Keep this order in step with ReadFromMsg, or the
            // two values swap on reading.
            msg.Write(rewardCount);
            msg.Write(rewardID);
		}
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref rewardCount);
            msg.Read(ref rewardID);
            return true;
        }
        public rewardInfo DeepClone()
        {
            rewardInfo src = new rewardInfo();
            src.rewardCount = rewardCount.DeepClone();
            src.rewardID = rewardID.DeepClone();
			return src;
		}
    };
    /// <summary>
    /// Building entry: id, overthrow reward value, and a Byte-counted list of periodic rewards.
    /// </summary>
    public class ColonizeInfos : ProtocolBase
    {
        public WORD id = new WORD(); //建筑id
        public WORD overThrowColonizeReward = new WORD(); //当前类型建筑被推翻时奖励百分比
        public List<rewardInfo> rewardInfos = new List<rewardInfo>(); //每占领一段时间奖励道具信息
        public ColonizeInfos()
        {
			
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(overThrowColonizeReward);
            // The count goes out as a single Byte, so rewardInfos must hold at most 255 entries
            // for the writer and reader to agree.
            msg.Write((Byte)rewardInfos.Count);
            for (int i = 0; i< rewardInfos.Count; ++i)
            {
                msg.Write(rewardInfos[i]);
            }
		}
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref overThrowColonizeReward);
			// Cleared first, so reading into a reused instance replaces the rewards instead of
			// adding to them. A count of 0 leaves the list empty.
			rewardInfos.Clear();
			Byte len1 = 0;
            msg.Read(ref len1);
            for (Byte i=0;i<len1; ++i)
			{
				rewardInfo Temp1 = new rewardInfo();
                msg.Read(ref Temp1);
				rewardInfos.Add(Temp1);
            }
            return true;
        }
        public ColonizeInfos DeepClone()
        {
            // Builds a new instance, copies the two scalars, then clones each rewardInfo into the
            // new, already-empty list.
            ColonizeInfos src = new ColonizeInfos();
            src.id = id.DeepClone();
            src.overThrowColonizeReward = overThrowColonizeReward.DeepClone();
            Int32 struct1list1Size = rewardInfos.Count;
            src.rewardInfos.Clear();
            for (Int32 i=0;i< struct1list1Size; ++i)
			{
				src.rewardInfos.Add(rewardInfos[i].DeepClone());
            }
			return src;
		}
    };
    /// <summary>
    /// Same as ColonizeInfo except for heroType, which is placed between heroID and startTime.
    /// </summary>
    public class ColonizedInfo : ProtocolBase
    {
        public CharacterID charID = new CharacterID();
        public ProtoString nickName = new ProtoString(); //玩家名字
        public HeroID heroID = new HeroID();
        public UnitIndex heroType = new UnitIndex();
        public TIME_SEC startTime = new TIME_SEC();
        public BYTE takeCount = new BYTE();
        public BYTE buildingLevel = new BYTE();


        public ColonizedInfo()
        {
			
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(charID);
            msg.Write(nickName);
            msg.Write(heroID);
            // This extra field is the only difference from ColonizeInfo's layout. Everything after
            // it is shifted accordingly.
            msg.Write(heroType);
            msg.Write(startTime);
            msg.Write(takeCount);
            msg.Write(buildingLevel);
		}
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref charID);
            msg.Read(ref nickName);
            msg.Read(ref heroID);
            msg.Read(ref heroType);
            msg.Read(ref startTime);
            msg.Read(ref takeCount);
            msg.Read(ref buildingLevel);
            return true;
        }
        public ColonizedInfo DeepClone()
        {
            ColonizedInfo src = new ColonizedInfo();
            src.charID = charID.DeepClone();
            src.nickName = nickName.DeepClone();
            src.heroID = heroID.DeepClone();
            src.heroType = heroType.DeepClone();
            src.startTime = startTime.DeepClone();
            src.takeCount = takeCount.DeepClone();
            src.buildingLevel = buildingLevel.DeepClone();
			return src;
		}
    };
    /// <summary>
    /// Named subtype of BYTE. It adds no fields and no serialization of its own, only a DeepClone
    /// that returns the subtype.
    /// </summary>
    public class ResultType : BYTE
    {
        public ResultType()
        {
        }
        public ResultType DeepClone()
        {
            ResultType src = new ResultType();
            // The value is carried across through GetValue and SetValue, so the result is a new
            // ResultType object with the same value.
            src.SetValue(GetValue());
            return src;
        }
    };
    /// <summary>
    /// Named subtype of BYTE, cloned by copying its value into a new ScoreType.
    /// </summary>
    public class ScoreType : BYTE
    {
        public ScoreType()
        {
        }
        public ScoreType DeepClone()
        {
            ScoreType src = new ScoreType();
            src.SetValue(GetValue());
            return src;
        }
    };
    /// <summary>
    /// Named subtype of BYTE, cloned by copying its value into a new RoleBattleType.
    /// </summary>
    public class RoleBattleType : BYTE
    {
        public RoleBattleType()
        {
        }
        public RoleBattleType DeepClone()
        {
            RoleBattleType src = new RoleBattleType();
            src.SetValue(GetValue());
            return src;
        }
    };
    /// <summary>
    /// Named subtype of POS2D_S, cloned by copying its value through GetValue and SetValue.
    /// </summary>
    public class CellPosition : POS2D_S
    {
        public CellPosition()
        {
        }
        public CellPosition DeepClone()
        {
            CellPosition src = new CellPosition();
            src.SetValue(GetValue());
            return src;
        }
    };
    /// <summary>
    /// Named subtype of POS2D_L. It is the pos type in PlaceUnitMapInfo, AttackUnitBattleInfo and
    /// DefendUnitBattleInfo, and its DeepClone returns a Position so those fields can be assigned
    /// directly.
    /// </summary>
    public class Position : POS2D_L
    {
        public Position()
        {
        }
        public Position DeepClone()
        {
            Position src = new Position();
            src.SetValue(GetValue());
            return src;
        }
    };
    /// <summary>
    /// Named subtype of DWORD, cloned by copying its value into a new BattleID.
    /// </summary>
    public class BattleID : DWORD
    {
        public BattleID()
        {
        }
        public BattleID DeepClone()
        {
            BattleID src = new BattleID();
            src.SetValue(GetValue());
            return src;
        }
    };
    /// <summary>
    /// Five scalar battle statistics, written, read and cloned in declaration order.
    /// </summary>
    public class CampaignStatisticsInfo : ProtocolBase
    {
        public BYTE result = new BYTE(); //战斗结果
        public WORD consumeTime = new WORD(); //消耗时间
        public DWORD defendDeadPopulation = new DWORD(); //防守玩家死亡人数
        public DWORD defendDeadHeroNum = new DWORD(); //防守玩家死亡将领数量
        public DWORD defendDestroyFlagNum = new DWORD(); //防守玩家摧毁军旗数量
        public CampaignStatisticsInfo()
        {
			
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(result);
            msg.Write(consumeTime);
            msg.Write(defendDeadPopulation);
            msg.Write(defendDeadHeroNum);
            msg.Write(defendDestroyFlagNum);
		}
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref result);
            msg.Read(ref consumeTime);
            msg.Read(ref defendDeadPopulation);
            msg.Read(ref defendDeadHeroNum);
            msg.Read(ref defendDestroyFlagNum);
            return true;
        }
        public CampaignStatisticsInfo DeepClone()
        {
            CampaignStatisticsInfo src = new CampaignStatisticsInfo();
            src.result = result.DeepClone();
            src.consumeTime = consumeTime.DeepClone();
            src.defendDeadPopulation = defendDeadPopulation.DeepClone();
            src.defendDeadHeroNum = defendDeadHeroNum.DeepClone();
            src.defendDestroyFlagNum = defendDestroyFlagNum.DeepClone();
			return src;
		}
    };
    /// <summary>
    /// Unit placement: unit index, placement time, then position.
    /// </summary>
    public class PlaceUnitMapInfo : ProtocolBase
    {
        public UnitIndex unitIndex = new UnitIndex(); //实体ID
        public TIME_MSEL placeTime = new TIME_MSEL();
        public Position pos = new Position();
        public PlaceUnitMapInfo()
        {
			
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(unitIndex);
            msg.Write(placeTime);
            msg.Write(pos);
		}
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref unitIndex);
            msg.Read(ref placeTime);
            msg.Read(ref pos);
            return true;
        }
        public PlaceUnitMapInfo DeepClone()
        {
            PlaceUnitMapInfo src = new PlaceUnitMapInfo();
            src.unitIndex = unitIndex.DeepClone();
            src.placeTime = placeTime.DeepClone();
            src.pos = pos.DeepClone();
			return src;
		}
    };
    /// <summary>
    /// Same three fields as PlaceUnitMapInfo in the same order, with the operating player's id in
    /// front.
    /// </summary>
    public class AttackUnitBattleInfo : ProtocolBase
    {
        public DWORD id = new DWORD(); //操作玩家ID
        public UnitIndex unitIndex = new UnitIndex(); //实体ID
        public TIME_MSEL placeTime = new TIME_MSEL();
        public Position pos = new Position();
        public AttackUnitBattleInfo()
        {
			
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(unitIndex);
            msg.Write(placeTime);
            msg.Write(pos);
		}
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref unitIndex);
            msg.Read(ref placeTime);
            msg.Read(ref pos);
            return true;
        }
        public AttackUnitBattleInfo DeepClone()
        {
            AttackUnitBattleInfo src = new AttackUnitBattleInfo();
            src.id = id.DeepClone();
            src.unitIndex = unitIndex.DeepClone();
            src.placeTime = placeTime.DeepClone();
            src.pos = pos.DeepClone();
			return src;
		}
    };
    /// <summary>
    /// Like AttackUnitBattleInfo but with no placeTime, so pos comes straight after unitIndex on
    /// the wire.
    /// </summary>
    public class DefendUnitBattleInfo : ProtocolBase
    {
        public DWORD id = new DWORD(); //操作玩家ID
        public UnitIndex unitIndex = new UnitIndex(); //实体ID
        public Position pos = new Position();
        public DefendUnitBattleInfo()
        {
			
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(unitIndex);
            msg.Write(pos);
		}
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref unitIndex);
            msg.Read(ref pos);
            return true;
        }
        public DefendUnitBattleInfo DeepClone()
        {
            DefendUnitBattleInfo src = new DefendUnitBattleInfo();
            src.id = id.DeepClone();
            src.unitIndex = unitIndex.DeepClone();
            src.pos = pos.DeepClone();
			return src;
		}
    };

    /// <summary>
    /// Two fields: the unit index first, then its current hp as a WORD.
    /// </summary>
    public class HeroAttrInfo : ProtocolBase
    {
        public UnitIndex unitIndex = new UnitIndex(); //实体ID
        public WORD curHp = new WORD(); //英雄血量
        public HeroAttrInfo()
        {
			
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(unitIndex);
            msg.Write(curHp);
		}
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref unitIndex);
            msg.Read(ref curHp);
            return true;
        }
        public HeroAttrInfo DeepClone()
        {
            HeroAttrInfo src = new HeroAttrInfo();
            src.unitIndex = unitIndex.DeepClone();
            src.curHp = curHp.DeepClone();
			return src;
		}
    };
    /// <summary>
    /// Pair of defender server number and RoleID, in that order.
    /// </summary>
    public class PlayerMatchInfo : ProtocolBase
    {
        public DWORD defenderServerNo = new DWORD();
        public RoleID defenderID = new RoleID();


        public PlayerMatchInfo()
        {
			
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(defenderServerNo);
            msg.Write(defenderID);
		}
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref defenderServerNo);
            msg.Read(ref defenderID);
            return true;
        }
        public PlayerMatchInfo DeepClone()
        {
            PlayerMatchInfo src = new PlayerMatchInfo();
            src.defenderServerNo = defenderServerNo.DeepClone();
            src.defenderID = defenderID.DeepClone();
			return src;
		}
    };
    /// <summary>
    /// Campaign record of six fields. The two names use the NickName type, and subLandIDMask is
    /// sent as a single BYTE.
    /// </summary>
    public class CampaignArchiveInfo : ProtocolBase
    {
        public DWORD campaignID = new DWORD();
        public RoleID attackerID = new RoleID();
        public RoleID defenderID = new RoleID();
        public NickName attackerName = new NickName();
        public NickName defenderName = new NickName();
        public BYTE subLandIDMask = new BYTE();


        public CampaignArchiveInfo()
        {
			
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(campaignID);
            msg.Write(attackerID);
            msg.Write(defenderID);
            msg.Write(attackerName);
            msg.Write(defenderName);
            msg.Write(subLandIDMask);
		}
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref campaignID);
            msg.Read(ref attackerID);
            msg.Read(ref defenderID);
            msg.Read(ref attackerName);
            msg.Read(ref defenderName);
            msg.Read(ref subLandIDMask);
            return true;
        }
        public CampaignArchiveInfo DeepClone()
        {
            CampaignArchiveInfo src = new CampaignArchiveInfo();
            src.campaignID = campaignID.DeepClone();
            src.attackerID = attackerID.DeepClone();
            src.defenderID = defenderID.DeepClone();
            src.attackerName = attackerName.DeepClone();
            src.defenderName = defenderName.DeepClone();
            src.subLandIDMask = subLandIDMask.DeepClone();
			return src;
		}
    };
    /// <summary>
    /// Matching data: five scalars in declaration order, ending with a TIME_SEC.
    /// </summary>
    public class RoleMatchInfo : ProtocolBase
    {
        public DWORD roleID = new DWORD();
        public DWORD serverID = new DWORD(); //玩家服务器ID
        public DWORD score = new DWORD();
        public BYTE defLevel = new BYTE(); //防御等级
        public TIME_SEC shieldInvailTime = new TIME_SEC();


        public RoleMatchInfo()
        {
			
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(roleID);
            msg.Write(serverID);
            msg.Write(score);
            msg.Write(defLevel);
            msg.Write(shieldInvailTime);
		}
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref roleID);
            msg.Read(ref serverID);
            msg.Read(ref score);
            msg.Read(ref defLevel);
            msg.Read(ref shieldInvailTime);
            return true;
        }
        public RoleMatchInfo DeepClone()
        {
            RoleMatchInfo src = new RoleMatchInfo();
            src.roleID = roleID.DeepClone();
            src.serverID = serverID.DeepClone();
            src.score = score.DeepClone();
            src.defLevel = defLevel.DeepClone();
            src.shieldInvailTime = shieldInvailTime.DeepClone();
			return src;
		}
    };

    /// <summary>
    /// Unit index plus a level held as a plain BYTE; _Hero uses the UnitLevel type for its level
    /// instead.
    /// </summary>
    public class TechnologyInfo : ProtocolBase
    {
        public UnitIndex unitIndex = new UnitIndex();
        public BYTE unitLevel = new BYTE();


        public TechnologyInfo()
        {
			
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(unitIndex);
            msg.Write(unitLevel);
		}
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref unitIndex);
            msg.Read(ref unitLevel);
            return true;
        }
        /// <summary>
        /// Clones both fields into a new instance, following the same pattern as the other records.
        /// </summary>
        public TechnologyInfo DeepClone()
        {
            TechnologyInfo src = new TechnologyInfo();
            src.unitIndex = unitIndex.DeepClone();
            src.unitLevel = unitLevel.DeepClone();
			return src;
		}
    };
}
