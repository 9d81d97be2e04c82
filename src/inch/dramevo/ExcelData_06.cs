/*
 * Defines the records for affixes, equipment output and scrolls, plus typed wrappers AffixID over
 * WORD and EquipmentID over DWORD whose DeepClone returns the wrapper type. Every record follows
 * one pattern: WriteToMsg emits fields in a fixed order, ReadFromMsg consumes them in that order,
 * and DeepClone builds a fresh instance from per-field clones. Every list is preceded by a
 * one-byte count, and ReadFromMsg clears each list before refilling it. Records nest:
 * AffixGenerateInfo holds AffixRandItem entries, each with AffixWeightInfo entries, plus
 * AffixCountInfo entries. EquipmentInfo holds AffixGenerate entries, each wrapping a single rule
 * id.
 */
#pragma warning disable 1591
using System.Collections.Generic;

#region 读取策划导出的ExcelData结构（策划导出的数据结构对应）
namespace inch.dramevo
{
    #region 附魔表结构
    /// <summary>
    /// 附魔表结构中的最大附魔等级定义。
    /// </summary>
    public class MAX_AFFIX_LEVEL
    {
        /// <summary>
        /// A compile-time constant read as MAX_AFFIX_LEVEL.value. The class holds no instance
        /// state.
        /// </summary>
        public const int value = 5;

        public MAX_AFFIX_LEVEL()
        {
        }
    }

    /// <summary>
    /// 附魔ID的描述结构。
    /// </summary>
    public class AffixID : WORD
    {
        public AffixID()
        {
        }
        /// <summary>
        /// Copies the stored value into a new AffixID through SetValue(GetValue()). Returning
        /// AffixID rather than WORD lets AffixInfo, AffixData and AffixRandItem assign the clone
        /// straight to their AffixID fields.
        /// </summary>
        public AffixID DeepClone()
        {
            AffixID retItem = new AffixID();
            retItem.SetValue(GetValue());

            return retItem;
        }
    }
    /// <summary>
    /// 装备ID结构
    /// </summary>
    public class EquipmentID : DWORD
    {
        public EquipmentID()
        {
        }
        /// <summary>
        /// Makes the same value copy as AffixID.DeepClone, typed as EquipmentID so
        /// EquipmentInfo.DeepClone can assign it to its id field without a cast.
        /// </summary>
        public EquipmentID DeepClone()
        {
            EquipmentID retItem = new EquipmentID();
            retItem.SetValue(GetValue());

            return retItem;
        }
    }
    /// <summary>
    /// 附魔基础信息结构。
    /// </summary>
    public class AffixInfo : ProtocolBase
    {
        /// <summary>
        /// ID
        /// </summary>
        public AffixID id = new AffixID();
        /// <summary>
        /// 名称
        /// </summary>
        public DescID name = new DescID();
        /// <summary>
        /// 描述
        /// </summary>
        public DescID desc = new DescID();
        /// <summary>
        /// 类型，是否战力相关
        /// </summary>
        public DWORD powerID = new DWORD();
        /// <summary>
        /// 效果类型
        /// </summary>
        public BYTE effectType = new BYTE();
        /// <summary>
        /// 对应值(战力独立值)
        /// </summary>
        public List<WORD> powers = new List<WORD>();
        /// <summary>
        /// 对应值（战力累积值）
        /// </summary>
        public List<WORD> powersOverlap = new List<WORD>();
        //附魔获得的技能
        public DWORD skillID = new DWORD();

        public AffixInfo()
        {
        }
        /// <summary>
        /// The layout is id, name, desc, powerID and effectType; then a count byte and the powers;
        /// then a count byte and the powersOverlap values; then skillID. For example, two powers
        /// and an empty powersOverlap give count 2, two WORDs, count 0, then skillID. Each list
        /// must hold at most 255 entries for its count byte to match.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.id);
            msg.Write(this.name);
            msg.Write(this.desc);
            msg.Write(this.powerID);
            msg.Write(this.effectType);
            msg.Write((byte)this.powers.Count);
            for (int i = 0; i < this.powers.Count; ++i)
            {
                msg.Write(this.powers[i]);
            }

