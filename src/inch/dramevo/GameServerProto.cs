/*
 * Defines game-server protocol records that each carry their own wire layout. WriteToMsg appends
 * fields to a NetMsg in declaration order, ReadFromMsg takes them back in exactly that order, and
 * DeepClone builds a fresh instance by cloning each field. Variable-length lists are framed by a
 * one-byte count followed by the entries. List-holding records nest smaller records, so writing or
 * reading a parent passes each child to msg.Write or msg.Read in turn. TaskParam is a tagged
 * record whose category byte decides which body member the reader fills, and two types extend
 * scalar wrappers only to add a DeepClone that returns their own type.
 */
using System;
using System.Collections.Generic; //For Low Level Protocol Class

namespace inch.dramevo
{
	/// <summary>
	/// 领导力领导人组信息
	/// </summary>
    public class LdspGroupInfo : ProtocolBase
    {
		/// <summary>
		/// 领导力领导人组id
		/// </summary>
        public BYTE id = new BYTE();
		/// <summary>
		/// 领导人id
		/// </summary>
        public System.Collections.Generic.List<BYTE> UnitIDGroup = new System.Collections.Generic.List<BYTE>();

        public LdspGroupInfo()
        {
			
        }

        /// <summary>
        /// The wire layout is the group id, then one count byte, then each member id in list order.
        /// For group id 3 holding units 5 and 7, the stream receives 3, 2, 5, 7. ReadFromMsg
        /// depends on exactly this order, so any change here must be mirrored there.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);

            // The count is cast to byte, so a reader can recover 0 to 255 entries. Keep the list
            // within that range so the count byte agrees with the number of ids written after it.
            msg.Write((byte)(UnitIDGroup.Count));
            for ( int i = 0; i < UnitIDGroup.Count ; ++i)
            {
                msg.Write(UnitIDGroup[i]);
            }
        }

        /// <summary>
        /// Mirrors WriteToMsg field for field. It returns true without looking at the outcome of
        /// the individual reads, so a short or malformed message is not signalled through this
        /// return value.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);

            // Clearing first lets one instance be reused for several messages without ids from an
            // earlier read staying in front of the new ones.
            UnitIDGroup.Clear();
            byte unitIDGroupCount = 0;
            // The loop runs exactly as many times as this byte says. A count of 0 leaves the list
            // empty and reads nothing more for this record.
            msg.Read(ref unitIDGroupCount);
            for ( int i = 0; i < unitIDGroupCount; ++i)
            {
                // A fresh BYTE per element keeps each list entry a separate object. This
                // loop-local is unrelated to the group id field that was read above.
                BYTE id = new BYTE();
                msg.Read(ref id);
                UnitIDGroup.Add(id);
            }


