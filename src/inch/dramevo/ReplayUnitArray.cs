/*
 * Wraps a list of ReplayUnitDefendInfo entries. The list is written as a short count followed by
 * each entry and read back the same way, and DeepClone clones each entry into the new object's
 * list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace inch.dramevo
{
    public class ReplayUnitArray : ProtocolBase
    {

        public List<ReplayUnitDefendInfo> units = new List<ReplayUnitDefendInfo>();

        public ReplayUnitArray()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((short)units.Count);
            for (var i = 0; i < units.Count; ++i)
            {
                msg.Write(units[i]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            // Cleared before reading so that a reused instance holds only the units from this
            // message; a count of zero or less leaves it empty.
            units.Clear();
            short units_size = 0;
            msg.Read(ref units_size);
            for (var i = 0; i < units_size; i++)
            {
                ReplayUnitDefendInfo v = new ReplayUnitDefendInfo();
                msg.Read(ref v);
                units.Add(v);
            }
            return true;
        }

        public ReplayUnitArray DeepClone()
        {
            ReplayUnitArray v = new ReplayUnitArray();
            int units_num = units.Count;
            v.units.Clear();
            for (int i = 0; i < units_num; i++)
            {
                v.units.Add(units[i].DeepClone());
            }
            return v;
        }
    };
}
