/*
 * Serializes a list of hero entries as a count byte followed by each entry, and ReadFromMsg reads
 * them back in that same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace inch.dramevo
{
        public class DefendeHeroData : ProtocolBase
        {
            public List<HeroAndItemInfo> vecDefenderHeroInfo = new List<HeroAndItemInfo>();

            public override void WriteToMsg(NetMsg msg)
            {
                // The count is cast to a byte, so a list with 300 entries writes a count of 44 but
                // still writes all 300 entries.
                msg.Write((byte)this.vecDefenderHeroInfo.Count);
                for (int i = 0; i < this.vecDefenderHeroInfo.Count; i++)
                {
                    msg.Write<HeroAndItemInfo>(this.vecDefenderHeroInfo[i]);
                }
            }

            public override bool ReadFromMsg(NetMsg msg)
            {
                // The list is cleared first, so reading into a reused object replaces its entries
                // instead of appending to them.
                this.vecDefenderHeroInfo.Clear();
                byte vecDefenderHeroInfoCount = 0;
                msg.Read(ref vecDefenderHeroInfoCount);
                for (int i = 0; i < vecDefenderHeroInfoCount; i++)
                {
                    HeroAndItemInfo data = new HeroAndItemInfo();
                    msg.Read<HeroAndItemInfo>(ref data);
                    this.vecDefenderHeroInfo.Add(data);
                }
                return true;
            }

            public DefendeHeroData DeepClone()
            {
                // Each entry is copied through its own DeepClone, so the clone shares no list and
                // no elements with the original.
                DefendeHeroData _cloneClass = new DefendeHeroData();
                int vecDefenderHeroInfoCount = this.vecDefenderHeroInfo.Count;
                _cloneClass.vecDefenderHeroInfo.Clear();
                for (int i = 0; i < vecDefenderHeroInfoCount; i++)
                {
                    _cloneClass.vecDefenderHeroInfo.Add(this.vecDefenderHeroInfo[i].DeepClone());
                }
                return _cloneClass;
            }
        }
}