            msg.Write((byte)this.powersOverlap.Count);
            for (int i = 0; i < this.powersOverlap.Count; ++i)
            {
                msg.Write(this.powersOverlap[i]);
            }
            msg.Write(this.skillID);
        }

        /// <summary>
        /// Consumes the layout that WriteToMsg produces. skillID comes only after both lists, so
        /// both count bytes must be read correctly for skillID to be taken from the right position.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.id);
            msg.Read(ref this.name);
            msg.Read(ref this.desc);
            msg.Read(ref this.powerID);
            msg.Read(ref this.effectType);

            // Both lists are cleared before refilling, so reading into a reused instance replaces
            // earlier values instead of appending to them.
            this.powers.Clear();
            byte lenPower1 = 0;
            msg.Read(ref lenPower1);
            for (int i = 0; i < lenPower1; ++i)
            {
                // A fresh WORD is created before each ref read, so successive entries start as
                // distinct objects.
                WORD temp = new WORD();
                msg.Read(ref temp);
                this.powers.Add(temp);
            }

            this.powersOverlap.Clear();
            byte lenPower2 = 0;
            msg.Read(ref lenPower2);
            for (int i = 0; i < lenPower2; ++i)
            {
                WORD temp = new WORD();
                msg.Read(ref temp);
                this.powersOverlap.Add(temp);
            }

