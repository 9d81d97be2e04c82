/*
 * Defines message records derived from ProtocolBase that move game data through a NetMsg. Each
 * class writes its fields in declaration order in WriteToMsg and reads them back in the same order
 * in ReadFromMsg, so those two methods together fix the byte layout and must be edited in step.
 * Lists go on the wire as a one-byte element count followed by each element. Nested records, such
 * as the building level rows or the defence, attack and science building trees, are written and
 * read inside their parent, giving a depth-first layout. ReadFromMsg clears each list before
 * filling it and returns true in every class, while DeepClone builds a new instance from each
 * field's own DeepClone and refills lists element by element.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
    /// <summary>
    /// Fixed-size record with no list; RefreshBlackMarketData carries a count-prefixed list of
    /// these, so this field order is also part of that message's layout.
    /// </summary>
    public class BlackMarketItem : ProtocolBase
    {
        public DWORD id = new DWORD();
        public BYTE status = new BYTE();
        public BYTE sellGoodsType = new BYTE();
        public DWORD sellGoodsID = new DWORD();
        public DWORD sellGoodsNum = new DWORD();
        public BYTE buyMoneyType = new BYTE();
        public DWORD buyNeedMoneyNum = new DWORD();

        /// <summary>
        /// The order of these writes is the wire order. ReadFromMsg reads the same sequence, so
        /// inserting, removing or reordering a field on one side without the other shifts every
        /// later value in the message.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(status);
            msg.Write(sellGoodsType);
            msg.Write(sellGoodsID);
            msg.Write(sellGoodsNum);
            msg.Write(buyMoneyType);
            msg.Write(buyNeedMoneyNum);
        }

        /// <summary>
        /// Reads into the existing field objects by ref, in exactly the order WriteToMsg used. The
        /// result is always true.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref id);
            msg.Read(ref status);
            msg.Read(ref sellGoodsType);
            msg.Read(ref sellGoodsID);
            msg.Read(ref sellGoodsNum);
            msg.Read(ref buyMoneyType);
            msg.Read(ref buyNeedMoneyNum);

            return true;
        }

        /// <summary>
        /// Returns a new instance built with an object initializer, with each field set from that
        /// field's own DeepClone.
        /// </summary>
        public BlackMarketItem DeepClone()
        {
            return new BlackMarketItem
            {
                id = this.id.DeepClone(),
                status = this.status.DeepClone(),
                sellGoodsType = this.sellGoodsType.DeepClone(),
                sellGoodsID = this.sellGoodsID.DeepClone(),
                sellGoodsNum = this.sellGoodsNum.DeepClone(),
                buyMoneyType = this.buyMoneyType.DeepClone(),
                buyNeedMoneyNum = this.buyNeedMoneyNum.DeepClone(),
            };
        }
    }

    public class AlchemyProduceInfo : ProtocolBase
    {
        public DWORD itemType = new DWORD();
        public BYTE itemLevel = new BYTE();

        /// <summary>
        /// itemType goes out before itemLevel, and ReadFromMsg below relies on that order.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(itemType);
            msg.Write(itemLevel);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref itemType);
            msg.Read(ref itemLevel);

            return true;
        }

        public AlchemyProduceInfo DeepClone()
        {
            return new AlchemyProduceInfo
            {
                itemType = this.itemType.DeepClone(),
                itemLevel = this.itemLevel.DeepClone(),
            };
        }
    }

    /// <summary>
    /// Carries no payload. Writing adds nothing to msg, reading consumes nothing and reports true,
    /// and the clone is an empty instance.
    /// </summary>
    public class NoneData : ProtocolBase
    {

        public override void WriteToMsg(NetMsg msg)
        {
        }

        public override bool ReadFromMsg(NetMsg msg)
        {

            return true;
        }

        public NoneData DeepClone()
        {
            return new NoneData
            {
            };
        }
    }

    /// <summary>
    /// Body is one DWORD heroIndex, byte-for-byte the same layout as HeroEvolveData. Nothing in the
    /// bytes themselves tells the two apart.
    /// </summary>
    public class HeroConstructData : ProtocolBase
    {
        public DWORD heroIndex = new DWORD();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(heroIndex);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref heroIndex);
            return true;
        }

        public HeroConstructData DeepClone()
        {
            return new HeroConstructData
            {
                heroIndex = this.heroIndex.DeepClone(),
            };
        }
    }

    public class HeroEvolveData : ProtocolBase
    {
        public DWORD heroIndex = new DWORD();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(heroIndex);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref heroIndex);
            return true;
        }

        public HeroEvolveData DeepClone()
        {
            return new HeroEvolveData
            {
                heroIndex = this.heroIndex.DeepClone(),
            };
        }
    }

    /// <summary>
    /// unitIndex is a WORD, unlike the DWORD heroIndex of the hero records; changing its type
    /// changes the layout the reader expects.
    /// </summary>
    public class UpgradeUnitTechData : ProtocolBase
    {
        public WORD unitIndex = new WORD();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(unitIndex);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref unitIndex);
            return true;
        }

        public UpgradeUnitTechData DeepClone()
        {
            return new UpgradeUnitTechData
            {
                unitIndex = this.unitIndex.DeepClone(),
            };
        }
    }

    /// <summary>
    /// Like NoneData, an empty body: nothing is written, nothing is read, and reading reports true.
    /// </summary>
    public class CollectResData : ProtocolBase
    {

        public override void WriteToMsg(NetMsg msg)
        {
        }

        public override bool ReadFromMsg(NetMsg msg)
        {

            return true;
        }

        public CollectResData DeepClone()
        {
            return new CollectResData
            {
            };
        }
    }

    /// <summary>
    /// Body is a count byte followed by that many DWORD entries. For example, three units go out as
    /// count 3, then the three DWORDs in list order.
    /// </summary>
    public class StartProduceUnitData : ProtocolBase
    {
        public List<DWORD> vecUnit = new List<DWORD>();

        public override void WriteToMsg(NetMsg msg)
        {
            // The count goes out as a single byte and the reader loops exactly that many times, so
            // this byte and the number of entries that follow must agree.
            msg.Write((byte)vecUnit.Count);
            for (int idx = 0; idx < vecUnit.Count; idx++)
            {
                msg.Write(vecUnit[idx]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           // Clearing first makes a second read into the same instance replace the list instead of
           // appending to the old entries.
           vecUnit.Clear();
            byte length = 0;
            // length is a byte, so one read yields between 0 and 255 entries. A count of 0 leaves
            // the list empty.
            msg.Read(ref length);
            for (int idx = 0; idx < length; idx++)
            {
                // A new DWORD for each entry, so every list slot holds its own object rather than
                // one reused temp.
                DWORD temp = new DWORD();
                msg.Read(ref temp);
                vecUnit.Add(temp);
            }

            return true;
        }

        public StartProduceUnitData DeepClone()
        {
            // The new instance starts with the empty list made by its field initializer. Each
            // entry is then added through its own DeepClone, keeping source order.
            StartProduceUnitData ret = new StartProduceUnitData();
            int count = vecUnit.Count;
            ret.vecUnit.Clear();
            for (int idx = 0; idx < count; idx++)
            {
                ret.vecUnit.Add(vecUnit[idx].DeepClone());
            }

            return ret;
        }
    }

    /// <summary>
    /// Same layout as StartProduceUnitData: one count byte, then DWORD entries, read back with the
    /// same clear-then-fill steps.
    /// </summary>
    public class StartProduceItemData : ProtocolBase
    {
        public List<DWORD> vecItem = new List<DWORD>();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((byte)vecItem.Count);
            for (int idx = 0; idx < vecItem.Count; idx++)
            {
                msg.Write(vecItem[idx]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           vecItem.Clear();
            byte length = 0;
            msg.Read(ref length);
            for (int idx = 0; idx < length; idx++)
            {
                DWORD temp = new DWORD();
                msg.Read(ref temp);
                vecItem.Add(temp);
            }

            return true;
        }

        public StartProduceItemData DeepClone()
        {
            StartProduceItemData ret = new StartProduceItemData();
            int count = vecItem.Count;
            ret.vecItem.Clear();
            for (int idx = 0; idx < count; idx++)
            {
                ret.vecItem.Add(vecItem[idx].DeepClone());
            }

            return ret;
        }
    }

    /// <summary>
    /// Count byte, then each BlackMarketItem's seven fields back to back. For example, two items
    /// give count 2, then all of item 0's fields, then all of item 1's.
    /// </summary>
    public class RefreshBlackMarketData : ProtocolBase
    {
        public List<BlackMarketItem> vecBlackMarketItem = new List<BlackMarketItem>();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((byte)vecBlackMarketItem.Count);
            for (int idx = 0; idx < vecBlackMarketItem.Count; idx++)
            {
                // Each element is written as a nested record, so BlackMarketItem.WriteToMsg's
                // field order becomes part of this message.
                msg.Write(vecBlackMarketItem[idx]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           // Cleared before reading, as with the other lists, so repeat reads replace the contents
           // rather than append.
           vecBlackMarketItem.Clear();
            byte length = 0;
            msg.Read(ref length);
            for (int idx = 0; idx < length; idx++)
            {
                // A fresh BlackMarketItem per slot is passed to msg.Read by ref and then stored,
                // so entries never share an instance.
                BlackMarketItem temp = new BlackMarketItem();
                msg.Read(ref temp);
                vecBlackMarketItem.Add(temp);
            }

            return true;
        }

        public RefreshBlackMarketData DeepClone()
        {
            RefreshBlackMarketData ret = new RefreshBlackMarketData();
            int count = vecBlackMarketItem.Count;
            ret.vecBlackMarketItem.Clear();
            for (int idx = 0; idx < count; idx++)
            {
                // BlackMarketItem.DeepClone returns a new instance each time, so the clone's list
                // holds new item objects, not the source's items.
                ret.vecBlackMarketItem.Add(vecBlackMarketItem[idx].DeepClone());
            }

            return ret;
        }
    }

    /// <summary>
    /// Same count-prefixed list pattern as RefreshBlackMarketData, over GamblingItem elements whose
    /// own layout comes from GamblingItem.
    /// </summary>
    public class RefreshGamblingData : ProtocolBase
    {
        public List<GamblingItem> vecGamblingItem = new List<GamblingItem>();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((byte)vecGamblingItem.Count);
            for (int idx = 0; idx < vecGamblingItem.Count; idx++)
            {
                msg.Write(vecGamblingItem[idx]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           vecGamblingItem.Clear();
            byte length = 0;
            msg.Read(ref length);
            for (int idx = 0; idx < length; idx++)
            {
                GamblingItem temp = new GamblingItem();
                msg.Read(ref temp);
                vecGamblingItem.Add(temp);
            }

            return true;
        }

        public RefreshGamblingData DeepClone()
        {
            RefreshGamblingData ret = new RefreshGamblingData();
            int count = vecGamblingItem.Count;
            ret.vecGamblingItem.Clear();
            for (int idx = 0; idx < count; idx++)
            {
                // Each element is cloned through GamblingItem's DeepClone, whose result is added
                // to the new list in source order.
                ret.vecGamblingItem.Add(vecGamblingItem[idx].DeepClone());
            }

            return ret;
        }
    }

    /// <summary>
    /// One level's row inside BuildingCfgInfo.LvInfo. Its six fields mix BYTE, DWORD and WORD
    /// widths and are written and read in declaration order.
    /// </summary>
    public class BuildingLvInfo : ProtocolBase
    {
        public BYTE Level = new BYTE();
        public BYTE NeedPreLv = new BYTE();
        public BYTE resType = new BYTE();
        public DWORD CostResNum = new DWORD();
        public DWORD BuildTime = new DWORD();
        public WORD timeEveryDiamand = new WORD();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(Level);
            msg.Write(NeedPreLv);
            msg.Write(resType);
            msg.Write(CostResNum);
            msg.Write(BuildTime);
            msg.Write(timeEveryDiamand);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref Level);
            msg.Read(ref NeedPreLv);
            msg.Read(ref resType);
            msg.Read(ref CostResNum);
            msg.Read(ref BuildTime);
            msg.Read(ref timeEveryDiamand);

            return true;
        }

        public BuildingLvInfo DeepClone()
        {
            return new BuildingLvInfo
            {
                Level = this.Level.DeepClone(),
                NeedPreLv = this.NeedPreLv.DeepClone(),
                resType = this.resType.DeepClone(),
                CostResNum = this.CostResNum.DeepClone(),
                BuildTime = this.BuildTime.DeepClone(),
                timeEveryDiamand = this.timeEveryDiamand.DeepClone(),
            };
        }
    }

    /// <summary>
    /// An id followed by a count-prefixed list of BuildingLvInfo rows.
    /// </summary>
    public class BuildingCfgInfo : ProtocolBase
    {
        public DWORD id = new DWORD();
        public List<BuildingLvInfo> LvInfo = new List<BuildingLvInfo>();

        public override void WriteToMsg(NetMsg msg)
        {
            // id must stay ahead of the count byte, because ReadFromMsg reads id first and then
            // takes the next byte as the list length.
            msg.Write(id);
            msg.Write((byte)LvInfo.Count);
            for (int idx = 0; idx < LvInfo.Count; idx++)
            {
                msg.Write(LvInfo[idx]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref id);
            // Only the list needs clearing here; id was overwritten by the read just above.
            LvInfo.Clear();
            byte length = 0;
            msg.Read(ref length);
            for (int idx = 0; idx < length; idx++)
            {
                BuildingLvInfo temp = new BuildingLvInfo();
                msg.Read(ref temp);
                LvInfo.Add(temp);
            }

            return true;
        }

        public BuildingCfgInfo DeepClone()
        {
            // id and the list are cloned in separate steps rather than in an object initializer,
            // because the list needs a loop.
            BuildingCfgInfo ret = new BuildingCfgInfo();
            ret.id = this.id.DeepClone();
            int count = LvInfo.Count;
            ret.LvInfo.Clear();
            for (int idx = 0; idx < count; idx++)
            {
                ret.LvInfo.Add(LvInfo[idx].DeepClone());
            }

            return ret;
        }
    }

    /// <summary>
    /// Per-level row for MineBuildS. The three fields of each entry follow one another directly
    /// inside the parent's list.
    /// </summary>
    public class MineLvInfo : ProtocolBase
    {
        public BYTE Level = new BYTE();
        public WORD ProducePerMin = new WORD();
        public DWORD MaxStorage = new DWORD();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(Level);
            msg.Write(ProducePerMin);
            msg.Write(MaxStorage);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref Level);
            msg.Read(ref ProducePerMin);
            msg.Read(ref MaxStorage);

            return true;
        }

        public MineLvInfo DeepClone()
        {
            return new MineLvInfo
            {
                Level = this.Level.DeepClone(),
                ProducePerMin = this.ProducePerMin.DeepClone(),
                MaxStorage = this.MaxStorage.DeepClone(),
            };
        }
    }

    /// <summary>
    /// Same id-then-list layout as BuildingCfgInfo and StorageBuildS, differing only in the element
    /// type, MineLvInfo.
    /// </summary>
    public class MineBuildS : ProtocolBase
    {
        public DWORD id = new DWORD();
        public List<MineLvInfo> LvInfo = new List<MineLvInfo>();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write((byte)LvInfo.Count);
            for (int idx = 0; idx < LvInfo.Count; idx++)
            {
                msg.Write(LvInfo[idx]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref id);
            LvInfo.Clear();
            byte length = 0;
            msg.Read(ref length);
            for (int idx = 0; idx < length; idx++)
            {
                MineLvInfo temp = new MineLvInfo();
                msg.Read(ref temp);
                LvInfo.Add(temp);
            }

            return true;
        }

        public MineBuildS DeepClone()
        {
            MineBuildS ret = new MineBuildS();
            ret.id = this.id.DeepClone();
            int count = LvInfo.Count;
            ret.LvInfo.Clear();
            for (int idx = 0; idx < count; idx++)
            {
                ret.LvInfo.Add(LvInfo[idx].DeepClone());
            }

            return ret;
        }
    }

    /// <summary>
    /// Two-field per-level row: a BYTE Level, then a DWORD StorageMaxValue. It is the element type
    /// of StorageBuildS.LvInfo.
    /// </summary>
    public class DepotLvInfo : ProtocolBase
    {
        public BYTE Level = new BYTE();
        public DWORD StorageMaxValue = new DWORD();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(Level);
            msg.Write(StorageMaxValue);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref Level);
            msg.Read(ref StorageMaxValue);

            return true;
        }

        public DepotLvInfo DeepClone()
        {
            return new DepotLvInfo
            {
                Level = this.Level.DeepClone(),
                StorageMaxValue = this.StorageMaxValue.DeepClone(),
            };
        }
    }

    /// <summary>
    /// id, then a count byte, then DepotLvInfo entries. For example, count 2 after the id is
    /// followed by two (Level, StorageMaxValue) pairs.
    /// </summary>
    public class StorageBuildS : ProtocolBase
    {
        public DWORD id = new DWORD();
        public List<DepotLvInfo> LvInfo = new List<DepotLvInfo>();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write((byte)LvInfo.Count);
            for (int idx = 0; idx < LvInfo.Count; idx++)
            {
                msg.Write(LvInfo[idx]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref id);
            LvInfo.Clear();
            byte length = 0;
            msg.Read(ref length);
            for (int idx = 0; idx < length; idx++)
            {
                DepotLvInfo temp = new DepotLvInfo();
                msg.Read(ref temp);
                LvInfo.Add(temp);
            }

            return true;
        }

        public StorageBuildS DeepClone()
        {
            StorageBuildS ret = new StorageBuildS();
            ret.id = this.id.DeepClone();
            int count = LvInfo.Count;
            ret.LvInfo.Clear();
            for (int idx = 0; idx < count; idx++)
            {
                ret.LvInfo.Add(LvInfo[idx].DeepClone());
            }

            return ret;
        }
    }

    /// <summary>
    /// Single WORD id. A list of these closes each DefUnitBuildLvInfoS.
    /// </summary>
    public class DefTowerInfoS : ProtocolBase
    {
        public WORD id = new WORD();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref id);
            return true;
        }

        public DefTowerInfoS DeepClone()
        {
            return new DefTowerInfoS
            {
                id = this.id.DeepClone(),
            };
        }
    }

    /// <summary>
    /// Fifteen scalar fields followed by a count-prefixed list of DefTowerInfoS, the longest fixed
    /// sequence in the file. WriteToMsg, ReadFromMsg and DeepClone list the fields in the same
    /// order, and all three must change together when a field is added or removed.
    /// </summary>
    public class DefUnitBuildLvInfoS : ProtocolBase
    {
        public BYTE id = new BYTE();
        public BYTE needCastleLv = new BYTE();
        public BYTE flagLv = new BYTE();
        public DWORD campaignMaxTime = new DWORD();
        public WORD defendRegionWidth = new WORD();
        public WORD defendRegionHeight = new WORD();
        public WORD attackRegionWidth = new WORD();
        public WORD attackRegionHeight = new WORD();
        public BYTE resType = new BYTE();
        public DWORD costResNum = new DWORD();
        public DWORD costTime = new DWORD();
        public WORD timeEveryDiamand = new WORD();
        public BYTE maxHeroNum = new BYTE();
        public WORD maxSoldierPopulation = new WORD();
        public WORD maxTowerPopulation = new WORD();
        public  List<DefTowerInfoS> defTowerInfoList = new List<DefTowerInfoS>();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(needCastleLv);
            msg.Write(flagLv);
            msg.Write(campaignMaxTime);
            msg.Write(defendRegionWidth);
            msg.Write(defendRegionHeight);
            msg.Write(attackRegionWidth);
            msg.Write(attackRegionHeight);
            msg.Write(resType);
            msg.Write(costResNum);
            msg.Write(costTime);
            msg.Write(timeEveryDiamand);
            msg.Write(maxHeroNum);
            msg.Write(maxSoldierPopulation);
            msg.Write(maxTowerPopulation);
            // The tower count comes last, after every scalar, so a reader learns the list length
            // only once it has consumed all preceding fields.
            msg.Write((byte)defTowerInfoList.Count);
            for (int idx = 0; idx < defTowerInfoList.Count; idx++)
            {
                msg.Write(defTowerInfoList[idx]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref id);
            msg.Read(ref needCastleLv);
            msg.Read(ref flagLv);
            msg.Read(ref campaignMaxTime);
            msg.Read(ref defendRegionWidth);
            msg.Read(ref defendRegionHeight);
            msg.Read(ref attackRegionWidth);
            msg.Read(ref attackRegionHeight);
            msg.Read(ref resType);
            msg.Read(ref costResNum);
            msg.Read(ref costTime);
            msg.Read(ref timeEveryDiamand);
            msg.Read(ref maxHeroNum);
            msg.Read(ref maxSoldierPopulation);
            msg.Read(ref maxTowerPopulation);
            // The tower list is reset after the scalars and before its count byte is read, so a
            // reused instance ends up with only this message's towers.
            defTowerInfoList.Clear();
            byte length = 0;
            msg.Read(ref length);
            for (int idx = 0; idx < length; idx++)
            {
                DefTowerInfoS temp = new DefTowerInfoS();
                msg.Read(ref temp);
                defTowerInfoList.Add(temp);
            }

            return true;
        }

        public DefUnitBuildLvInfoS DeepClone()
        {
            // Fields are assigned one by one here. A new field added to the class must also be
            // added here, or the clone keeps that field's initializer value instead of the
            // source's.
            DefUnitBuildLvInfoS ret = new DefUnitBuildLvInfoS();
            ret.id = this.id.DeepClone();
            ret.needCastleLv = this.needCastleLv.DeepClone();
            ret.flagLv = this.flagLv.DeepClone();
            ret.campaignMaxTime = this.campaignMaxTime.DeepClone();
            ret.defendRegionWidth = this.defendRegionWidth.DeepClone();
            ret.defendRegionHeight = this.defendRegionHeight.DeepClone();
            ret.attackRegionWidth = this.attackRegionWidth.DeepClone();
            ret.attackRegionHeight = this.attackRegionHeight.DeepClone();
            ret.resType = this.resType.DeepClone();
            ret.costResNum = this.costResNum.DeepClone();
            ret.costTime = this.costTime.DeepClone();
            ret.timeEveryDiamand = this.timeEveryDiamand.DeepClone();
            ret.maxHeroNum = this.maxHeroNum.DeepClone();
            ret.maxSoldierPopulation = this.maxSoldierPopulation.DeepClone();
            ret.maxTowerPopulation = this.maxTowerPopulation.DeepClone();
            int count = defTowerInfoList.Count;
            ret.defTowerInfoList.Clear();
            for (int idx = 0; idx < count; idx++)
            {
                ret.defTowerInfoList.Add(defTowerInfoList[idx].DeepClone());
            }

            return ret;
        }
    }

    /// <summary>
    /// Top of the defence-building tree: id and mapFileID, then a count-prefixed list of
    /// DefUnitBuildLvInfoS. Each of those carries its own tower list, so one message holds three
    /// levels of nesting.
    /// </summary>
    public class DefUnitBuildInfoS : ProtocolBase
    {
        public BYTE id = new BYTE();
        public DWORD mapFileID = new DWORD();
        public  List<DefUnitBuildLvInfoS> lvInfo = new List<DefUnitBuildLvInfoS>();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(mapFileID);
            // The level count follows mapFileID. Each level then writes its scalars, its tower
            // count and its towers before the next level starts.
            msg.Write((byte)lvInfo.Count);
            for (int idx = 0; idx < lvInfo.Count; idx++)
            {
                msg.Write(lvInfo[idx]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref id);
            msg.Read(ref mapFileID);
            lvInfo.Clear();
            byte length = 0;
            msg.Read(ref length);
            for (int idx = 0; idx < length; idx++)
            {
                DefUnitBuildLvInfoS temp = new DefUnitBuildLvInfoS();
                msg.Read(ref temp);
                lvInfo.Add(temp);
            }

            return true;
        }

        public DefUnitBuildInfoS DeepClone()
        {
            DefUnitBuildInfoS ret = new DefUnitBuildInfoS();
            ret.id = this.id.DeepClone();
            ret.mapFileID = this.mapFileID.DeepClone();
            int count = lvInfo.Count;
            ret.lvInfo.Clear();
            for (int idx = 0; idx < count; idx++)
            {
                // Recurses through DefUnitBuildLvInfoS.DeepClone, which in turn clones each tower
                // entry, so every level and tower in the clone is a new instance.
                ret.lvInfo.Add(lvInfo[idx].DeepClone());
            }

            return ret;
        }
    }

    /// <summary>
    /// Three WORDs (id, recoverCD, stkLimit) written and read in that order. It is the element type
    /// of AtkUnitBuildLvInfoS.productUnitIDList.
    /// </summary>
    public class UnitIndexStruct : ProtocolBase
    {
        public WORD id = new WORD();
        public WORD recoverCD = new WORD();
        public WORD stkLimit = new WORD();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(recoverCD);
            msg.Write(stkLimit);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref id);
            msg.Read(ref recoverCD);
            msg.Read(ref stkLimit);
            return true;
        }

        public UnitIndexStruct DeepClone()
        {
            return new UnitIndexStruct
            {
                id = this.id.DeepClone(),
                recoverCD = this.recoverCD.DeepClone(),
                stkLimit = this.stkLimit.DeepClone(),
            };
        }
    }

    /// <summary>
    /// A TIME_SEC sits between two WORDs, so this record's width depends on what NetMsg writes and
    /// reads for a TIME_SEC.
    /// </summary>
    public class UnitStockStruct : ProtocolBase
    {
        public WORD id = new WORD();
        public TIME_SEC lastAddTime = new TIME_SEC();
        public WORD stockNum = new WORD();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(lastAddTime);
            msg.Write(stockNum);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref id);
            msg.Read(ref lastAddTime);
            msg.Read(ref stockNum);
            return true;
        }

        public UnitStockStruct DeepClone()
        {
            return new UnitStockStruct
            {
                id = this.id.DeepClone(),
                lastAddTime = this.lastAddTime.DeepClone(),
                stockNum = this.stockNum.DeepClone(),
            };
        }
    }

    /// <summary>
    /// A BYTE id and a count-prefixed list of UnitIndexStruct. For example, a level with two units
    /// encodes id, count 2, then two triples of WORDs.
    /// </summary>
    public class AtkUnitBuildLvInfoS : ProtocolBase
    {
        public BYTE id = new BYTE();
        public  List<UnitIndexStruct> productUnitIDList = new List<UnitIndexStruct>();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write((byte)productUnitIDList.Count);
            for (int idx = 0; idx < productUnitIDList.Count; idx++)
            {
                msg.Write(productUnitIDList[idx]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref id);
            productUnitIDList.Clear();
            byte length = 0;
            msg.Read(ref length);
            for (int idx = 0; idx < length; idx++)
            {
                UnitIndexStruct temp = new UnitIndexStruct();
                msg.Read(ref temp);
                productUnitIDList.Add(temp);
            }

            return true;
        }

        public AtkUnitBuildLvInfoS DeepClone()
        {
            AtkUnitBuildLvInfoS ret = new AtkUnitBuildLvInfoS();
            ret.id = this.id.DeepClone();
            int count = productUnitIDList.Count;
            ret.productUnitIDList.Clear();
            for (int idx = 0; idx < count; idx++)
            {
                ret.productUnitIDList.Add(productUnitIDList[idx].DeepClone());
            }

            return ret;
        }
    }

    /// <summary>
    /// Top of the attack-building tree. Its id is a WORD while each level's id is a BYTE, so the
    /// two ids take different widths on the wire.
    /// </summary>
    public class AtkUnitBuildInfoS : ProtocolBase
    {
        public WORD id = new WORD();
        public  List<AtkUnitBuildLvInfoS> atkUnitBuildLvInfo = new List<AtkUnitBuildLvInfoS>();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write((byte)atkUnitBuildLvInfo.Count);
            for (int idx = 0; idx < atkUnitBuildLvInfo.Count; idx++)
            {
                msg.Write(atkUnitBuildLvInfo[idx]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           // id first, then the level count byte, matching the order in WriteToMsg.
           msg.Read(ref id);
            atkUnitBuildLvInfo.Clear();
            byte length = 0;
            msg.Read(ref length);
            for (int idx = 0; idx < length; idx++)
            {
                AtkUnitBuildLvInfoS temp = new AtkUnitBuildLvInfoS();
                msg.Read(ref temp);
                atkUnitBuildLvInfo.Add(temp);
            }

            return true;
        }

        public AtkUnitBuildInfoS DeepClone()
        {
            AtkUnitBuildInfoS ret = new AtkUnitBuildInfoS();
            ret.id = this.id.DeepClone();
            int count = atkUnitBuildLvInfo.Count;
            ret.atkUnitBuildLvInfo.Clear();
            for (int idx = 0; idx < count; idx++)
            {
                ret.atkUnitBuildLvInfo.Add(atkUnitBuildLvInfo[idx].DeepClone());
            }

            return ret;
        }
    }

    /// <summary>
    /// Pairs a WORD id with a BYTE canUpgradeUnitLevel. It is the element type of
    /// ScienceBuildLvInfoS.UpgradeUnitInfo.
    /// </summary>
    public class ScienceBuildUpgradeUnitInfoS : ProtocolBase
    {
        public WORD id = new WORD();
        public BYTE canUpgradeUnitLevel = new BYTE();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(canUpgradeUnitLevel);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref id);
            msg.Read(ref canUpgradeUnitLevel);

            return true;
        }

        public ScienceBuildUpgradeUnitInfoS DeepClone()
        {
            return new ScienceBuildUpgradeUnitInfoS
            {
                id = this.id.DeepClone(),
                canUpgradeUnitLevel = this.canUpgradeUnitLevel.DeepClone(),
            };
        }
    }

    /// <summary>
    /// A BYTE id, then a count-prefixed UpgradeUnitInfo list. This record is nested under
    /// ScienceBuildInfoS.
    /// </summary>
    public class ScienceBuildLvInfoS : ProtocolBase
    {
        public BYTE id = new BYTE();
        public List<ScienceBuildUpgradeUnitInfoS> UpgradeUnitInfo = new List<ScienceBuildUpgradeUnitInfoS>();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write((byte)UpgradeUnitInfo.Count);
            for (int idx = 0; idx < UpgradeUnitInfo.Count; idx++)
            {
                msg.Write(UpgradeUnitInfo[idx]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref id);
            UpgradeUnitInfo.Clear();
            byte length = 0;
            msg.Read(ref length);
            for (int idx = 0; idx < length; idx++)
            {
                ScienceBuildUpgradeUnitInfoS temp = new ScienceBuildUpgradeUnitInfoS();
                msg.Read(ref temp);
                UpgradeUnitInfo.Add(temp);
            }

            return true;
        }

        public ScienceBuildLvInfoS DeepClone()
        {
            ScienceBuildLvInfoS ret = new ScienceBuildLvInfoS();
            ret.id = this.id.DeepClone();
            int count = UpgradeUnitInfo.Count;
            ret.UpgradeUnitInfo.Clear();
            for (int idx = 0; idx < count; idx++)
            {
                ret.UpgradeUnitInfo.Add(UpgradeUnitInfo[idx].DeepClone());
            }

            return ret;
        }
    }

    /// <summary>
    /// Top of the science-building tree: a WORD id and a count byte, then each ScienceBuildLvInfoS
    /// with its own id, count byte and entries. Reading must therefore follow all three levels
    /// depth-first.
    /// </summary>
    public class ScienceBuildInfoS : ProtocolBase
    {
        public WORD id = new WORD();
        public  List<ScienceBuildLvInfoS> scienceBuildLvInfo = new List<ScienceBuildLvInfoS>();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write((byte)scienceBuildLvInfo.Count);
            for (int idx = 0; idx < scienceBuildLvInfo.Count; idx++)
            {
                msg.Write(scienceBuildLvInfo[idx]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
           msg.Read(ref id);
            scienceBuildLvInfo.Clear();
            byte length = 0;
            msg.Read(ref length);
            for (int idx = 0; idx < length; idx++)
            {
                ScienceBuildLvInfoS temp = new ScienceBuildLvInfoS();
                msg.Read(ref temp);
                scienceBuildLvInfo.Add(temp);
            }

            return true;
        }

        public ScienceBuildInfoS DeepClone()
        {
            ScienceBuildInfoS ret = new ScienceBuildInfoS();
            ret.id = this.id.DeepClone();
            int count = scienceBuildLvInfo.Count;
            ret.scienceBuildLvInfo.Clear();
            for (int idx = 0; idx < count; idx++)
            {
                // Cloning recurses through ScienceBuildLvInfoS.DeepClone, which clones each
                // upgrade entry in turn, so the whole tree is rebuilt from new instances.
                ret.scienceBuildLvInfo.Add(scienceBuildLvInfo[idx].DeepClone());
            }

            return ret;
        }
    }
}