            return true;
        }

        /// <summary>
        /// Produces a new instance whose id and list entries come from their own DeepClone calls.
        /// The copy therefore holds a separate list filled with cloned entries rather than the
        /// original element references.
        /// </summary>
        public LdspGroupInfo DeepClone()
        {
            LdspGroupInfo tmpObject = new LdspGroupInfo();

            tmpObject.id = id.DeepClone();

            int UnitIDGroupCount = UnitIDGroup.Count;
            tmpObject.UnitIDGroup.Clear();
            for ( int i = 0; i < UnitIDGroupCount; ++i)
            {
                tmpObject.UnitIDGroup.Add(UnitIDGroup[i].DeepClone());
            }
            return tmpObject;
        }
    }

	/// <summary>
	/// 领导力Level的加成属性信息
	/// </summary>
    public class LeadershipLvInfo : ProtocolBase
    {
		/// <summary>
		/// 领导力类型
		/// </summary>
        public BYTE type = new BYTE();
		/// <summary>
		/// 领导力加成
		/// </summary>
        public System.Collections.Generic.List<BYTE> lvAddition = new System.Collections.Generic.List<BYTE>();

        public LeadershipLvInfo()
        {
			
        }

        /// <summary>
        /// Uses the same framing as LdspGroupInfo: the type, one count byte, then each addition
        /// value. For type 2 with additions 10, 20 and 30, the stream is 2, 3, 10, 20, 30.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(type);

            // The list length travels as a single byte, so lvAddition should hold no more than 255
            // values for the reader's loop to match.
            msg.Write((byte)(lvAddition.Count));
            for ( int i = 0; i < lvAddition.Count ; ++i)
            {
                msg.Write(lvAddition[i]);
            }
        }

        /// <summary>
        /// Reads type, then the count byte, then that many BYTE values. The list is emptied
        /// beforehand, so values from a previous message do not survive a reuse of the instance.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref type);

            lvAddition.Clear();
            byte lvAdditionCount = 0;
            msg.Read(ref lvAdditionCount);
            for ( int i = 0; i < lvAdditionCount; ++i)
            {
                BYTE id = new BYTE();
                msg.Read(ref id);
                lvAddition.Add(id);
            }


            return true;
        }

        /// <summary>
        /// Copies type and every addition through DeepClone into a new instance with its own list,
        /// leaving this instance untouched.
        /// </summary>
        public LeadershipLvInfo DeepClone()
        {
            LeadershipLvInfo tmpObject = new LeadershipLvInfo();

            tmpObject.type = type.DeepClone();

            int lvAdditionCount = lvAddition.Count;
            tmpObject.lvAddition.Clear();
            for ( int i = 0; i < lvAdditionCount; ++i)
            {
                tmpObject.lvAddition.Add(lvAddition[i].DeepClone());
            }
            return tmpObject;
        }
    }

	/// <summary>
	/// 领导力信息
	/// </summary>
    public class LeadershipInfo : ProtocolBase
    {
		/// <summary>
		/// id
		/// </summary>
        public WORD id = new WORD();
		/// <summary>
		/// 领导力组
		/// </summary>
        public BYTE lsdpGroup = new BYTE();
		/// <summary>
		/// 领导力显示名字
		/// </summary>
        public DWORD name = new DWORD();
		/// <summary>
		/// 状态描述
		/// </summary>
        public DWORD desc = new DWORD();
		/// <summary>
		/// 图标ID
		/// </summary>
        public DWORD iconID = new DWORD();
		/// <summary>
		/// 能力描述ID
		/// </summary>
        public DWORD powerID = new DWORD();
		/// <summary>
		/// 要求
		/// </summary>
        public System.Collections.Generic.List<LeadershipLvInfo> leadershipLvInfo = new System.Collections.Generic.List<LeadershipLvInfo>();

        public LeadershipInfo()
        {
			
        }

        /// <summary>
        /// Six scalar fields go out in a fixed order before the nested list: id, group, name, desc,
        /// icon, power. Reordering or adding a field here needs the same change in ReadFromMsg, or
        /// every later field is read from the wrong position.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(lsdpGroup);
            msg.Write(name);
            msg.Write(desc);
            msg.Write(iconID);
            msg.Write(powerID);

            // One count byte frames the LeadershipLvInfo entries, and each entry carries its own
            // inner count. A full stream therefore nests two levels of counted lists.
            msg.Write((byte)(leadershipLvInfo.Count));
            for ( int i = 0; i < leadershipLvInfo.Count ; ++i)
            {
                // Each entry is handed to msg.Write as a whole. Its complete layout (type, inner
                // count, values) appears inline before the next entry starts.
                msg.Write(leadershipLvInfo[i]);
            }
        }

        /// <summary>
        /// Reads the six scalars in write order, then rebuilds the nested list. Like the other
        /// readers in this file, it reports true whatever the reads did.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref lsdpGroup);
            msg.Read(ref name);
            msg.Read(ref desc);
            msg.Read(ref iconID);
            msg.Read(ref powerID);

            leadershipLvInfo.Clear();
            byte leadershipLvInfoCount = 0;
            msg.Read(ref leadershipLvInfoCount);
            for ( int i = 0; i < leadershipLvInfoCount; ++i)
            {
                // Each slot gets its own LeadershipLvInfo, and the object is added to the list
                // only after msg.Read has been given the chance to fill it.
                LeadershipLvInfo TempInstance = new LeadershipLvInfo();
                msg.Read(ref TempInstance);
                leadershipLvInfo.Add(TempInstance);
            }


            return true;
        }

        /// <summary>
        /// Nested entries are cloned through LeadershipLvInfo.DeepClone, which clones their inner
        /// lists in turn, so the copy goes down both list levels.
        /// </summary>
        public LeadershipInfo DeepClone()
        {
            LeadershipInfo tmpObject = new LeadershipInfo();

            tmpObject.id = id.DeepClone();
            tmpObject.lsdpGroup = lsdpGroup.DeepClone();
            tmpObject.name = name.DeepClone();
            tmpObject.desc = desc.DeepClone();
            tmpObject.iconID = iconID.DeepClone();
            tmpObject.powerID = powerID.DeepClone();

            int leadershipLvInfoCount = leadershipLvInfo.Count;
            tmpObject.leadershipLvInfo.Clear();
            for ( int i = 0; i < leadershipLvInfoCount; ++i)
            {
                tmpObject.leadershipLvInfo.Add(leadershipLvInfo[i].DeepClone());
            }
            return tmpObject;
        }
    }

	/// <summary>
	/// 领导力能力条目信息
	/// </summary>
    public class LeadershipPowerItem : ProtocolBase
    {
		/// <summary>
		/// 等级
		/// </summary>
        public BYTE level = new BYTE();
		/// <summary>
		/// 领导力数值
		/// </summary>
        public DWORD power = new DWORD();

        public LeadershipPowerItem()
        {
			
        }

        /// <summary>
        /// A fixed-shape record with no list: level, then power. LeadershipPowerInfo streams these
        /// back to back, so this order defines each element's layout there.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(level);
            msg.Write(power);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref level);
            msg.Read(ref power);

            return true;
        }

        /// <summary>
        /// Returns a new item whose level and power come from their own DeepClone calls.
        /// </summary>
        public LeadershipPowerItem DeepClone()
        {
            LeadershipPowerItem tmpObject = new LeadershipPowerItem();

            tmpObject.level = level.DeepClone();
            tmpObject.power = power.DeepClone();

            return tmpObject;
        }
    }

	/// <summary>
	/// 领导力能力信息
	/// </summary>
    public class LeadershipPowerInfo : ProtocolBase
    {
		/// <summary>
		/// id
		/// </summary>
        public WORD id = new WORD();
		/// <summary>
		/// 物资领导力信息
		/// </summary>
        public System.Collections.Generic.List<LeadershipPowerItem> powerItem = new System.Collections.Generic.List<LeadershipPowerItem>();

        public LeadershipPowerInfo()
        {
			
        }

        /// <summary>
        /// Writes id, a count byte, then each LeadershipPowerItem inline. With two items, the
        /// stream is id, 2, level1, power1, level2, power2.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);

            msg.Write((byte)(powerItem.Count));
            for ( int i = 0; i < powerItem.Count ; ++i)
            {
                msg.Write(powerItem[i]);
            }
        }

        /// <summary>
        /// Rebuilds powerItem from scratch: clear, read the count, then read that many items into
        /// fresh objects in stream order.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);

            powerItem.Clear();
            byte powerItemCount = 0;
            msg.Read(ref powerItemCount);
            for ( int i = 0; i < powerItemCount; ++i)
            {
                LeadershipPowerItem TempInstance = new LeadershipPowerItem();
                msg.Read(ref TempInstance);
                powerItem.Add(TempInstance);
            }


            return true;
        }

        /// <summary>
        /// The copy's list is filled with cloned items in the original order, so index positions
        /// match this instance.
        /// </summary>
        public LeadershipPowerInfo DeepClone()
        {
            LeadershipPowerInfo tmpObject = new LeadershipPowerInfo();

            tmpObject.id = id.DeepClone();

            int powerItemCount = powerItem.Count;
            tmpObject.powerItem.Clear();
            for ( int i = 0; i < powerItemCount; ++i)
            {
                tmpObject.powerItem.Add(powerItem[i].DeepClone());
            }
            return tmpObject;
        }
    }

	/// <summary>
	/// 专属装备技能信息
	/// </summary>
    public class ExclusiveEquipSkillInfo : ProtocolBase
    {
		/// <summary>
		/// 专属装备id
		/// </summary>
        public DWORD id = new DWORD();
		/// <summary>
		/// 专属装备技能槽
		/// </summary>
        public BYTE skillSlot = new BYTE();
		/// <summary>
		/// 开启的专属装备技能槽数量
		/// </summary>
        public BYTE openSlotCount = new BYTE();
		/// <summary>
		/// 专属装备技能id
		/// </summary>
        public DWORD skillID = new DWORD();

        public ExclusiveEquipSkillInfo()
        {
			
        }

        /// <summary>
        /// Writes four scalars in the order id, skillSlot, openSlotCount, skillID. There is no list
        /// or nested record, so every instance has the same shape on the wire.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(skillSlot);
            msg.Write(openSlotCount);
            msg.Write(skillID);
        }

        /// <summary>
        /// Reads the four fields in write order and returns true regardless of the read results.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref skillSlot);
            msg.Read(ref openSlotCount);
            msg.Read(ref skillID);


            return true;
        }

        public ExclusiveEquipSkillInfo DeepClone()
        {
            ExclusiveEquipSkillInfo tmpObject = new ExclusiveEquipSkillInfo();

            tmpObject.id = id.DeepClone();
            tmpObject.skillSlot = skillSlot.DeepClone();
            tmpObject.openSlotCount = openSlotCount.DeepClone();
            tmpObject.skillID = skillID.DeepClone();

            return tmpObject;
        }
    }

	/// <summary>
	/// 专属装备技能升级条目
	/// </summary>
    public class SkillLvUpCostItem : ProtocolBase
    {
		/// <summary>
		/// 等级
		/// </summary>
        public WORD level = new WORD();
		/// <summary>
		/// 进化等级要求
		/// </summary>
        public WORD needEvolevel = new WORD();
		/// <summary>
		/// 升级消耗信息
		/// </summary>
        public CostInfo cost = new CostInfo();

        public SkillLvUpCostItem()
        {
			
        }

        /// <summary>
        /// The two WORD fields come first. The CostInfo member is then handed to msg.Write as a
        /// single nested value, so its own layout follows inline.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(level);
            msg.Write(needEvolevel);
            msg.Write(cost);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref level);
            msg.Read(ref needEvolevel);
            // Passing the field by ref lets msg.Read assign the field itself. A reference to the
            // previous CostInfo taken before this call is therefore not guaranteed to see the
            // newly read values.
            msg.Read(ref cost);

            return true;
        }

        /// <summary>
        /// The cost is cloned through CostInfo.DeepClone, so the copy holds its own CostInfo rather
        /// than this instance's.
        /// </summary>
        public SkillLvUpCostItem DeepClone()
        {
            SkillLvUpCostItem tmpObject = new SkillLvUpCostItem();

            tmpObject.level = level.DeepClone();
            tmpObject.needEvolevel = needEvolevel.DeepClone();
            tmpObject.cost = cost.DeepClone();

            return tmpObject;
        }
    }

	/// <summary>
	/// 专属装备技能升级信息表
	/// </summary>
    public class ExclusiveEquipSkillCostInfo : ProtocolBase
    {
		/// <summary>
		/// id
		/// </summary>
        public WORD id = new WORD();
		/// <summary>
		/// 专属装备技能升级消耗
		/// </summary>
        public System.Collections.Generic.List<SkillLvUpCostItem> skillCostItem = new System.Collections.Generic.List<SkillLvUpCostItem>();

        public ExclusiveEquipSkillCostInfo()
        {
			
        }

        /// <summary>
        /// Uses the same counted-list framing as the other tables: id, one count byte, then each
        /// SkillLvUpCostItem with its nested cost inline.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);

            msg.Write((byte)(skillCostItem.Count));
            for ( int i = 0; i < skillCostItem.Count ; ++i)
            {
                msg.Write(skillCostItem[i]);
            }
        }

        /// <summary>
        /// Clears skillCostItem and reads exactly the counted number of items. Each item reads its
        /// own level, needEvolevel and cost in turn.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);

            skillCostItem.Clear();
            byte skillCostItemCount = 0;
            msg.Read(ref skillCostItemCount);
            for ( int i = 0; i < skillCostItemCount; ++i)
            {
                SkillLvUpCostItem TempInstance = new SkillLvUpCostItem();
                msg.Read(ref TempInstance);
                skillCostItem.Add(TempInstance);
            }


            return true;
        }

        /// <summary>
        /// Each cost item is cloned through SkillLvUpCostItem.DeepClone, which also clones the
        /// nested CostInfo.
        /// </summary>
        public ExclusiveEquipSkillCostInfo DeepClone()
        {
            ExclusiveEquipSkillCostInfo tmpObject = new ExclusiveEquipSkillCostInfo();

            tmpObject.id = id.DeepClone();

            int skillCostItemCount = skillCostItem.Count;
            tmpObject.skillCostItem.Clear();
            for ( int i = 0; i < skillCostItemCount; ++i)
            {
                tmpObject.skillCostItem.Add(skillCostItem[i].DeepClone());
            }
            return tmpObject;
        }
    }

	/// <summary>
	/// 可拾取的赠送条目
	/// </summary>
    public class Gifts : ProtocolBase
    {
		/// <summary>
		/// 技能奖励
		/// </summary>
        public DWORD giftID = new DWORD();

        public Gifts()
        {
			
        }

        /// <summary>
        /// As a ProtocolBase, a Gifts entry is streamed through msg.Write and msg.Read like the
        /// other nested records. Its whole layout is the single giftID.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(giftID);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref giftID);

            return true;
        }

        public Gifts DeepClone()
        {
            Gifts tmpObject = new Gifts();

            tmpObject.giftID = giftID.DeepClone();

            return tmpObject;
        }
    }

	/// <summary>
	/// 角色技能表
	/// </summary>
    public class SkillInfo : ProtocolBase
    {
		/// <summary>
		/// 技能id
		/// </summary>
        public DWORD id = new DWORD();
		/// <summary>
		/// 可拾取的赠送条目
		/// </summary>
        public System.Collections.Generic.List<Gifts> gifts = new System.Collections.Generic.List<Gifts>();

        public SkillInfo()
        {
			
        }

        /// <summary>
        /// Writes id, a count byte, then each Gifts entry. With gifts 11 and 12, the stream is id,
        /// 2, 11, 12, since each entry is only its giftID.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);

            msg.Write((byte)(gifts.Count));
            for ( int i = 0; i < gifts.Count ; ++i)
            {
                msg.Write(gifts[i]);
            }
        }

        /// <summary>
        /// Empties gifts and refills it from the counted entries, so the list length after the call
        /// equals the count byte that was read.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);

            gifts.Clear();
            byte giftsCount = 0;
            msg.Read(ref giftsCount);
            for ( int i = 0; i < giftsCount; ++i)
            {
                Gifts TempInstance = new Gifts();
                msg.Read(ref TempInstance);
                gifts.Add(TempInstance);
            }


            return true;
        }

        /// <summary>
        /// Clones id and each gift into a new SkillInfo with its own list.
        /// </summary>
        public SkillInfo DeepClone()
        {
            SkillInfo tmpObject = new SkillInfo();

            tmpObject.id = id.DeepClone();

            int giftsCount = gifts.Count;
            tmpObject.gifts.Clear();
            for ( int i = 0; i < giftsCount; ++i)
            {
                tmpObject.gifts.Add(gifts[i].DeepClone());
            }
            return tmpObject;
        }
    }

	/// <summary>
	/// 角色体力信息
	/// </summary>
    public class CharacterStaminaInfo : ProtocolBase
    {
		/// <summary>
		/// 角色体力信息ID
		/// </summary>
        public DWORD id = new DWORD();
		/// <summary>
		/// 角色体力上限
		/// </summary>
        public WORD maxStamina = new WORD();
		/// <summary>
		/// 角色任务完成获得的体力数量
		/// </summary>
        public WORD rewardStamina = new WORD();

        public CharacterStaminaInfo()
        {
			
        }

        /// <summary>
        /// Writes three fixed fields in the order id, maxStamina, rewardStamina. The reader must
        /// keep the same order, because both stamina values are WORDs and a swap would not change
        /// the record's size.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(maxStamina);
            msg.Write(rewardStamina);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref maxStamina);
            msg.Read(ref rewardStamina);


            return true;
        }

        /// <summary>
        /// Returns a new record with each of the three fields cloned.
        /// </summary>
        public CharacterStaminaInfo DeepClone()
        {
            CharacterStaminaInfo tmpObject = new CharacterStaminaInfo();

            tmpObject.id = id.DeepClone();
            tmpObject.maxStamina = maxStamina.DeepClone();
            tmpObject.rewardStamina = rewardStamina.DeepClone();

            return tmpObject;
        }
    }

	/// <summary>
	/// 错误统计接口类型信息
	/// </summary>
    public class ErrorSystemType : BYTE
    {
        public ErrorSystemType()
        {
			
        }

        /// <summary>
        /// Copies the wrapped value through GetValue and SetValue into a new ErrorSystemType, so
        /// the clone keeps this derived type rather than a plain BYTE.
        /// </summary>
        public ErrorSystemType DeepClone()
        {
            ErrorSystemType tmpObject = new ErrorSystemType();

            tmpObject.SetValue(this.GetValue());

            return tmpObject;
        }
    }

    /// <summary>
    /// A DWORD subtype that serves as the id of LocalRuntimeKeyInfo. It adds only a constructor and
    /// a DeepClone that copies the value with GetValue and SetValue and returns the same subtype.
    /// </summary>
    public class LocalRuntimeKeyID : DWORD
    {
        public LocalRuntimeKeyID()
        {
			
        }

        public LocalRuntimeKeyID DeepClone()
        {
            LocalRuntimeKeyID tmpObject = new LocalRuntimeKeyID();

            tmpObject.SetValue(this.GetValue());

            return tmpObject;
        }
    }

	/// <summary>
	/// 系统运行时间信息
	/// </summary>
    public class RunTimeInfo : ProtocolBase
    {
		/// <summary>
		/// 开始时间
		/// </summary>
        public TIME_SEC startSec = new TIME_SEC();
		/// <summary>
		/// 持续时间
		/// </summary>
        public TIME_SEC runSec = new TIME_SEC();

        public RunTimeInfo()
        {
			
        }

        /// <summary>
        /// Writes startSec then runSec. Both are TIME_SEC, so the order alone tells them apart on
        /// the wire.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(startSec);
            msg.Write(runSec);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref startSec);
            msg.Read(ref runSec);


            return true;
        }

        /// <summary>
        /// Clones both time fields into a new RunTimeInfo.
        /// </summary>
        public RunTimeInfo DeepClone()
        {
            RunTimeInfo tmpObject = new RunTimeInfo();

            tmpObject.startSec = startSec.DeepClone();
            tmpObject.runSec = runSec.DeepClone();

            return tmpObject;
        }
    }

    /// <summary>
    /// Cooldown record streamed as id, blockSize, cooldown, groupID. Its groupID has the same BYTE
    /// type as the id of ProtoCooldownGroupInfo.
    /// </summary>
    public class ProtoCooldownInfo : ProtocolBase
    {
        public WORD id = new WORD();
        public WORD blockSize = new WORD();
        /// <summary>
        /// Uses the TIME_MSEL wrapper, a different type from the TIME_SEC fields in RunTimeInfo and
        /// GlobalServerInfo.
        /// </summary>
        public TIME_MSEL cooldown = new TIME_MSEL();
        public BYTE groupID = new BYTE();

        public ProtoCooldownInfo()
        {
			
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(blockSize);
            msg.Write(cooldown);
            msg.Write(groupID);
        }

        /// <summary>
        /// Reads the four fields in write order. Since id and blockSize are both WORDs, a swapped
        /// order here would still parse but fill the wrong fields.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref blockSize);
            msg.Read(ref cooldown);
            msg.Read(ref groupID);


            return true;
        }

        /// <summary>
        /// Builds a new record with all four fields cloned.
        /// </summary>
        public ProtoCooldownInfo DeepClone()
        {
            ProtoCooldownInfo tmpObject = new ProtoCooldownInfo();

            tmpObject.id = id.DeepClone();
            tmpObject.blockSize = blockSize.DeepClone();
            tmpObject.cooldown = cooldown.DeepClone();
            tmpObject.groupID = groupID.DeepClone();

            return tmpObject;
        }
    }

    /// <summary>
    /// Pairs a BYTE id with a TIME_MSEL limit, streamed in that order.
    /// </summary>
    public class ProtoCooldownGroupInfo : ProtocolBase
    {
        public BYTE id = new BYTE();
        public TIME_MSEL limit = new TIME_MSEL();

        public ProtoCooldownGroupInfo()
        {
			
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(limit);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref limit);


            return true;
        }

        /// <summary>
        /// Returns a new group record with id and limit cloned.
        /// </summary>
        public ProtoCooldownGroupInfo DeepClone()
        {
            ProtoCooldownGroupInfo tmpObject = new ProtoCooldownGroupInfo();

            tmpObject.id = id.DeepClone();
            tmpObject.limit = limit.DeepClone();

            return tmpObject;
        }
    }

    /// <summary>
    /// Holds a single TIME_SEC. Its writer, reader and clone each touch only serverStartTime.
    /// </summary>
    public class GlobalServerInfo : ProtocolBase
    {
        public TIME_SEC serverStartTime = new TIME_SEC();

        public GlobalServerInfo()
        {
			
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(serverStartTime);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref serverStartTime);

            return true;
        }

        public GlobalServerInfo DeepClone()
        {
            GlobalServerInfo tmpObject = new GlobalServerInfo();

            tmpObject.serverStartTime = serverStartTime.DeepClone();

            return tmpObject;
        }
    }

    /// <summary>
    /// Pairs a LocalRuntimeKeyID with a Long default value. The id is written first and the default
    /// second.
    /// </summary>
    public class LocalRuntimeKeyInfo : ProtocolBase
    {
        public LocalRuntimeKeyID id = new LocalRuntimeKeyID();
        public Long defaultValue = new Long();

        public LocalRuntimeKeyInfo()
        {
			
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(defaultValue);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref defaultValue);

            return true;
        }

        /// <summary>
        /// Uses LocalRuntimeKeyID.DeepClone for the id, so the copy's key keeps its subtype, and
        /// clones the Long default separately.
        /// </summary>
        public LocalRuntimeKeyInfo DeepClone()
        {
            LocalRuntimeKeyInfo tmpObject = new LocalRuntimeKeyInfo();

            tmpObject.id = id.DeepClone();
            tmpObject.defaultValue = defaultValue.DeepClone();

            return tmpObject;
        }
    }

	/// <summary>
	/// 任务进度传参
	/// </summary>
    public class TaskParam : ProtocolBase
    {
		/// <summary>
		/// 任务进度传参通知周期
		/// </summary>
        public BYTE category = new BYTE();
		/// <summary>
		/// 任务进度传参结构体
		/// </summary>
        public TaskParam.BODY body = new TaskParam.BODY();

        public TaskParam()
        {
			
        }

        /// <summary>
        /// Writes the category byte, then every body member that is not null. The writer does not
        /// compare the body against category, so callers should set only the member that matches
        /// it. For TC_BEGIN_PRODUCE_UNIT with instID 4 and unitIndex 1, the stream is category, 4,
        /// 1.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(category);
            if ( body.collectResources != null)
            {
                msg.Write(body.collectResources);
            }
            if ( body.beginProduceUnit != null)
            {
                msg.Write(body.beginProduceUnit);
            }
            if ( body.cancelProduceUnit != null)
            {
                msg.Write(body.cancelProduceUnit);
            }
            if ( body.completeProduceUnit != null)
            {
                msg.Write(body.completeProduceUnit);
            }
        }

        /// <summary>
        /// Reads the category byte, then allocates and reads each body member whose TaskCategory
        /// constant equals it. A category matching none of the four constants reads nothing more
        /// and still returns true.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref category);
            // Only members whose category matches are assigned here. The others keep whatever they
            // held before the call, so reading into a fresh TaskParam avoids stale bodies from an
            // earlier message.
            if ( category.GetValue() == (byte)TaskCategory.TC_COLLECT_RESOURCES)
            {
                body.collectResources = new TaskParam.BODY.CollectResources();
                msg.Read(ref body.collectResources);
            }
            if ( category.GetValue() == (byte)TaskCategory.TC_BEGIN_PRODUCE_UNIT)
            {
                body.beginProduceUnit = new TaskParam.BODY.BeginProduceUnit();
                msg.Read(ref body.beginProduceUnit);
            }
            if ( category.GetValue() == (byte)TaskCategory.TC_CANCEL_PRODUCE_UNIT)
            {
                body.cancelProduceUnit = new TaskParam.BODY.CancelProduceUnit();
                msg.Read(ref body.cancelProduceUnit);
            }
            if ( category.GetValue() == (byte)TaskCategory.TC_COMPLETE_PRODUCE_UNIT)
            {
                body.completeProduceUnit = new TaskParam.BODY.CompleteProduceUnit();
                msg.Read(ref body.completeProduceUnit);
            }

            return true;
        }

        /// <summary>
        /// A new TaskParam starts with every body member null, and only non-null members of this
        /// instance are cloned. A null member in the source therefore stays null in the copy.
        /// </summary>
        public TaskParam DeepClone()
        {
            TaskParam tmpObject = new TaskParam();

            tmpObject.category = category.DeepClone();
            if( body.collectResources != null)
            {
                tmpObject.body.collectResources = body.collectResources.DeepClone();
            }
            if( body.beginProduceUnit != null)
            {
                tmpObject.body.beginProduceUnit = body.beginProduceUnit.DeepClone();
            }
            if( body.cancelProduceUnit != null)
            {
                tmpObject.body.cancelProduceUnit = body.cancelProduceUnit.DeepClone();
            }
            if( body.completeProduceUnit != null)
            {
                tmpObject.body.completeProduceUnit = body.completeProduceUnit.DeepClone();
            }
            return tmpObject;
        }
    
		/// <summary>
		/// 任务进度传参
		/// </summary>
        public class BODY
        {
            /// <summary>
            /// Four alternative payloads, all null by default. TaskParam reads into the one whose
            /// category constant matches and writes whichever are set.
            /// </summary>
            public TaskParam.BODY.CollectResources collectResources = null;
            public TaskParam.BODY.BeginProduceUnit beginProduceUnit = null;
            public TaskParam.BODY.CancelProduceUnit cancelProduceUnit = null;
            public TaskParam.BODY.CompleteProduceUnit completeProduceUnit = null;

            public BODY()
            {
				
            }
			/// <summary>
			/// 采集资源参数
			/// </summary>
            public class CollectResources : ProtocolBase
            {
				/// <summary>
				/// 建筑instID
				/// </summary>
                public WORD instID = new WORD();
				/// <summary>
				/// 资源类型
				/// </summary>
                public BYTE resType = new BYTE();
				/// <summary>
				/// 采集数量
				/// </summary>
                public DWORD count = new DWORD();
                public CollectResources()
                {
					
                }

                /// <summary>
                /// Writes instID, resType, count in that order. The body has no category or count
                /// byte of its own, because TaskParam writes the category that selects it.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write(instID);
                    msg.Write(resType);
                    msg.Write(count);
                }

                /// <summary>
                /// The body readers first call the base ReadFromMsg and return false before reading
                /// any field if that call fails. The top-level records in this file make no such
                /// call.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (false == base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read(ref instID);
                    msg.Read(ref resType);
                    msg.Read(ref count);


                    return true;
                }

                /// <summary>
                /// Returns a new CollectResources with its three fields cloned. TaskParam.DeepClone
                /// relies on this for the matching body.
                /// </summary>
                public TaskParam.BODY.CollectResources DeepClone()
                {
                    TaskParam.BODY.CollectResources tmpObject = new TaskParam.BODY.CollectResources();

                    tmpObject.instID = instID.DeepClone();
                    tmpObject.resType = resType.DeepClone();
                    tmpObject.count = count.DeepClone();

                    return tmpObject;
                }
            }
			/// <summary>
			/// 开始生产单位参数
			/// </summary>
            public class BeginProduceUnit : ProtocolBase
            {
				/// <summary>
				/// 建筑instID
				/// </summary>
                public WORD instID = new WORD();
				/// <summary>
				/// 单位index
				/// </summary>
                public WORD unitIndex = new WORD();
                public BeginProduceUnit()
                {
					
                }

                /// <summary>
                /// Has the same layout as CompleteProduceUnit: instID then unitIndex. Only the
                /// category byte that TaskParam writes before the body tells the two apart on the
                /// wire.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write(instID);
                    msg.Write(unitIndex);
                }

                /// <summary>
                /// After the base check, reads the two WORDs in write order.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (false == base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read(ref instID);
                    msg.Read(ref unitIndex);


                    return true;
                }

                public TaskParam.BODY.BeginProduceUnit DeepClone()
                {
                    TaskParam.BODY.BeginProduceUnit tmpObject = new TaskParam.BODY.BeginProduceUnit();

                    tmpObject.instID = instID.DeepClone();
                    tmpObject.unitIndex = unitIndex.DeepClone();

                    return tmpObject;
                }
            }
			/// <summary>
			/// 取消生产单位参数
			/// </summary>
            public class CancelProduceUnit : ProtocolBase
            {
				/// <summary>
				/// 建筑instID
				/// </summary>
                public WORD instID = new WORD();
				/// <summary>
				/// 头部索引
				/// </summary>
                public WORD indexPos = new WORD();
                public CancelProduceUnit()
                {
					
                }

                /// <summary>
                /// Writes instID then indexPos, both WORDs. This body therefore has the same shape
                /// as the begin and complete bodies and again relies on the category byte to be
                /// identified.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write(instID);
                    msg.Write(indexPos);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (false == base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read(ref instID);
                    msg.Read(ref indexPos);


                    return true;
                }

                /// <summary>
                /// Returns a new CancelProduceUnit with both fields cloned.
                /// </summary>
                public TaskParam.BODY.CancelProduceUnit DeepClone()
                {
                    TaskParam.BODY.CancelProduceUnit tmpObject = new TaskParam.BODY.CancelProduceUnit();

                    tmpObject.instID = instID.DeepClone();
                    tmpObject.indexPos = indexPos.DeepClone();

                    return tmpObject;
                }
            }
			/// <summary>
			/// 完成生产单位参数
			/// </summary>
            public class CompleteProduceUnit : ProtocolBase
            {
				/// <summary>
				/// 建筑instID
				/// </summary>
                public WORD instID = new WORD();
				/// <summary>
				/// 单位index
				/// </summary>
                public WORD unitIndex = new WORD();
                public CompleteProduceUnit()
                {
					
                }

                /// <summary>
                /// Writes instID then unitIndex. This must stay in step with the reader below,
                /// which takes the same two WORDs after the base check.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write(instID);
                    msg.Write(unitIndex);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (false == base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read(ref instID);
                    msg.Read(ref unitIndex);


                    return true;
                }

                /// <summary>
                /// Returns a new CompleteProduceUnit with both fields cloned.
                /// </summary>
                public TaskParam.BODY.CompleteProduceUnit DeepClone()
                {
                    TaskParam.BODY.CompleteProduceUnit tmpObject = new TaskParam.BODY.CompleteProduceUnit();

                    tmpObject.instID = instID.DeepClone();
                    tmpObject.unitIndex = unitIndex.DeepClone();

                    return tmpObject;
                }
            }
        }
    }

	/// <summary>
	/// 战斗力加成属性条目
	/// </summary>
    public class EnhanceItemS : ProtocolBase
    {
		/// <summary>
		/// 加成表的ID
		/// </summary>
        public BYTE id = new BYTE();
		/// <summary>
		/// 加成的类型
		/// </summary>
        public BYTE Type = new BYTE();
		/// <summary>
		/// 计算方式
		/// </summary>
        public BYTE Calc = new BYTE();
		/// <summary>
		/// 加成数值
		/// </summary>
        public WORD Val = new WORD();

        public EnhanceItemS()
        {
			
        }

        /// <summary>
        /// Writes three BYTE fields and a WORD value in the order id, Type, Calc, Val.
        /// StatusEnhanceS, AdEnhanceS and SkillEnhanceS stream lists of these, so this order fixes
        /// each element's layout in all three.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(Type);
            msg.Write(Calc);
            msg.Write(Val);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref Type);
            msg.Read(ref Calc);
            msg.Read(ref Val);

            return true;
        }

        /// <summary>
        /// Returns a new item with its four fields cloned.
        /// </summary>
        public EnhanceItemS DeepClone()
        {
            EnhanceItemS tmpObject = new EnhanceItemS();

            tmpObject.id = id.DeepClone();
            tmpObject.Type = Type.DeepClone();
            tmpObject.Calc = Calc.DeepClone();
            tmpObject.Val = Val.DeepClone();

            return tmpObject;
        }
    }

	/// <summary>
	/// 领导力战斗力加成配置表
	/// </summary>
    public class StatusEnhanceS : ProtocolBase
    {
		/// <summary>
		/// 加成信息id
		/// </summary>
        public WORD id = new WORD();
		/// <summary>
		/// 每个多少级加成条目
		/// </summary>
        public System.Collections.Generic.List<EnhanceItemS> EnhanceList = new System.Collections.Generic.List<EnhanceItemS>();

        public StatusEnhanceS()
        {
			
        }

        /// <summary>
        /// Writes id, one count byte, then each EnhanceItemS inline. With one item, the stream is
        /// id, 1, id, Type, Calc, Val.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);

            msg.Write((byte)(EnhanceList.Count));
            for ( int i = 0; i < EnhanceList.Count ; ++i)
            {
                msg.Write(EnhanceList[i]);
            }
        }

        /// <summary>
        /// Clears EnhanceList, then reads exactly the counted number of items into fresh instances.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);

            EnhanceList.Clear();
            byte EnhanceListCount = 0;
            msg.Read(ref EnhanceListCount);
            for ( int i = 0; i < EnhanceListCount; ++i)
            {
                EnhanceItemS TempInstance = new EnhanceItemS();
                msg.Read(ref TempInstance);
                EnhanceList.Add(TempInstance);
            }


            return true;
        }

        /// <summary>
        /// Copies id and each enhance item into a new table with its own list.
        /// </summary>
        public StatusEnhanceS DeepClone()
        {
            StatusEnhanceS tmpObject = new StatusEnhanceS();

            tmpObject.id = id.DeepClone();

            int EnhanceListCount = EnhanceList.Count;
            tmpObject.EnhanceList.Clear();
            for ( int i = 0; i < EnhanceListCount; ++i)
            {
                tmpObject.EnhanceList.Add(EnhanceList[i].DeepClone());
            }
            return tmpObject;
        }
    }

	/// <summary>
	/// 物资战斗力修正配置表
	/// </summary>
    public class AdEnhanceS : ProtocolBase
    {
		/// <summary>
		/// 信息id
		/// </summary>
        public WORD id = new WORD();
		/// <summary>
		/// 每个多少级加成条目
		/// </summary>
        public System.Collections.Generic.List<EnhanceItemS> EnhanceList = new System.Collections.Generic.List<EnhanceItemS>();

        public AdEnhanceS()
        {
			
        }

        /// <summary>
        /// Uses the same framing as StatusEnhanceS. The two classes share field types and order, so
        /// a message written by one parses as the other.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);

            msg.Write((byte)(EnhanceList.Count));
            for ( int i = 0; i < EnhanceList.Count ; ++i)
            {
                msg.Write(EnhanceList[i]);
            }
        }

        /// <summary>
        /// Reads id and the counted items in write order, clearing any earlier entries first.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);

            EnhanceList.Clear();
            byte EnhanceListCount = 0;
            msg.Read(ref EnhanceListCount);
            for ( int i = 0; i < EnhanceListCount; ++i)
            {
                EnhanceItemS TempInstance = new EnhanceItemS();
                msg.Read(ref TempInstance);
                EnhanceList.Add(TempInstance);
            }


            return true;
        }

        public AdEnhanceS DeepClone()
        {
            AdEnhanceS tmpObject = new AdEnhanceS();

            tmpObject.id = id.DeepClone();

            int EnhanceListCount = EnhanceList.Count;
            tmpObject.EnhanceList.Clear();
            for ( int i = 0; i < EnhanceListCount; ++i)
            {
                tmpObject.EnhanceList.Add(EnhanceList[i].DeepClone());
            }
            return tmpObject;
        }
    }

	/// <summary>
	/// 战斗技能战斗力修正配置表
	/// </summary>
    public class SkillEnhanceS : ProtocolBase
    {
		/// <summary>
		/// 器械技能ID
		/// </summary>
        public WORD id = new WORD();
		/// <summary>
		/// 战斗力修正条目
		/// </summary>
        public System.Collections.Generic.List<EnhanceItemS> EnhanceList = new System.Collections.Generic.List<EnhanceItemS>();

        public SkillEnhanceS()
        {
			
        }

        /// <summary>
        /// Again uses the id, count byte and EnhanceItemS framing, so the three enhance tables
        /// differ only in type, not in wire shape.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);

            msg.Write((byte)(EnhanceList.Count));
            for ( int i = 0; i < EnhanceList.Count ; ++i)
            {
                msg.Write(EnhanceList[i]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);

            EnhanceList.Clear();
            byte EnhanceListCount = 0;
            msg.Read(ref EnhanceListCount);
            for ( int i = 0; i < EnhanceListCount; ++i)
            {
                EnhanceItemS TempInstance = new EnhanceItemS();
                msg.Read(ref TempInstance);
                EnhanceList.Add(TempInstance);
            }


            return true;
        }

        /// <summary>
        /// Clones id and every item into a new SkillEnhanceS.
        /// </summary>
        public SkillEnhanceS DeepClone()
        {
            SkillEnhanceS tmpObject = new SkillEnhanceS();

            tmpObject.id = id.DeepClone();

            int EnhanceListCount = EnhanceList.Count;
            tmpObject.EnhanceList.Clear();
            for ( int i = 0; i < EnhanceListCount; ++i)
            {
                tmpObject.EnhanceList.Add(EnhanceList[i].DeepClone());
            }
            return tmpObject;
        }
    }

	/// <summary>
	/// 防御塔生成点信息
	/// </summary>
    public class DefenceTowerPosInfo : ProtocolBase
    {
		/// <summary>
		/// 防御塔ID
		/// </summary>
        public DWORD id = new DWORD();
		/// <summary>
		/// 标记点名称
		/// </summary>
        public ProtoString Name = new ProtoString();
		/// <summary>
		/// 战场坐标X
		/// </summary>
        public Float Posx = new Float();
		/// <summary>
		/// 战场坐标Y
		/// </summary>
        public Float Posy = new Float();
		/// <summary>
		/// 战场坐标Z
		/// </summary>
        public Float Posz = new Float();

        public DefenceTowerPosInfo()
        {
			
        }

        /// <summary>
        /// Writes id, then the ProtoString name, then x, y and z as Floats. The name sits between
        /// id and the coordinates, so the reader must take it in the same position before reading
        /// Posx.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(Name);
            msg.Write(Posx);
            msg.Write(Posy);
            msg.Write(Posz);
        }

        /// <summary>
        /// Reads in write order. The three Float coordinates are only distinguished by position, so
        /// swapping any two would silently move the tower on another axis.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref Name);
            msg.Read(ref Posx);
            msg.Read(ref Posy);
            msg.Read(ref Posz);


            return true;
        }

        /// <summary>
        /// Clones the id, the name string and the three coordinates into a new record.
        /// </summary>
        public DefenceTowerPosInfo DeepClone()
        {
            DefenceTowerPosInfo tmpObject = new DefenceTowerPosInfo();

            tmpObject.id = id.DeepClone();
            tmpObject.Name = Name.DeepClone();
            tmpObject.Posx = Posx.DeepClone();
            tmpObject.Posy = Posy.DeepClone();
            tmpObject.Posz = Posz.DeepClone();

            return tmpObject;
        }
    }

	/// <summary>
	/// UI显示头像配置信息
	/// </summary>
    public class UI_HeadInfo : ProtocolBase
    {
		/// <summary>
		/// 英雄id
		/// </summary>
        public DWORD id = new DWORD();
		/// <summary>
		/// 图片路径
		/// </summary>
        public ProtoString Path = new ProtoString();
		/// <summary>
		/// Atlas
		/// </summary>
        public ProtoString Atlas = new ProtoString();
		/// <summary>
		/// Sprite
		/// </summary>
        public ProtoString Sprite = new ProtoString();
		/// <summary>
		/// 坐标X
		/// </summary>
        public Float PosX = new Float();
		/// <summary>
		/// 坐标Y
		/// </summary>
        public Float PosY = new Float();

        public UI_HeadInfo()
        {
			
        }

        /// <summary>
        /// Writes id, three ProtoStrings (Path, Atlas, Sprite), then PosX and PosY. UI_ButtonInfo
        /// uses the same field types in the same order, so the two records share one wire shape.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(Path);
            msg.Write(Atlas);
            msg.Write(Sprite);
            msg.Write(PosX);
            msg.Write(PosY);
        }

        /// <summary>
        /// Reads the six fields in write order. Path, Atlas and Sprite are all ProtoStrings, so
        /// only their position decides which field each string lands in.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref Path);
            msg.Read(ref Atlas);
            msg.Read(ref Sprite);
            msg.Read(ref PosX);
            msg.Read(ref PosY);


            return true;
        }

        /// <summary>
        /// Returns a new UI_HeadInfo with every string and coordinate cloned.
        /// </summary>
        public UI_HeadInfo DeepClone()
        {
            UI_HeadInfo tmpObject = new UI_HeadInfo();

            tmpObject.id = id.DeepClone();
            tmpObject.Path = Path.DeepClone();
            tmpObject.Atlas = Atlas.DeepClone();
            tmpObject.Sprite = Sprite.DeepClone();
            tmpObject.PosX = PosX.DeepClone();
            tmpObject.PosY = PosY.DeepClone();

            return tmpObject;
        }
    }

	/// <summary>
	/// 功能按钮UI显示配置信息
	/// </summary>
    public class UI_ButtonInfo : ProtocolBase
    {
		/// <summary>
		/// id
		/// </summary>
        public DWORD id = new DWORD();
		/// <summary>
		/// 图片或预设路径
		/// </summary>
        public ProtoString Path = new ProtoString();
		/// <summary>
		/// Atlas
		/// </summary>
        public ProtoString Atlas = new ProtoString();
		/// <summary>
		/// Sprite
		/// </summary>
        public ProtoString Sprite = new ProtoString();
		/// <summary>
		/// 坐标X
		/// </summary>
        public Float PosX = new Float();
		/// <summary>
		/// 坐标Y
		/// </summary>
        public Float PosY = new Float();

        public UI_ButtonInfo()
        {
			
        }

        /// <summary>
        /// Streams the same six fields in the same order as UI_HeadInfo: id, Path, Atlas, Sprite,
        /// PosX, PosY.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(Path);
            msg.Write(Atlas);
            msg.Write(Sprite);
            msg.Write(PosX);
            msg.Write(PosY);
        }

        /// <summary>
        /// Reads id, the three strings and the two coordinates in write order, and returns true
        /// whatever the reads did.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref Path);
            msg.Read(ref Atlas);
            msg.Read(ref Sprite);
            msg.Read(ref PosX);
            msg.Read(ref PosY);


            return true;
        }

        /// <summary>
        /// Builds a new UI_ButtonInfo whose fields come from their own DeepClone calls.
        /// </summary>
        public UI_ButtonInfo DeepClone()
        {
            UI_ButtonInfo tmpObject = new UI_ButtonInfo();

            tmpObject.id = id.DeepClone();
            tmpObject.Path = Path.DeepClone();
            tmpObject.Atlas = Atlas.DeepClone();
            tmpObject.Sprite = Sprite.DeepClone();
            tmpObject.PosX = PosX.DeepClone();
            tmpObject.PosY = PosY.DeepClone();

            return tmpObject;
        }
    }

}
