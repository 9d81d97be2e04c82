using System;
using System.Collections.Generic;

namespace inch.dramevo
{
    /// <summary>
    /// One entry of a defence layout: the unit's type, its unit index (a hero's instance id for
    /// heroes), and every position where a unit of that index stands, in thousandths of a world
    /// unit. ReplayUnitDefendInfo is the same entry with skill and attribute fields between; its
    /// fields in common are written in the same order.
    /// </summary>
    public class UnitDefendInfo : ProtocolBase
    {
        public BYTE unitType = new BYTE();

        public DWORD unitIndex = new DWORD();

        public List<Position> vecPos = new List<Position>();

        public UnitDefendInfo()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(unitType);
            msg.Write(unitIndex);
            msg.Write((short)vecPos.Count);
            for (var i = 0; i < vecPos.Count; ++i)
            {
                msg.Write(vecPos[i]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref unitType);
            msg.Read(ref unitIndex);
            vecPos.Clear();
            short vecPos_size = 0;
            msg.Read(ref vecPos_size);
            for (var i = 0; i < vecPos_size; i++)
            {
                Position v = new Position();
                msg.Read(ref v);
                vecPos.Add(v);
            }
            return true;
        }

        public UnitDefendInfo DeepClone()
        {
            UnitDefendInfo v = new UnitDefendInfo();
            v.unitType = unitType.DeepClone();
            v.unitIndex = unitIndex.DeepClone();
            for (int i = 0; i < vecPos.Count; i++)
            {
                v.vecPos.Add(vecPos[i].DeepClone());
            }
            return v;
        }
    };
}
