/*
 * Serializes one unit's defend data: unitType, unitIndex, unitSkillID, unitSkillLevel, a
 * BattleAttribute block, then a list of Position values. The list is written as a short count
 * followed by each Position, and ReadFromMsg reads the same layout back. DeepClone copies each
 * scalar and clones every Position into the new object's list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace inch.dramevo
{
    public class ReplayUnitDefendInfo : ProtocolBase
    {

        public BYTE unitType = new BYTE();

        public DWORD unitIndex = new DWORD();

        public DWORD unitSkillID = new DWORD();

        public WORD unitSkillLevel = new WORD();

        public BattleAttribute unitAttribute = new BattleAttribute();

        /// <summary>
        /// Last in the layout, so its length prefix comes after unitAttribute.
        /// </summary>
        public List<Position> vecPos = new List<Position>();

        public ReplayUnitDefendInfo()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(unitType);
            msg.Write(unitIndex);
            msg.Write(unitSkillID);
            msg.Write(unitSkillLevel);
            msg.Write(unitAttribute);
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
            msg.Read(ref unitSkillID);
            msg.Read(ref unitSkillLevel);
            msg.Read(ref unitAttribute);
            // Clearing first keeps positions from an earlier read out of the result. With a count
            // of 2, exactly two Position objects are created and appended.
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

        public ReplayUnitDefendInfo DeepClone()
        {
            ReplayUnitDefendInfo v = new ReplayUnitDefendInfo();
            v.unitType = unitType.DeepClone();
            v.unitIndex = unitIndex.DeepClone();
            v.unitSkillID = unitSkillID.DeepClone();
            v.unitSkillLevel = unitSkillLevel.DeepClone();
            v.unitAttribute = unitAttribute.DeepClone();
            // The loop bound is fixed from the source count, and positions are copied in order.
            int vecPos_num = vecPos.Count;
            v.vecPos.Clear();
            for (int i = 0; i < vecPos_num; i++)
            {
                v.vecPos.Add(vecPos[i].DeepClone());
            }
            return v;
        }
    };
}