            msg.Read(ref this.skillID);
            return true;
        }

        /// <summary>
        /// Copies the scalar fields, appends clones of each powers and powersOverlap element in
        /// order, then copies skillID. The new instance's lists start empty because they were just
        /// initialized.
        /// </summary>
        public AffixInfo DeepClone()
        {
            AffixInfo retItem = new AffixInfo();

            retItem.id = this.id.DeepClone();
            retItem.name = this.name.DeepClone();
            retItem.desc = this.desc.DeepClone();
            retItem.powerID = this.powerID.DeepClone();
            retItem.effectType = this.effectType.DeepClone();
            int num1 = this.powers.Count;
            retItem.powers.Clear();
            for (int i = 0; i < num1; ++i)
            {
                retItem.powers.Add(this.powers[i].DeepClone());
            }

            int num2 = this.powersOverlap.Count;
            retItem.powersOverlap.Clear();
            for (int i = 0; i < num2; ++i)
            {
                retItem.powersOverlap.Add(this.powersOverlap[i].DeepClone());
            }
            retItem.skillID = this.skillID.DeepClone();
            return retItem;
        }
    }
    /// <summary>
    /// 附魔数据。
    /// </summary>
    public class AffixData : ProtocolBase
    {
        /// <summary>
        /// 附魔ID
        /// </summary>
        public AffixID id = new AffixID();
        /// <summary>
        /// 等级
        /// </summary>
        public BYTE level = new BYTE();

        public AffixData()
        {
        }
        /// <summary>
        /// Writes id, then level. ReadFromMsg reads them in the same order.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.id);
            msg.Write(this.level);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.id);
            msg.Read(ref this.level);
            return true;
        }

        public AffixData DeepClone()
        {
            AffixData retItem = new AffixData();
            retItem.id = this.id.DeepClone();
            retItem.level = this.level.DeepClone();

            return retItem;
        }
    }


    /// <summary>
    /// 附魔数量信息。
    /// </summary>
    public class AffixCountInfo : ProtocolBase
    {
        /// <summary>
        /// 附魔数量
        /// </summary>
        public BYTE count = new BYTE();
        /// <summary>
        /// 对应权重
        /// </summary>
        public WORD weight = new WORD();

        public AffixCountInfo()
        {
        }
        /// <summary>
        /// count is a BYTE and weight a WORD. ReadFromMsg expects exactly this order.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.count);
            msg.Write(this.weight);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.count);
            msg.Read(ref this.weight);
            return true;
        }

        public AffixCountInfo DeepClone()
        {
            AffixCountInfo retItem = new AffixCountInfo();
            retItem.count = this.count.DeepClone();
            retItem.weight = this.weight.DeepClone();

            return retItem;
        }
    }


    /// <summary>
    /// 附魔等级和权重
    /// </summary>
    public class AffixWeightInfo : ProtocolBase
    {
        /// <summary>
        /// A level and weight pair, used as list entries of AffixRandItem.levelInfos.
        /// </summary>
        public BYTE level = new BYTE();
        public WORD weight = new WORD();
        public AffixWeightInfo()
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.level);
            msg.Write(this.weight);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.level);
            msg.Read(ref this.weight);
            return true;
        }

        public AffixWeightInfo DeepClone()
        {
            AffixWeightInfo retItem = new AffixWeightInfo();
            retItem.level = this.level.DeepClone();
            retItem.weight = this.weight.DeepClone();

            return retItem;
        }
    }


    /// <summary>
    /// 附魔随机子项。
    /// </summary>
    public class AffixRandItem : ProtocolBase
    {
        public AffixID id = new AffixID();
        public WORD weight = new WORD();
        /// <summary>
        /// Sent after id and weight, behind a one-byte count, so it must hold at most 255 entries.
        /// </summary>
        public List<AffixWeightInfo> levelInfos = new List<AffixWeightInfo>();

        public AffixRandItem()
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.id);
            msg.Write(this.weight);
            msg.Write((byte)this.levelInfos.Count);
            for (int i = 0; i < this.levelInfos.Count; ++i)
            {
                msg.Write(this.levelInfos[i]);
            }
        }

        /// <summary>
        /// Reads id and weight, clears levelInfos, then reads the count byte and that many
        /// AffixWeightInfo entries. A zero count leaves the list empty.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.id);
            msg.Read(ref this.weight);
            this.levelInfos.Clear();
            byte cnt1 = 0;
            msg.Read(ref cnt1);
            for (int i = 0; i < cnt1; ++i)
            {
                AffixWeightInfo temp = new AffixWeightInfo();
                msg.Read(ref temp);
                this.levelInfos.Add(temp);
            }

            return true;
        }

        public AffixRandItem DeepClone()
        {
            AffixRandItem retItem = new AffixRandItem();

            retItem.id = this.id.DeepClone();
            retItem.weight = this.weight.DeepClone();
            int num = this.levelInfos.Count;
            retItem.levelInfos.Clear();
            for (int i = 0; i < num; ++i)
            {
                retItem.levelInfos.Add(this.levelInfos[i].DeepClone());
            }

            return retItem;
        }
    }


    /// <summary>
    /// 附魔产出规则。
    /// </summary>
    public class AffixGenerateInfo : ProtocolBase
    {
        /// <summary>
        /// randAffixs and counts are two independent lists, each sent with its own count byte, with
        /// randAffixs first.
        /// </summary>
        public WORD id = new WORD();
        public List<AffixRandItem> randAffixs = new List<AffixRandItem>();
        public List<AffixCountInfo> counts = new List<AffixCountInfo>();

        public AffixGenerateInfo()
        {
        }
        /// <summary>
        /// An empty randAffixs still writes a zero count byte, which tells the reader where the
        /// counts list begins.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.id);

            msg.Write((byte)this.randAffixs.Count);
            for (int i = 0; i < this.randAffixs.Count; ++i)
            {
                msg.Write(this.randAffixs[i]);
            }

            msg.Write((byte)this.counts.Count);
            for (int i = 0; i < this.counts.Count; ++i)
            {
                msg.Write(this.counts[i]);
            }
        }

        /// <summary>
        /// Reads in the same sequence: id, randAffixs, counts. Each list is cleared first, and each
        /// element is a new instance filled by ref.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.id);
            this.randAffixs.Clear();
            byte cnt1 = 0;
            msg.Read(ref cnt1);
            for (int i = 0; i < cnt1; ++i)
            {
                AffixRandItem temp = new AffixRandItem();
                msg.Read(ref temp);
                this.randAffixs.Add(temp);
            }

            this.counts.Clear();
            byte cnt2 = 0;
            msg.Read(ref cnt2);
            for (int i = 0; i < cnt2; ++i)
            {
                AffixCountInfo temp = new AffixCountInfo();
                msg.Read(ref temp);
                this.counts.Add(temp);
            }

            return true;
        }

        /// <summary>
        /// The randAffixs entries come from AffixRandItem.DeepClone, which in turn clones every
        /// levelInfos entry, so the nested lists are copied at both levels.
        /// </summary>
        public AffixGenerateInfo DeepClone()
        {
            AffixGenerateInfo retItem = new AffixGenerateInfo();

            retItem.id = this.id.DeepClone();

            int num1 = this.randAffixs.Count;
            retItem.randAffixs.Clear();
            for (int i = 0; i < num1; ++i)
            {
                retItem.randAffixs.Add(this.randAffixs[i].DeepClone());
            }

            int num2 = this.counts.Count;
            retItem.counts.Clear();
            for (int i = 0; i < num2; ++i)
            {
                retItem.counts.Add(this.counts[i].DeepClone());
            }

            return retItem;
        }
    }

    /// <summary>
    /// 卷轴ID结构
    /// </summary>
    public class ScrollInfo : ProtocolBase
    {
        /// <summary>
        /// id is a DWORD while syntheID and splitID are WORDs. All four fields are written, read
        /// and cloned in declaration order.
        /// </summary>
        public DWORD id = new DWORD();
        public WORD syntheID = new WORD();
        public WORD splitID = new WORD();
        public BYTE outputType = new BYTE();

        public ScrollInfo()
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.id);
            msg.Write(this.syntheID);
            msg.Write(this.splitID);
            msg.Write(this.outputType);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.id);
            msg.Read(ref this.syntheID);
            msg.Read(ref this.splitID);
            msg.Read(ref this.outputType);
            return true;
        }

        public ScrollInfo DeepClone()
        {
            ScrollInfo retItem = new ScrollInfo();
            retItem.id = this.id.DeepClone();
            retItem.syntheID = this.syntheID.DeepClone();
            retItem.splitID = this.splitID.DeepClone();
            retItem.outputType = this.outputType.DeepClone();

            return retItem;
        }
    }

    /// <summary>
    /// 附魔产出规则ID
    /// </summary>
    public class AffixGenerate : ProtocolBase
    {
        /// <summary>
        /// 产出规则
        /// </summary>
        public WORD affixGenerateID = new WORD();

        public AffixGenerate()
        {
        }
        /// <summary>
        /// Wraps a single rule id, so EquipmentInfo sends a list of these objects rather than bare
        /// WORDs.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.affixGenerateID);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.affixGenerateID);
            return true;
        }

        public AffixGenerate DeepClone()
        {
            AffixGenerate retItem = new AffixGenerate();
            retItem.affixGenerateID = this.affixGenerateID.DeepClone();
            return retItem;
        }
    }


    /// <summary>
    /// 装备产出信息
    /// </summary>
    public class EquipmentInfo : ProtocolBase
    {
        /// <summary>
        /// 装备ID
        /// </summary>
        public EquipmentID id = new EquipmentID();

        /// <summary>
        /// 装备类型: 1为武器，2为防具，3为饰品
        /// </summary>
        public BYTE type = new BYTE();

        /// <summary>
        /// 装备品质
        /// </summary>
        public BYTE quality = new BYTE();

        /// <summary>
        /// 分解规则
        /// </summary>
        public DWORD splitRuleID = new DWORD();

        /// <summary>
        /// 附魔规则。
        /// </summary>
        public List<AffixGenerate> affixGenerateList = new List<AffixGenerate>();
        /// <summary>
        /// 转换经验
        /// </summary>
        public DWORD convertExp = new DWORD();

        /// <summary>
        /// 攻击力
        /// </summary>
        public DWORD attack = new DWORD();

        /// <summary>
        /// 防御力
        /// </summary>
        public DWORD defence = new DWORD();

        /// <summary>
        /// 魔攻
        /// </summary>
        public DWORD mAttack = new DWORD();

        /// <summary>
        /// 魔防
        /// </summary>
        public DWORD mDefence = new DWORD();

        /// <summary>
        /// 生命值
        /// </summary>
        public DWORD healthPint = new DWORD();
        /// <summary>
        /// 装备附加强化等级
        /// </summary>
        public BYTE exEquipEnhanceLv = new BYTE();

        public EquipmentInfo()
        {

        }
        /// <summary>
        /// The layout is id, type, quality and splitRuleID; then a count byte and the
        /// affixGenerateList entries; then convertExp, the five stat DWORDs and exEquipEnhanceLv.
        /// Because the list sits in the middle, every field after it depends on the count byte
        /// being read correctly. The casts name each field's own type, and the list must hold at
        /// most 255 entries.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((EquipmentID)this.id);
            msg.Write((BYTE)this.type);
            msg.Write((BYTE)this.quality);
            msg.Write((DWORD)this.splitRuleID);
            msg.Write((byte)this.affixGenerateList.Count);
            for (int i = 0; i < this.affixGenerateList.Count; ++i)
            {
                msg.Write(this.affixGenerateList[i]);
            }

            msg.Write((DWORD)this.convertExp);
            msg.Write((DWORD)this.attack);
            msg.Write((DWORD)this.defence);
            msg.Write((DWORD)this.mAttack);
            msg.Write((DWORD)this.mDefence);
            msg.Write((DWORD)this.healthPint);
            msg.Write((BYTE)this.exEquipEnhanceLv);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.id);
            msg.Read(ref this.type);
            msg.Read(ref this.quality);
            msg.Read(ref this.splitRuleID);
            // Cleared first, so a reused instance keeps only this message's rules.
            this.affixGenerateList.Clear();
            byte cnt = 0;
            msg.Read(ref cnt);
            for (int i = 0; i < cnt; ++i)
            {
                AffixGenerate temp = new AffixGenerate();
                msg.Read(ref temp);
                this.affixGenerateList.Add(temp);
            }


            // Resumes with the scalar fields that follow the list, in the order WriteToMsg sent
            // them.
            msg.Read(ref this.convertExp);
            msg.Read(ref this.attack);
            msg.Read(ref this.defence);
            msg.Read(ref this.mAttack);
            msg.Read(ref this.mDefence);
            msg.Read(ref this.healthPint);
            msg.Read(ref this.exEquipEnhanceLv);
            return true;
        }

        /// <summary>
        /// Copies the scalars around the list and clones each AffixGenerate, in order, into the
        /// fresh instance's empty list. A newly added field must also be copied here, or the clone
        /// keeps its initializer default.
        /// </summary>
        public EquipmentInfo DeepClone()
        {
            EquipmentInfo retItem = new EquipmentInfo();

            retItem.id = this.id.DeepClone();
            retItem.type = this.type.DeepClone();
            retItem.quality = this.quality.DeepClone();
            retItem.splitRuleID = this.splitRuleID.DeepClone();
            int num = this.affixGenerateList.Count;
            retItem.affixGenerateList.Clear();
            for (int i = 0; i < num; ++i)
            {
                retItem.affixGenerateList.Add(this.affixGenerateList[i].DeepClone());
            }

            retItem.convertExp = this.convertExp.DeepClone();
            retItem.attack = this.attack.DeepClone();
            retItem.defence = this.defence.DeepClone();
            retItem.mAttack = this.mAttack.DeepClone();
            retItem.mDefence = this.mDefence.DeepClone();
            retItem.healthPint = this.healthPint.DeepClone();
            retItem.exEquipEnhanceLv = this.exEquipEnhanceLv.DeepClone();

            return retItem;
        }
    }

    /// <summary>
    /// 附魔表，文本结构。
    /// </summary>
    public class AffixTextInfoDetail : ProtocolBase
    {
        public WORD id = new WORD();
        public DescID name = new DescID();
        public DescID desc = new DescID();

        public AffixTextInfoDetail()
        {
        }

        /// <summary>
        /// name and desc share the DescID type, so swapping their order in only one method would
        /// exchange them without error.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.id);
            msg.Write(this.name);
            msg.Write(this.desc);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.id);
            msg.Read(ref this.name);
            msg.Read(ref this.desc);

            return true;
        }

        public AffixTextInfoDetail DeepClone()
        {
            AffixTextInfoDetail retItem = new AffixTextInfoDetail();

            retItem.id = this.id.DeepClone();
            retItem.name = this.name.DeepClone();
            retItem.desc = this.desc.DeepClone();

            return retItem;
        }
    }
    #endregion 附魔结构体
}
#endregion 读取策划导出的ExcelData结构（策划导出的数据结构对应）
