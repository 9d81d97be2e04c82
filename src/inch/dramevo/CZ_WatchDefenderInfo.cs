/*
 * Defines a message carrying one defenderID DWORD and a reply made of a TechnologyInfo list
 * followed by a DefenderDefendInfo and a DefenderHeroInfo. Both read their body only after the
 * base read succeeds, then hand themselves to the CommandFactory singleton via UpdateProcessCmd.
 * The reply's list is prefixed by a one-byte count and the two fixed structures follow it, so
 * writing and reading must agree on that order.
 */
namespace inch.dramevo
{
    using System;
    using System.Collections.Generic;

    public class P_CZ_WatchDefenderInfo_Req : ProtocolBase
    {
        public P_CZ_WatchDefenderInfo_Req() : base(0x220, false)
        {
            this.defenderID = new DWORD();
        }

        public P_CZ_WatchDefenderInfo_Req DeepClone()
        {
            return new P_CZ_WatchDefenderInfo_Req { 
                defenderID = this.defenderID.DeepClone()
            };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<DWORD>(ref this.defenderID);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(this.defenderID);
        }

        public DWORD defenderID;

        public const ushort PROTO_ID = 0x220;
    }

    public class P_ZC_WatchDefenderInfo_Ack : ProtocolBase
    {
        public P_ZC_WatchDefenderInfo_Ack() : base(0x21d, false)
        {
            this.technologyInfo = new List<TechnologyInfo>();
            this.defenderDefendInfo = new DefenderDefendInfo();
            this.defenderHeroInfo = new DefenderHeroInfo();
        }

        public P_ZC_WatchDefenderInfo_Ack DeepClone()
        {
            // The clone's list starts empty from the constructor and receives a DeepClone of every
            // TechnologyInfo, in order.
            P_ZC_WatchDefenderInfo_Ack _ack = new P_ZC_WatchDefenderInfo_Ack();
            int count = this.technologyInfo.Count;
            _ack.technologyInfo.Clear();
            for (int i = 0; i < count; i++)
            {
                _ack.technologyInfo.Add(this.technologyInfo[i].DeepClone());
            }
            _ack.defenderDefendInfo = this.defenderDefendInfo.DeepClone();
            _ack.defenderHeroInfo = this.defenderHeroInfo.DeepClone();
            return _ack;
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Clearing the list first means a reused instance holds only this message's entries.
            this.technologyInfo.Clear();
            byte b = 0;
            // The single-byte count limits the list to 0 to 255 entries; with a count of 2, two
            // TechnologyInfo items are read before the defend info.
            msg.Read(ref b);
            for (int i = 0; i < b; i++)
            {
                TechnologyInfo item = new TechnologyInfo();
                msg.Read<TechnologyInfo>(ref item);
                this.technologyInfo.Add(item);
            }
            msg.Read<DefenderDefendInfo>(ref this.defenderDefendInfo);
            msg.Read<DefenderHeroInfo>(ref this.defenderHeroInfo);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            // The byte cast mirrors the one-byte count that ReadFromMsg reads.
            msg.Write((byte) this.technologyInfo.Count);
            for (int i = 0; i < this.technologyInfo.Count; i++)
            {
                msg.Write<TechnologyInfo>(this.technologyInfo[i]);
            }
            // The two fixed structures follow the list in the same order ReadFromMsg reads them.
            msg.Write<DefenderDefendInfo>(this.defenderDefendInfo);
            msg.Write<DefenderHeroInfo>(this.defenderHeroInfo);
        }

        public List<TechnologyInfo> technologyInfo;

        public DefenderDefendInfo defenderDefendInfo;

        public DefenderHeroInfo defenderHeroInfo;

        public const ushort PROTO_ID = 0x21d;
    }
}
