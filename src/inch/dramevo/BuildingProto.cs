/*
 * Defines message types that move through NetMsg. Each class writes its fields in WriteToMsg in
 * declaration order and reads them back in ReadFromMsg in the same order, so a message decodes
 * correctly only when sender and receiver agree on field order and field types. A list goes on the
 * wire as a count followed by each element. The count is a byte in the top-level classes and a
 * short inside BuildingData.PARAM. DeepClone builds a new object from each field's own DeepClone
 * and rebuilds lists one element at a time. BuildingData sends only its type, while the classes
 * nested in PARAM are separate payloads whose reads first chain to ProtocolBase.ReadFromMsg.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace inch.dramevo
{
    /// <summary>
    /// Wire layout is id then synthesizationID, both DWORD; a peer that swaps or widens either
    /// field reads the next field from the wrong position.
    /// </summary>
    public class CommodityInfo : ProtocolBase
    {
        /// <summary>
        /// Fields start as fresh instances, so a newly built object can be written or cloned before
        /// any read without dereferencing null.
        /// </summary>
        public DWORD id = new DWORD();
        public DWORD synthesizationID = new DWORD();

        // msg serialization and deserialization
        override public void WriteToMsg(NetMsg msg)
        {
            // This order is the wire format; ReadFromMsg below must read the same fields in the
            // same order.
            msg.Write(id);
            msg.Write(synthesizationID);
        }

        override public bool ReadFromMsg(NetMsg msg)
        {
            // Values are read into the existing field objects by ref, in the order WriteToMsg
            // used.
            msg.Read(ref id);
            msg.Read(ref synthesizationID);
            // Returns true whatever the reads did, so a caller gets no failure signal from this
            // method.
            return true;
        }

        /// <summary>
        /// Calls DeepClone on each field, so changing the copy's id or synthesizationID leaves this
        /// object untouched.
        /// </summary>
        public CommodityInfo DeepClone()
        {
            CommodityInfo _proto_obj_ = new CommodityInfo();
            _proto_obj_.id = this.id.DeepClone();
            _proto_obj_.synthesizationID = this.synthesizationID.DeepClone();
            return _proto_obj_;
        }
    }
    /// <summary>
    /// Five fixed-width fields in the order days, sinType, sinAmount, sinId, commodityId; also the
    /// element type of CommodityInfoC.infos.
    /// </summary>
    public class CharBuffInfo : ProtocolBase
    {
        public BYTE days = new BYTE();
        public BYTE sinType = new BYTE();
        public WORD sinAmount = new WORD();
        public DWORD sinId = new DWORD();
        public DWORD commodityId = new DWORD();
        // msg serialization and deserialization
        override public void WriteToMsg(NetMsg msg)
        {
            // The two BYTE fields come first, then the WORD, then the two DWORDs; ReadFromMsg
            // mirrors this exactly.
            msg.Write(days);
            msg.Write(sinType);
            msg.Write(sinAmount);
            msg.Write(sinId);
            msg.Write(commodityId);
        }

        override public bool ReadFromMsg(NetMsg msg)
        {
            // Mirrors WriteToMsg field for field; inserting a field here without doing the same
            // there shifts every later value.
            msg.Read(ref days);
            msg.Read(ref sinType);
            msg.Read(ref sinAmount);
            msg.Read(ref sinId);
            msg.Read(ref commodityId);
            return true;
        }

        /// <summary>
        /// Builds a new instance and copies each of the five fields through its own DeepClone.
        /// </summary>
        public CharBuffInfo DeepClone()
        {
            CharBuffInfo _proto_obj_ = new CharBuffInfo();
            _proto_obj_.days = this.days.DeepClone();
            _proto_obj_.sinType = this.sinType.DeepClone();
            _proto_obj_.sinAmount = this.sinAmount.DeepClone();
            _proto_obj_.sinId = this.sinId.DeepClone();
            _proto_obj_.commodityId = this.commodityId.DeepClone();
            return _proto_obj_;
        }
    }
    /// <summary>
    /// Holds six fixed fields followed by a counted list of CharBuffInfo entries, which always come
    /// last on the wire.
    /// </summary>
    public class CommodityInfoC : ProtocolBase
    {
        public BYTE id = new BYTE();
        public BYTE orderKey = new BYTE();
        public WORD workerIconId = new WORD();
        public WORD workerNameId = new WORD();
        public WORD workerDescId = new WORD();
        public DWORD value = new DWORD();
        /// <summary>
        /// Sent as a one-byte count plus the entries, so this list must hold at most 255 entries
        /// for the count to match what follows.
        /// </summary>
        public List<CharBuffInfo> infos = new List<CharBuffInfo>();
        // msg serialization and deserialization
        override public void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(orderKey);
            msg.Write(workerIconId);
            msg.Write(workerNameId);
            msg.Write(workerDescId);
            msg.Write(value);
            {
                // The count is cast to byte before the entries. For example, three entries write a
                // count of 3 followed by three CharBuffInfo records. With 256 entries the cast
                // yields 0, yet the loop would still write all 256 records.
                msg.Write((byte)infos.Count);
                for (int i = 0; i < infos.Count; ++i)
                {
                    // Entries are written back to back with no separators, so the reader finds the
                    // end of the list only from the count.
                    msg.Write(infos[i]);
                }
            }
        }

        override public bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref orderKey);
            msg.Read(ref workerIconId);
            msg.Read(ref workerNameId);
            msg.Read(ref workerDescId);
            msg.Read(ref value);
            {
                // Clearing first means reading into a reused object replaces the old entries
                // instead of appending to them.
                infos.Clear();
                byte len = 0;
                // The byte count limits the loop to 0..255 iterations; a count of 0 leaves infos
                // empty.
                msg.Read(ref len);
                for (int i = 0; i < len; ++i)
                {
                    // A fresh CharBuffInfo per entry keeps every list element a distinct object
                    // that is filled by its own ReadFromMsg.
                    CharBuffInfo var = new CharBuffInfo();
                    msg.Read(ref var);
                    infos.Add(var);
                }
            }
            return true;
        }

        public CommodityInfoC DeepClone()
        {
            CommodityInfoC _proto_obj_ = new CommodityInfoC();
            _proto_obj_.id = this.id.DeepClone();
            _proto_obj_.orderKey = this.orderKey.DeepClone();
            _proto_obj_.workerIconId = this.workerIconId.DeepClone();
            _proto_obj_.workerNameId = this.workerNameId.DeepClone();
            _proto_obj_.workerDescId = this.workerDescId.DeepClone();
            _proto_obj_.value = this.value.DeepClone();
            // The count is taken once from the source; each entry is cloned, so the two lists
            // share no CharBuffInfo.
            int infos_count = this.infos.Count;
            _proto_obj_.infos.Clear();
            for (int i = 0; i < infos_count; ++i)
            {
                _proto_obj_.infos.Add(this.infos[i].DeepClone());
            }
            return _proto_obj_;
        }
    }
    /// <summary>
    /// Wire layout is a DWORD id followed by two TIME_SEC values, the start time before the end
    /// time.
    /// </summary>
    public class BuildingUpgradeInfo : ProtocolBase
    {
        public DWORD id = new DWORD();
        public TIME_SEC upgradeStartTime = new TIME_SEC();
        public TIME_SEC upgradeEndTime = new TIME_SEC();
        // msg serialization and deserialization
        override public void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            // The start time is written before the end time, and ReadFromMsg depends on that order
            // to put each value in the right field.
            msg.Write(upgradeStartTime);
            msg.Write(upgradeEndTime);
        }

        override public bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref upgradeStartTime);
            msg.Read(ref upgradeEndTime);
            return true;
        }

        /// <summary>
        /// Each TIME_SEC is cloned through its own DeepClone, so changing the copy's times does not
        /// affect this object.
        /// </summary>
        public BuildingUpgradeInfo DeepClone()
        {
            BuildingUpgradeInfo _proto_obj_ = new BuildingUpgradeInfo();
            _proto_obj_.id = this.id.DeepClone();
            _proto_obj_.upgradeStartTime = this.upgradeStartTime.DeepClone();
            _proto_obj_.upgradeEndTime = this.upgradeEndTime.DeepClone();
            return _proto_obj_;
        }
    }
    /// <summary>
    /// Two DWORDs, buildingType then buildingNum, in that wire order.
    /// </summary>
    public class BuildingMaxBuildInfo : ProtocolBase
    {
        public DWORD buildingType = new DWORD();
        public DWORD buildingNum = new DWORD();
        // msg serialization and deserialization
        override public void WriteToMsg(NetMsg msg)
        {
            msg.Write(buildingType);
            msg.Write(buildingNum);
        }

        override public bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref buildingType);
            msg.Read(ref buildingNum);
            return true;
        }

        /// <summary>
        /// Copies both DWORDs into a new instance through their own DeepClone.
        /// </summary>
        public BuildingMaxBuildInfo DeepClone()
        {
            BuildingMaxBuildInfo _proto_obj_ = new BuildingMaxBuildInfo();
            _proto_obj_.buildingType = this.buildingType.DeepClone();
            _proto_obj_.buildingNum = this.buildingNum.DeepClone();
            return _proto_obj_;
        }
    }
    /// <summary>
    /// A BYTE id followed by two DWORDs; the widths differ, so the field order is part of the
    /// contract.
    /// </summary>
    public class SmithyDescInfo : ProtocolBase
    {
        public BYTE id = new BYTE();
        public DWORD normalDesc = new DWORD();
        public DWORD exclusiveDesc = new DWORD();
        // msg serialization and deserialization
        override public void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(normalDesc);
            msg.Write(exclusiveDesc);
        }

        override public bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref normalDesc);
            msg.Read(ref exclusiveDesc);
            return true;
        }

        /// <summary>
        /// Copies all three fields into a fresh SmithyDescInfo.
        /// </summary>
        public SmithyDescInfo DeepClone()
        {
            SmithyDescInfo _proto_obj_ = new SmithyDescInfo();
            _proto_obj_.id = this.id.DeepClone();
            _proto_obj_.normalDesc = this.normalDesc.DeepClone();
            _proto_obj_.exclusiveDesc = this.exclusiveDesc.DeepClone();
            return _proto_obj_;
        }
    }
    /// <summary>
    /// A WORD id followed by a BYTE requiredLv; reading them as the same width would misplace
    /// requiredLv.
    /// </summary>
    public class SmithyBuildingInfo : ProtocolBase
    {
        public WORD id = new WORD();
        public BYTE requiredLv = new BYTE();
        // msg serialization and deserialization
        override public void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(requiredLv);
        }

        override public bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref requiredLv);
            return true;
        }

        public SmithyBuildingInfo DeepClone()
        {
            SmithyBuildingInfo _proto_obj_ = new SmithyBuildingInfo();
            _proto_obj_.id = this.id.DeepClone();
            _proto_obj_.requiredLv = this.requiredLv.DeepClone();
            return _proto_obj_;
        }
    }
    /// <summary>
    /// Seven fields, with the ProtoTinyBinary data_bin between action_type and lastActionTime on
    /// the wire.
    /// </summary>
    public class BuildingInfo : ProtocolBase
    {
        public DWORD id = new DWORD();
        public WORD type = new WORD();
        public BYTE level = new BYTE();
        public WORD slotIndex = new WORD();
        public WORD action_type = new WORD();
        public ProtoTinyBinary data_bin = new ProtoTinyBinary();
        public TIME_SEC lastActionTime = new TIME_SEC();
        // msg serialization and deserialization
        override public void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(type);
            msg.Write(level);
            msg.Write(slotIndex);
            // action_type is written as a WORD, just ahead of the binary blob.
            msg.Write(action_type);
            // The blob is written in the middle of the record, so lastActionTime can only be read
            // after data_bin has taken its part of the stream.
            msg.Write(data_bin);
            msg.Write(lastActionTime);
        }

        override public bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref type);
            msg.Read(ref level);
            msg.Read(ref slotIndex);
            msg.Read(ref action_type);
            // The read order must match the write order exactly; lastActionTime comes after the
            // blob here too.
            msg.Read(ref data_bin);
            msg.Read(ref lastActionTime);
            return true;
        }

        public BuildingInfo DeepClone()
        {
            BuildingInfo _proto_obj_ = new BuildingInfo();
            _proto_obj_.id = this.id.DeepClone();
            _proto_obj_.type = this.type.DeepClone();
            _proto_obj_.level = this.level.DeepClone();
            _proto_obj_.slotIndex = this.slotIndex.DeepClone();
            _proto_obj_.action_type = this.action_type.DeepClone();
            // data_bin is copied through its own DeepClone like every other field.
            _proto_obj_.data_bin = this.data_bin.DeepClone();
            _proto_obj_.lastActionTime = this.lastActionTime.DeepClone();
            return _proto_obj_;
        }
    }
    /// <summary>
    /// Seven fields: instID, WORD type, BYTE level, BYTE landID, then three DWORD counts.
    /// </summary>
    public class DepotInfo : ProtocolBase
    {
        public DWORD instID = new DWORD();
        public WORD type = new WORD();
        public BYTE level = new BYTE();
        public BYTE landID = new BYTE();
        public DWORD resNum = new DWORD();
        public DWORD idleNum = new DWORD();
        public DWORD snatchResNum = new DWORD();
        // msg serialization and deserialization
        override public void WriteToMsg(NetMsg msg)
        {
            // The order instID, type, level, landID, resNum, idleNum, snatchResNum is the wire
            // layout and is mirrored in ReadFromMsg.
            msg.Write(instID);
            msg.Write(type);
            msg.Write(level);
            msg.Write(landID);
            msg.Write(resNum);
            msg.Write(idleNum);
            msg.Write(snatchResNum);
        }

        override public bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref instID);
            msg.Read(ref type);
            msg.Read(ref level);
            msg.Read(ref landID);
            msg.Read(ref resNum);
            msg.Read(ref idleNum);
            msg.Read(ref snatchResNum);
            return true;
        }

        /// <summary>
        /// Each of the seven fields is cloned into a new DepotInfo.
        /// </summary>
        public DepotInfo DeepClone()
        {
            DepotInfo _proto_obj_ = new DepotInfo();
            _proto_obj_.instID = this.instID.DeepClone();
            _proto_obj_.type = this.type.DeepClone();
            _proto_obj_.level = this.level.DeepClone();
            _proto_obj_.landID = this.landID.DeepClone();
            _proto_obj_.resNum = this.resNum.DeepClone();
            _proto_obj_.idleNum = this.idleNum.DeepClone();
            _proto_obj_.snatchResNum = this.snatchResNum.DeepClone();
            return _proto_obj_;
        }
    }
    /// <summary>
    /// Uses the same field names, types and wire order as DepotInfo, so both encode a record as the
    /// same sequence of values.
    /// </summary>
    public class MineInfo : ProtocolBase
    {
        public DWORD instID = new DWORD();
        public WORD type = new WORD();
        public BYTE level = new BYTE();
        public BYTE landID = new BYTE();
        public DWORD resNum = new DWORD();
        public DWORD idleNum = new DWORD();
        public DWORD snatchResNum = new DWORD();
        // msg serialization and deserialization
        override public void WriteToMsg(NetMsg msg)
        {
            // Write order matches DepotInfo.WriteToMsg field for field.
            msg.Write(instID);
            msg.Write(type);
            msg.Write(level);
            msg.Write(landID);
            msg.Write(resNum);
            msg.Write(idleNum);
            msg.Write(snatchResNum);
        }

        override public bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref instID);
            msg.Read(ref type);
            msg.Read(ref level);
            msg.Read(ref landID);
            msg.Read(ref resNum);
            msg.Read(ref idleNum);
            msg.Read(ref snatchResNum);
            return true;
        }

        /// <summary>
        /// Copies all seven fields through their own DeepClone.
        /// </summary>
        public MineInfo DeepClone()
        {
            MineInfo _proto_obj_ = new MineInfo();
            _proto_obj_.instID = this.instID.DeepClone();
            _proto_obj_.type = this.type.DeepClone();
            _proto_obj_.level = this.level.DeepClone();
            _proto_obj_.landID = this.landID.DeepClone();
            _proto_obj_.resNum = this.resNum.DeepClone();
            _proto_obj_.idleNum = this.idleNum.DeepClone();
            _proto_obj_.snatchResNum = this.snatchResNum.DeepClone();
            return _proto_obj_;
        }
    }
    /// <summary>
    /// A BYTE landID followed by three DWORD counts, always in order 1, 2, 3.
    /// </summary>
    public class LandSnatchResInfo : ProtocolBase
    {
        public BYTE landID = new BYTE();
        public DWORD snatchRes1Num = new DWORD();
        public DWORD snatchRes2Num = new DWORD();
        public DWORD snatchRes3Num = new DWORD();
        // msg serialization and deserialization
        override public void WriteToMsg(NetMsg msg)
        {
            msg.Write(landID);
            // The three counts are written in numbered order right after landID; ReadFromMsg reads
            // them back the same way.
            msg.Write(snatchRes1Num);
            msg.Write(snatchRes2Num);
            msg.Write(snatchRes3Num);
        }

        override public bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref landID);
            msg.Read(ref snatchRes1Num);
            msg.Read(ref snatchRes2Num);
            msg.Read(ref snatchRes3Num);
            return true;
        }

        /// <summary>
        /// Copies landID and the three counts into a new instance.
        /// </summary>
        public LandSnatchResInfo DeepClone()
        {
            LandSnatchResInfo _proto_obj_ = new LandSnatchResInfo();
            _proto_obj_.landID = this.landID.DeepClone();
            _proto_obj_.snatchRes1Num = this.snatchRes1Num.DeepClone();
            _proto_obj_.snatchRes2Num = this.snatchRes2Num.DeepClone();
            _proto_obj_.snatchRes3Num = this.snatchRes3Num.DeepClone();
            return _proto_obj_;
        }
    }
    /// <summary>
    /// On the wire it carries only the WORD type; the body field does not take part in WriteToMsg,
    /// ReadFromMsg or DeepClone.
    /// </summary>
    public class BuildingData : ProtocolBase
    {
        public WORD type = new WORD();
        /// <summary>
        /// Starts as a new PARAM whose payload fields are all null until assigned.
        /// </summary>
        public PARAM body = new PARAM();
        // msg serialization and deserialization
        override public void WriteToMsg(NetMsg msg)
        {
            // Writes type only; a reader of this class consumes exactly one WORD.
            msg.Write(type);
        }

        override public bool ReadFromMsg(NetMsg msg)
        {
            // Reads only type; body keeps whatever it held before the read.
            msg.Read(ref type);
            return true;
        }

        /// <summary>
        /// Only type is copied; the clone's body is the fresh PARAM from the field initializer,
        /// with every payload field null.
        /// </summary>
        public BuildingData DeepClone()
        {
            BuildingData _proto_obj_ = new BuildingData();
            _proto_obj_.type = this.type.DeepClone();
            return _proto_obj_;
        }

        /// <summary>
        /// A plain holder class that does not derive from ProtocolBase; it groups one field per
        /// payload kind, and each field stays null until code assigns it.
        /// </summary>
        public class PARAM
        {
            public BuildingData.PARAM.NoneData noneData;
            /// <summary>
            /// Has no fields, so WriteToMsg adds nothing to the message.
            /// </summary>
            public class NoneData : ProtocolBase
            {
                // msg serialization and deserialization
                override public void WriteToMsg(NetMsg msg)
                {
                }

                /// <summary>
                /// Runs ProtocolBase.ReadFromMsg first and returns false if it fails; otherwise
                /// there is nothing more to read.
                /// </summary>
                override public bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg)) return false;
                    return true;
                }

                public BuildingData.PARAM.NoneData DeepClone()
                {
                    // With no fields to copy, the clone is just a new instance.
                    BuildingData.PARAM.NoneData _proto_obj_ = new BuildingData.PARAM.NoneData();
                    return _proto_obj_;
                }
            }
            public BuildingData.PARAM.HeroConstructData heroConstructData;
            /// <summary>
            /// Carries one DWORD heroIndex; same layout as HeroEvolveData.
            /// </summary>
            public class HeroConstructData : ProtocolBase
            {
                public DWORD heroIndex = new DWORD();
                // msg serialization and deserialization
                override public void WriteToMsg(NetMsg msg)
                {
                    msg.Write(heroIndex);
                }

                override public bool ReadFromMsg(NetMsg msg)
                {
                    // Like the other PARAM payloads, the base read must succeed before heroIndex
                    // is read; a false from the base stops here without touching heroIndex.
                    if (!base.ReadFromMsg(msg)) return false;
                    msg.Read(ref heroIndex);
                    return true;
                }

                public BuildingData.PARAM.HeroConstructData DeepClone()
                {
                    BuildingData.PARAM.HeroConstructData _proto_obj_ = new BuildingData.PARAM.HeroConstructData();
                    _proto_obj_.heroIndex = this.heroIndex.DeepClone();
                    return _proto_obj_;
                }
            }
            public BuildingData.PARAM.HeroEvolveData heroEvolveData;
            /// <summary>
            /// One DWORD heroIndex, encoded exactly as in HeroConstructData.
            /// </summary>
            public class HeroEvolveData : ProtocolBase
            {
                public DWORD heroIndex = new DWORD();
                // msg serialization and deserialization
                override public void WriteToMsg(NetMsg msg)
                {
                    msg.Write(heroIndex);
                }

                override public bool ReadFromMsg(NetMsg msg)
                {
                    // Chains to the base read first, then reads heroIndex only if the base
                    // succeeded.
                    if (!base.ReadFromMsg(msg)) return false;
                    msg.Read(ref heroIndex);
                    return true;
                }

                public BuildingData.PARAM.HeroEvolveData DeepClone()
                {
                    BuildingData.PARAM.HeroEvolveData _proto_obj_ = new BuildingData.PARAM.HeroEvolveData();
                    _proto_obj_.heroIndex = this.heroIndex.DeepClone();
                    return _proto_obj_;
                }
            }
            public BuildingData.PARAM.UpgradeUnitTechData upgradeUnitTechData;
            /// <summary>
            /// A WORD unitIndex followed by a TIME_SEC start time and a TIME_SEC end time.
            /// </summary>
            public class UpgradeUnitTechData : ProtocolBase
            {
                public WORD unitIndex = new WORD();
                public TIME_SEC startTime = new TIME_SEC();
                public TIME_SEC endTime = new TIME_SEC();
                // msg serialization and deserialization
                override public void WriteToMsg(NetMsg msg)
                {
                    msg.Write(unitIndex);
                    msg.Write(startTime);
                    msg.Write(endTime);
                }

                override public bool ReadFromMsg(NetMsg msg)
                {
                    // If the base read fails, none of the three fields is read and the method
                    // returns false.
                    if (!base.ReadFromMsg(msg)) return false;
                    msg.Read(ref unitIndex);
                    msg.Read(ref startTime);
                    msg.Read(ref endTime);
                    return true;
                }

                public BuildingData.PARAM.UpgradeUnitTechData DeepClone()
                {
                    // Copies unitIndex and both times through their own DeepClone.
                    BuildingData.PARAM.UpgradeUnitTechData _proto_obj_ = new BuildingData.PARAM.UpgradeUnitTechData();
                    _proto_obj_.unitIndex = this.unitIndex.DeepClone();
                    _proto_obj_.startTime = this.startTime.DeepClone();
                    _proto_obj_.endTime = this.endTime.DeepClone();
                    return _proto_obj_;
                }
            }
            public BuildingData.PARAM.CollectResData collectResData;
            /// <summary>
            /// One DWORD remainRes.
            /// </summary>
            public class CollectResData : ProtocolBase
            {
                public DWORD remainRes = new DWORD();
                // msg serialization and deserialization
                override public void WriteToMsg(NetMsg msg)
                {
                    msg.Write(remainRes);
                }

                override public bool ReadFromMsg(NetMsg msg)
                {
                    // The base read comes first; remainRes is read only when it succeeds.
                    if (!base.ReadFromMsg(msg)) return false;
                    msg.Read(ref remainRes);
                    return true;
                }

                public BuildingData.PARAM.CollectResData DeepClone()
                {
                    BuildingData.PARAM.CollectResData _proto_obj_ = new BuildingData.PARAM.CollectResData();
                    _proto_obj_.remainRes = this.remainRes.DeepClone();
                    return _proto_obj_;
                }
            }
            public BuildingData.PARAM.BarrackUnitStkData barrackUnitStkData;
            /// <summary>
            /// Counted list of UnitStockStruct; unlike the top-level lists, the count is sent as a
            /// short.
            /// </summary>
            public class BarrackUnitStkData : ProtocolBase
            {
                public List<UnitStockStruct> vecUnit = new List<UnitStockStruct>();
                // msg serialization and deserialization
                override public void WriteToMsg(NetMsg msg)
                {
                    {
                        // Casting to short allows up to 32767 entries; for example, 5 entries
                        // write a count of 5 followed by five UnitStockStruct records.
                        msg.Write((short)vecUnit.Count);
                        for (int i = 0; i < vecUnit.Count; ++i)
                        {
                            msg.Write(vecUnit[i]);
                        }
                    }
                }

                override public bool ReadFromMsg(NetMsg msg)
                {
                    // The base read runs before the list, so a base failure leaves vecUnit as it
                    // was, neither cleared nor refilled.
                    if (!base.ReadFromMsg(msg)) return false;
                    {
                        // Clearing before the loop makes a repeated read replace the list instead
                        // of extending it.
                        vecUnit.Clear();
                        // len is a signed short, so a negative count received from the stream
                        // gives zero loop iterations and an empty list.
                        short len = 0;
                        msg.Read(ref len);
                        for (int i = 0; i < len; ++i)
                        {
                            // Each entry is a new UnitStockStruct filled by msg.Read, so entries
                            // never share an instance.
                            UnitStockStruct var = new UnitStockStruct();
                            msg.Read(ref var);
                            vecUnit.Add(var);
                        }
                    }
                    return true;
                }

                public BuildingData.PARAM.BarrackUnitStkData DeepClone()
                {
                    BuildingData.PARAM.BarrackUnitStkData _proto_obj_ = new BuildingData.PARAM.BarrackUnitStkData();
                    {
                        // Rebuilds the list in the clone by cloning each UnitStockStruct in source
                        // order.
                        int vecUnit_count = this.vecUnit.Count;
                        _proto_obj_.vecUnit.Clear();
                        for (int i = 0; i < vecUnit_count; ++i)
                        {
                            _proto_obj_.vecUnit.Add(this.vecUnit[i].DeepClone());
                        }
                    }
                    return _proto_obj_;
                }
            }
            public BuildingData.PARAM.RefreshBlackMarketData refreshBlackMarketData;
            /// <summary>
            /// Counted list of BlackMarketItem with a short count, following the same pattern as
            /// BarrackUnitStkData.
            /// </summary>
            public class RefreshBlackMarketData : ProtocolBase
            {
                public List<BlackMarketItem> vecBlackMarketItem = new List<BlackMarketItem>();
                // msg serialization and deserialization
                override public void WriteToMsg(NetMsg msg)
                {
                    {
                        // The short count precedes the items; the list must stay at or below 32767
                        // entries for the count to match the items written.
                        msg.Write((short)vecBlackMarketItem.Count);
                        for (int i = 0; i < vecBlackMarketItem.Count; ++i)
                        {
                            msg.Write(vecBlackMarketItem[i]);
                        }
                    }
                }

                override public bool ReadFromMsg(NetMsg msg)
                {
                    // The base read must succeed before the list is cleared and read.
                    if (!base.ReadFromMsg(msg)) return false;
                    {
                        vecBlackMarketItem.Clear();
                        // A count of 0 or less leaves vecBlackMarketItem empty after the Clear.
                        short len = 0;
                        msg.Read(ref len);
                        for (int i = 0; i < len; ++i)
                        {
                            BlackMarketItem var = new BlackMarketItem();
                            msg.Read(ref var);
                            vecBlackMarketItem.Add(var);
                        }
                    }
                    return true;
                }

                public BuildingData.PARAM.RefreshBlackMarketData DeepClone()
                {
                    BuildingData.PARAM.RefreshBlackMarketData _proto_obj_ = new BuildingData.PARAM.RefreshBlackMarketData();
                    {
                        // Each BlackMarketItem is cloned, so the copy's list holds new objects in
                        // the same order.
                        int vecBlackMarketItem_count = this.vecBlackMarketItem.Count;
                        _proto_obj_.vecBlackMarketItem.Clear();
                        for (int i = 0; i < vecBlackMarketItem_count; ++i)
                        {
                            _proto_obj_.vecBlackMarketItem.Add(this.vecBlackMarketItem[i].DeepClone());
                        }
                    }
                    return _proto_obj_;
                }
            }
            public BuildingData.PARAM.RefreshGamblingData refreshGamblingData;
            /// <summary>
            /// A short-counted list of GamblingItemDetail followed by a time_t; the time is the
            /// only field placed after a list among the PARAM payloads.
            /// </summary>
            public class RefreshGamblingData : ProtocolBase
            {
                public List<GamblingItemDetail> vecGamblingItemDetail = new List<GamblingItemDetail>();
                public time_t nextRefreshTime = new time_t();
                // msg serialization and deserialization
                override public void WriteToMsg(NetMsg msg)
                {
                    {
                        // Entries go out first as a short count plus each item, and only then
                        // nextRefreshTime.
                        msg.Write((short)vecGamblingItemDetail.Count);
                        for (int i = 0; i < vecGamblingItemDetail.Count; ++i)
                        {
                            msg.Write(vecGamblingItemDetail[i]);
                        }
                    }
                    // Written after the last list entry, so the reader reaches it only after
                    // consuming exactly len items.
                    msg.Write(nextRefreshTime);
                }

                override public bool ReadFromMsg(NetMsg msg)
                {
                    // A base failure returns false before the list or nextRefreshTime is read.
                    if (!base.ReadFromMsg(msg)) return false;
                    {
                        vecGamblingItemDetail.Clear();
                        short len = 0;
                        msg.Read(ref len);
                        // The loop must read exactly len entries; any difference in item encoding
                        // would shift where nextRefreshTime is read from.
                        for (int i = 0; i < len; ++i)
                        {
                            GamblingItemDetail var = new GamblingItemDetail();
                            msg.Read(ref var);
                            vecGamblingItemDetail.Add(var);
                        }
                    }
                    // Read last, matching its place at the end of WriteToMsg.
                    msg.Read(ref nextRefreshTime);
                    return true;
                }

                public BuildingData.PARAM.RefreshGamblingData DeepClone()
                {
                    // Clones every list entry in order, then clones nextRefreshTime through its
                    // own DeepClone.
                    BuildingData.PARAM.RefreshGamblingData _proto_obj_ = new BuildingData.PARAM.RefreshGamblingData();
                    {
                        int vecGamblingItemDetail_count = this.vecGamblingItemDetail.Count;
                        _proto_obj_.vecGamblingItemDetail.Clear();
                        for (int i = 0; i < vecGamblingItemDetail_count; ++i)
                        {
                            _proto_obj_.vecGamblingItemDetail.Add(this.vecGamblingItemDetail[i].DeepClone());
                        }
                    }
                    _proto_obj_.nextRefreshTime = this.nextRefreshTime.DeepClone();
                    return _proto_obj_;
                }
            }
        }
    }
    /// <summary>
    /// Seven fields in a fixed wire order: BYTE id, BYTE NeedPreLv, WORD ModelID, BYTE resType,
    /// then DWORD CostResNum, DWORD BuildTime and WORD timeEveryDiamand.
    /// </summary>
    public class BuildingLvInfoC : ProtocolBase
    {
        public BYTE id = new BYTE();
        public BYTE NeedPreLv = new BYTE();
        public WORD ModelID = new WORD();
        public BYTE resType = new BYTE();
        public DWORD CostResNum = new DWORD();
        public DWORD BuildTime = new DWORD();
        public WORD timeEveryDiamand = new WORD();
        // msg serialization and deserialization
        override public void WriteToMsg(NetMsg msg)
        {
            // Mixed widths make the order binding; ReadFromMsg reads exactly the same sequence.
            msg.Write(id);
            msg.Write(NeedPreLv);
            msg.Write(ModelID);
            msg.Write(resType);
            msg.Write(CostResNum);
            msg.Write(BuildTime);
            msg.Write(timeEveryDiamand);
        }

        override public bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref NeedPreLv);
            msg.Read(ref ModelID);
            msg.Read(ref resType);
            msg.Read(ref CostResNum);
            msg.Read(ref BuildTime);
            msg.Read(ref timeEveryDiamand);
            return true;
        }

        /// <summary>
        /// Copies all seven fields into a new BuildingLvInfoC.
        /// </summary>
        public BuildingLvInfoC DeepClone()
        {
            BuildingLvInfoC _proto_obj_ = new BuildingLvInfoC();
            _proto_obj_.id = this.id.DeepClone();
            _proto_obj_.NeedPreLv = this.NeedPreLv.DeepClone();
            _proto_obj_.ModelID = this.ModelID.DeepClone();
            _proto_obj_.resType = this.resType.DeepClone();
            _proto_obj_.CostResNum = this.CostResNum.DeepClone();
            _proto_obj_.BuildTime = this.BuildTime.DeepClone();
            _proto_obj_.timeEveryDiamand = this.timeEveryDiamand.DeepClone();
            return _proto_obj_;
        }
    }
    /// <summary>
    /// Thirteen fixed fields followed by a byte-counted list of BuildingLvInfoC entries, which come
    /// last on the wire.
    /// </summary>
    public class BuildingInfoC : ProtocolBase
    {
        public DWORD id = new DWORD();
        public WORD NameStrID = new WORD();
        public WORD DescStrID = new WORD();
        public WORD LvUpStrID = new WORD();
        public WORD IconID = new WORD();
        public WORD BigIconID = new WORD();
        public WORD BornSoundID = new WORD();
        public WORD DeathSoundID = new WORD();
        public WORD ClickSoundID = new WORD();
        public BYTE BranchOpenLv = new BYTE();
        public BYTE SlotIndex = new BYTE();
        public BYTE Catagory = new BYTE();
        public BYTE Order = new BYTE();
        /// <summary>
        /// Sent as a one-byte count plus entries, so at most 255 entries can be described by the
        /// count.
        /// </summary>
        public List<BuildingLvInfoC> BuildingLvInfo = new List<BuildingLvInfoC>();
        // msg serialization and deserialization
        override public void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(NameStrID);
            msg.Write(DescStrID);
            msg.Write(LvUpStrID);
            msg.Write(IconID);
            msg.Write(BigIconID);
            msg.Write(BornSoundID);
            msg.Write(DeathSoundID);
            msg.Write(ClickSoundID);
            msg.Write(BranchOpenLv);
            msg.Write(SlotIndex);
            msg.Write(Catagory);
            msg.Write(Order);
            {
                // For example, a list of 10 entries writes the byte 10 and then ten
                // BuildingLvInfoC records after Order.
                msg.Write((byte)BuildingLvInfo.Count);
                for (int i = 0; i < BuildingLvInfo.Count; ++i)
                {
                    msg.Write(BuildingLvInfo[i]);
                }
            }
        }

        /// <summary>
        /// Reads the thirteen fixed fields in write order, then the counted list.
        /// </summary>
        override public bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref NameStrID);
            msg.Read(ref DescStrID);
            msg.Read(ref LvUpStrID);
            msg.Read(ref IconID);
            msg.Read(ref BigIconID);
            msg.Read(ref BornSoundID);
            msg.Read(ref DeathSoundID);
            msg.Read(ref ClickSoundID);
            msg.Read(ref BranchOpenLv);
            msg.Read(ref SlotIndex);
            msg.Read(ref Catagory);
            msg.Read(ref Order);
            {
                // Cleared first so that reading into a reused object replaces its entries.
                BuildingLvInfo.Clear();
                byte len = 0;
                // The byte count bounds the loop to 0..255 entries, each read into a new
                // BuildingLvInfoC.
                msg.Read(ref len);
                for (int i = 0; i < len; ++i)
                {
                    BuildingLvInfoC var = new BuildingLvInfoC();
                    msg.Read(ref var);
                    BuildingLvInfo.Add(var);
                }
            }
            return true;
        }

        public BuildingInfoC DeepClone()
        {
            BuildingInfoC _proto_obj_ = new BuildingInfoC();
            _proto_obj_.id = this.id.DeepClone();
            _proto_obj_.NameStrID = this.NameStrID.DeepClone();
            _proto_obj_.DescStrID = this.DescStrID.DeepClone();
            _proto_obj_.LvUpStrID = this.LvUpStrID.DeepClone();
            _proto_obj_.IconID = this.IconID.DeepClone();
            _proto_obj_.BigIconID = this.BigIconID.DeepClone();
            _proto_obj_.BornSoundID = this.BornSoundID.DeepClone();
            _proto_obj_.DeathSoundID = this.DeathSoundID.DeepClone();
            _proto_obj_.ClickSoundID = this.ClickSoundID.DeepClone();
            _proto_obj_.BranchOpenLv = this.BranchOpenLv.DeepClone();
            _proto_obj_.SlotIndex = this.SlotIndex.DeepClone();
            _proto_obj_.Catagory = this.Catagory.DeepClone();
            _proto_obj_.Order = this.Order.DeepClone();
            // Each BuildingLvInfoC is cloned in order, so the copy's entries are independent of
            // the source.
            int BuildingLvInfo_count = this.BuildingLvInfo.Count;
            _proto_obj_.BuildingLvInfo.Clear();
            for (int i = 0; i < BuildingLvInfo_count; ++i)
            {
                _proto_obj_.BuildingLvInfo.Add(this.BuildingLvInfo[i].DeepClone());
            }
            return _proto_obj_;
        }
    }
    /// <summary>
    /// Four fields: BYTE id, BYTE NeedPreLv, BYTE resType, DWORD CostResNum; compared with
    /// BuildingLvInfoC it has no ModelID, BuildTime or timeEveryDiamand.
    /// </summary>
    public class AlBuildingLvInfoC : ProtocolBase
    {
        public BYTE id = new BYTE();
        public BYTE NeedPreLv = new BYTE();
        public BYTE resType = new BYTE();
        public DWORD CostResNum = new DWORD();
        // msg serialization and deserialization
        override public void WriteToMsg(NetMsg msg)
        {
            // The three BYTEs are written before the DWORD, and ReadFromMsg reads them back in the
            // same order.
            msg.Write(id);
            msg.Write(NeedPreLv);
            msg.Write(resType);
            msg.Write(CostResNum);
        }

        override public bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref NeedPreLv);
            msg.Read(ref resType);
            msg.Read(ref CostResNum);
            return true;
        }

        /// <summary>
        /// Copies the four fields into a new AlBuildingLvInfoC.
        /// </summary>
        public AlBuildingLvInfoC DeepClone()
        {
            AlBuildingLvInfoC _proto_obj_ = new AlBuildingLvInfoC();
            _proto_obj_.id = this.id.DeepClone();
            _proto_obj_.NeedPreLv = this.NeedPreLv.DeepClone();
            _proto_obj_.resType = this.resType.DeepClone();
            _proto_obj_.CostResNum = this.CostResNum.DeepClone();
            return _proto_obj_;
        }
    }
    /// <summary>
    /// Eight fixed fields followed by a byte-counted list of AlBuildingLvInfoC entries.
    /// </summary>
    public class AlBuildingInfoC : ProtocolBase
    {
        public DWORD id = new DWORD();
        public WORD NameStrID = new WORD();
        public WORD DescStrID = new WORD();
        public WORD LvUpStrID = new WORD();
        public WORD IconID = new WORD();
        public WORD SfxID = new WORD();
        public BYTE SlotIndex = new BYTE();
        public BYTE Order = new BYTE();
        /// <summary>
        /// The one-byte count limits this list to 255 entries on the wire.
        /// </summary>
        public List<AlBuildingLvInfoC> BuildingLvInfo = new List<AlBuildingLvInfoC>();
        // msg serialization and deserialization
        override public void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(NameStrID);
            msg.Write(DescStrID);
            msg.Write(LvUpStrID);
            msg.Write(IconID);
            msg.Write(SfxID);
            msg.Write(SlotIndex);
            msg.Write(Order);
            {
                // The count goes right after Order, followed by each AlBuildingLvInfoC in list
                // order.
                msg.Write((byte)BuildingLvInfo.Count);
                for (int i = 0; i < BuildingLvInfo.Count; ++i)
                {
                    msg.Write(BuildingLvInfo[i]);
                }
            }
        }

        override public bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref NameStrID);
            msg.Read(ref DescStrID);
            msg.Read(ref LvUpStrID);
            msg.Read(ref IconID);
            msg.Read(ref SfxID);
            msg.Read(ref SlotIndex);
            msg.Read(ref Order);
            {
                // Cleared before reading so repeated reads do not accumulate entries.
                BuildingLvInfo.Clear();
                byte len = 0;
                // A count of 0 skips the loop and leaves BuildingLvInfo empty.
                msg.Read(ref len);
                for (int i = 0; i < len; ++i)
                {
                    AlBuildingLvInfoC var = new AlBuildingLvInfoC();
                    msg.Read(ref var);
                    BuildingLvInfo.Add(var);
                }
            }
            return true;
        }

        public AlBuildingInfoC DeepClone()
        {
            AlBuildingInfoC _proto_obj_ = new AlBuildingInfoC();
            _proto_obj_.id = this.id.DeepClone();
            _proto_obj_.NameStrID = this.NameStrID.DeepClone();
            _proto_obj_.DescStrID = this.DescStrID.DeepClone();
            _proto_obj_.LvUpStrID = this.LvUpStrID.DeepClone();
            _proto_obj_.IconID = this.IconID.DeepClone();
            _proto_obj_.SfxID = this.SfxID.DeepClone();
            _proto_obj_.SlotIndex = this.SlotIndex.DeepClone();
            _proto_obj_.Order = this.Order.DeepClone();
            // Rebuilds the list from clones of each AlBuildingLvInfoC, keeping the source order.
            int BuildingLvInfo_count = this.BuildingLvInfo.Count;
            _proto_obj_.BuildingLvInfo.Clear();
            for (int i = 0; i < BuildingLvInfo_count; ++i)
            {
                _proto_obj_.BuildingLvInfo.Add(this.BuildingLvInfo[i].DeepClone());
            }
            return _proto_obj_;
        }
    }
}
