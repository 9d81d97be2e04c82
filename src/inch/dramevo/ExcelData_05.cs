/*
 * Serializes a per-id list of skill entries. Each UnitPassiveSkillEleS holds an id, a skill id and
 * a level. UnitPassiveSkillInfoS writes its id, a one-byte count and the entries in order, reads
 * them back the same way after clearing its list, and deep-clones the list entry by entry.
 */
#pragma warning disable 1591
using System.Collections.Generic;

namespace inch.dramevo
{
    #region 美术--07表--英雄被动技能表结构
    /// <summary>
    /// 读取英雄被动技能表
    /// </summary>
    public class UnitPassiveSkillEleS : ProtocolBase
    {
        public WORD id = new WORD(); //英雄ID
        public WORD SkillID = new WORD(); //技能ID
        public BYTE SkillLv = new BYTE(); //技能等级

        public UnitPassiveSkillEleS()
        {
        }
        /// <summary>
        /// id and SkillID are both WORDs, so only identical order in WriteToMsg and ReadFromMsg
        /// keeps them from trading values.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((WORD)this.id);
            msg.Write((WORD)this.SkillID);
            msg.Write((BYTE)this.SkillLv);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.id);
            msg.Read(ref this.SkillID);
            msg.Read(ref this.SkillLv);

            return true;
        }

        public UnitPassiveSkillEleS DeepClone()
        {
            UnitPassiveSkillEleS retItem = new UnitPassiveSkillEleS();

            retItem.id = this.id.DeepClone();
            retItem.SkillID = this.SkillID.DeepClone();
            retItem.SkillLv = this.SkillLv.DeepClone();


            return retItem;
        }
    }

    public class UnitPassiveSkillInfoS : ProtocolBase
    {
        public WORD id = new WORD(); //英雄ID

        public List<UnitPassiveSkillEleS> SkillList = new List<UnitPassiveSkillEleS>();

        public UnitPassiveSkillInfoS()
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((WORD)this.id);
            // The count is sent as one byte, so SkillList must hold at most 255 entries for the
            // count to match it.
            msg.Write((byte)this.SkillList.Count);
            for (int i = 0; i < this.SkillList.Count; ++i)
            {
                msg.Write(this.SkillList[i]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.id);
            // Clearing first keeps a reused instance from appending to entries read earlier.
            this.SkillList.Clear();
            byte cnt = 0;
            msg.Read(ref cnt);
            for (int i = 0; i < cnt; ++i)
            {
                UnitPassiveSkillEleS temp = new UnitPassiveSkillEleS();
                msg.Read(ref temp);
                this.SkillList.Add(temp);
            }

            return true;
        }

        public UnitPassiveSkillInfoS DeepClone()
        {
            UnitPassiveSkillInfoS retItem = new UnitPassiveSkillInfoS();
            retItem.id = this.id.DeepClone();
            int numInfo = this.SkillList.Count;
            retItem.SkillList.Clear();
            for (int i = 0; i < numInfo; ++i)
            {
                retItem.SkillList.Add(this.SkillList[i].DeepClone());
            }

            return retItem;
        }
    }
    #endregion
}
