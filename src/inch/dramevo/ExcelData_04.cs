/*
 * Defines four message-serializable records: a two-value parameter pair, a three-WORD experience
 * row, a consume entry, and a per-id container that holds a list of consume entries. Each record
 * writes and reads its fields in one shared fixed order and builds deep copies from per-field
 * DeepClone calls. UnitConsumeInfoS sends its entries after a one-byte count, clears the list
 * before reading, and clones each entry in order.
 */
#pragma warning disable 1591
using System.Collections.Generic;

#region 英雄构造参数与升级消耗结构体

namespace inch.dramevo
{
    /// <summary>
    /// Carries only unitType and unitLevel, which are written, read and cloned in that order.
    /// </summary>
    public class UnitConstrutParam : ProtocolBase
    {
        public UnitType unitType = new UnitType();
        public UnitLevel unitLevel = new UnitLevel();

        public UnitConstrutParam()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.unitType);
            msg.Write(this.unitLevel);
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.unitType);
            msg.Read(ref this.unitLevel);

            return true;
        }
        public UnitConstrutParam DeepClone()
        {
            UnitConstrutParam retItem = new UnitConstrutParam();

            retItem.unitType = this.unitType.DeepClone();
            retItem.unitLevel = this.unitLevel.DeepClone();

            return retItem;
        }
    }
    public class ExpInfo : ProtocolBase
    {
        public WORD id = new WORD();
        public WORD NeedExp = new WORD();
        public WORD RecoverNum = new WORD();

        public ExpInfo()
        {
        }

        /// <summary>
        /// id, NeedExp and RecoverNum are all WORDs, so if the order differed between writing and
        /// reading, the values would trade places without any error.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.id);
            msg.Write(this.NeedExp);
            msg.Write(this.RecoverNum);
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.id);
            msg.Read(ref this.NeedExp);
            msg.Read(ref this.RecoverNum);

            return true;
        }
        public ExpInfo DeepClone()
        {
            ExpInfo retItem = new ExpInfo();

            retItem.id = this.id.DeepClone();
            retItem.NeedExp = this.NeedExp.DeepClone();
            retItem.RecoverNum = this.RecoverNum.DeepClone();

            return retItem;
        }
    }

    /// <summary>
    /// 英雄升级消耗信息单元结构
    /// </summary>
    public class UnitConsumeLvInfoS : ProtocolBase
    {
        public BYTE id = new BYTE(); //等级编号（需要达到的目标等级）
        public BYTE resourceType = new BYTE(); //材料类型
        public DWORD resourceID = new DWORD(); //材料ID
        public DWORD resourceNum = new DWORD(); //所需材料数量
        public DWORD costTime = new DWORD(); //加速时间 
        public WORD timeEveryDiamand = new WORD(); //每多少秒消耗一颗钻石

        public UnitConsumeLvInfoS()
        {
        }
        /// <summary>
        /// Writes the six fields in declaration order: two BYTEs, three DWORDs, then a WORD.
        /// ReadFromMsg must take the same types in the same sequence.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.id);
            msg.Write(this.resourceType);
            msg.Write(this.resourceID);
            msg.Write(this.resourceNum);
            msg.Write(this.costTime);
            msg.Write(this.timeEveryDiamand);
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.id);
            msg.Read(ref this.resourceType);
            msg.Read(ref this.resourceID);
            msg.Read(ref this.resourceNum);
            msg.Read(ref this.costTime);
            msg.Read(ref this.timeEveryDiamand);

            return true;
        }
        public UnitConsumeLvInfoS DeepClone()
        {
            UnitConsumeLvInfoS retItem = new UnitConsumeLvInfoS();

            retItem.id = this.id.DeepClone();
            retItem.resourceType = this.resourceType.DeepClone();
            retItem.resourceID = this.resourceID.DeepClone();
            retItem.resourceNum = this.resourceNum.DeepClone();
            retItem.costTime = this.costTime.DeepClone();
            retItem.timeEveryDiamand = this.timeEveryDiamand.DeepClone();


            return retItem;
        }
    }

    /// <summary>
    /// Groups the consume entries for one id. The list is sent with a one-byte count, so it must
    /// hold at most 255 entries for the count to match.
    /// </summary>
    public class UnitConsumeInfoS : ProtocolBase
    {
        public WORD id = new WORD();//英雄ID

        public List<UnitConsumeLvInfoS> unitConsumeLvInfo = new List<UnitConsumeLvInfoS>();

        public UnitConsumeInfoS()
        {
        }
        /// <summary>
        /// Writes id, then the count byte, then each entry in list order. An empty list produces
        /// only the id and a zero byte.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.id);
            msg.Write((byte)this.unitConsumeLvInfo.Count);
            for (int i = 0; i < this.unitConsumeLvInfo.Count; ++i)
            {
                msg.Write(this.unitConsumeLvInfo[i]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.id);
            // Cleared before reading so that a reused object holds only the entries from this
            // message.
            this.unitConsumeLvInfo.Clear();
            byte cnt = 0;
            msg.Read(ref cnt);
            for (int i = 0; i < cnt; ++i)
            {
                UnitConsumeLvInfoS tempConsumeItem = new UnitConsumeLvInfoS();
                // Passed by ref, so the stored object is whatever tempConsumeItem refers to after
                // Read returns.
                msg.Read(ref tempConsumeItem);
                this.unitConsumeLvInfo.Add(tempConsumeItem);
            }

            return true;
        }

        /// <summary>
        /// Copies id, then appends a DeepClone of every entry, in original order, to the new
        /// object's list, which starts empty.
        /// </summary>
        public UnitConsumeInfoS DeepClone()
        {
            UnitConsumeInfoS retItem = new UnitConsumeInfoS();

            retItem.id = this.id.DeepClone();
            int numConsumeInfo = this.unitConsumeLvInfo.Count;
            retItem.unitConsumeLvInfo.Clear();
            for (int i = 0; i < numConsumeInfo; ++i)
            {
                retItem.unitConsumeLvInfo.Add(this.unitConsumeLvInfo[i].DeepClone());
            }

            return retItem;
        }
    }

}

#endregion
