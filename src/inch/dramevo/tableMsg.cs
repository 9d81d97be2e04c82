/*
 * Serializes table rows for units, heroes, models, buildings, the mall and instances to and from a
 * NetMsg. Each class derives from ProtocolBase and overrides WriteToMsg and ReadFromMsg, which
 * move the same fields in the same fixed order through the generic Write and Read of NetMsg, so
 * the write order and the read order must stay identical. A list goes out as a one-byte count
 * followed by its elements. Nested rows such as LvItem, GoodIdList or InstanceUnitInfo go through
 * their own Write and Read calls inside the parent's loop. DeepClone builds a new object whose
 * fields and list entries each come from their own DeepClone.
 */
using System.Collections.Generic;

namespace inch.dramevo
{
    /// <summary>
    /// 单位类型表
    /// </summary>
    public class UnitsTypeInfo : ProtocolBase
    {
        /// <summary>
        /// Row key and the first value on the wire, so a change to its type shifts every later
        /// field in the stream.
        /// </summary>
        public BYTE id = new BYTE();
        /// <summary>
        /// 类型名字
        /// </summary>
        public WORD unitsTypeStrID = new WORD();
        /// <summary>
        /// The field initializers already allocate every wrapper, so a freshly constructed instance
        /// can be handed straight to ReadFromMsg.
        /// </summary>
        public UnitsTypeInfo()
        {
        }
        /// <summary>
        /// Writes id and then unitsTypeStrID. ReadFromMsg reads them in the same order, so the two
        /// methods must be edited together.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<BYTE>(this.id);
            msg.Write<WORD>(this.unitsTypeStrID);
        }
        /// <summary>
        /// Overwrites both fields through ref in write order. It always returns true, whatever the
        /// reads encountered.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<BYTE>(ref this.id);
            msg.Read<WORD>(ref this.unitsTypeStrID);
            return true;
        }
        /// <summary>
        /// Builds a new row from each field's own DeepClone rather than assigning this instance's
        /// wrapper references.
        /// </summary>
        public UnitsTypeInfo DeepClone()
        {
            return new UnitsTypeInfo
            {
                id = this.id.DeepClone(),
                unitsTypeStrID = this.unitsTypeStrID.DeepClone()
            };
        }
    }
    /// <summary>
    /// 攻击类型表
    /// </summary>
    public class AttackTypeInfo : ProtocolBase
    {
        /// <summary>
        /// Row key. Like the other single-row tables here, it is written before its one string ID.
        /// </summary>
        public BYTE id = new BYTE();
        /// <summary>
        /// 攻击类型字符
        /// </summary>
        public WORD attackTypeStrID = new WORD();
        public AttackTypeInfo()
        {
        }
        /// <summary>
        /// The layout is a BYTE id followed by a WORD string ID, the same shape as UnitsTypeInfo
        /// but a separate type.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<BYTE>(this.id);
            msg.Write<WORD>(this.attackTypeStrID);
        }
        /// <summary>
        /// Reads back in write order and always reports success.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<BYTE>(ref this.id);
            msg.Read<WORD>(ref this.attackTypeStrID);
            return true;
        }
        /// <summary>
        /// Each field comes from that field's DeepClone, so the copy holds no field references
        /// taken directly from this row.
        /// </summary>
        public AttackTypeInfo DeepClone()
        {
            return new AttackTypeInfo
            {
                id = this.id.DeepClone(),
                attackTypeStrID = this.attackTypeStrID.DeepClone()
            };
        }
    }
    /// <summary>
    /// 押运单位消耗表。
    /// </summary>
    public class UnitConsumeLvInfoC : ProtocolBase
    {
        /// <summary>
        /// Level key of this consumption row. UnitConsumeInfoC collects these rows in a list under
        /// one unit ID.
        /// </summary>
        public BYTE id = new BYTE();
        /// <summary>
        /// 默认为资源类型。1:能源;2:金属资源
        /// </summary>
        public BYTE ResTypeID = new BYTE();
        /// <summary>
        /// 需要具体资源ID
        /// </summary>
        public BYTE ResIndexID = new BYTE();
        /// <summary>
        /// 需要具体资源数量
        /// </summary>
        public DWORD NeedResNum = new DWORD();
        /// <summary>
        /// 押运时间
        /// </summary>
        public DWORD costTime = new DWORD();
        /// <summary>
        /// 押运每点时间可缩短时间
        /// </summary>
        public WORD timeEveryDiamand = new WORD();
        /// <summary>
        /// Initializers have already created all six wrappers, so nothing is left to set here.
        /// </summary>
        public UnitConsumeLvInfoC()
        {
        }
        /// <summary>
        /// Six values go out in the order BYTE, BYTE, BYTE, DWORD, DWORD, WORD. Any change in the
        /// order or the type at one position misaligns every field the reader takes after it.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<BYTE>(this.id);
            msg.Write<BYTE>(this.ResTypeID);
            msg.Write<BYTE>(this.ResIndexID);
            msg.Write<DWORD>(this.NeedResNum);
            msg.Write<DWORD>(this.costTime);
            msg.Write<WORD>(this.timeEveryDiamand);
        }
        /// <summary>
        /// Mirrors WriteToMsg position by position with the same wrapper types, then returns true
        /// unconditionally.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<BYTE>(ref this.id);
            msg.Read<BYTE>(ref this.ResTypeID);
            msg.Read<BYTE>(ref this.ResIndexID);
            msg.Read<DWORD>(ref this.NeedResNum);
            msg.Read<DWORD>(ref this.costTime);
            msg.Read<WORD>(ref this.timeEveryDiamand);
            return true;
        }
        /// <summary>
        /// The copy gets each of the six fields from its DeepClone.
        /// </summary>
        public UnitConsumeLvInfoC DeepClone()
        {
            return new UnitConsumeLvInfoC
            {
                id = this.id.DeepClone(),
                ResTypeID = this.ResTypeID.DeepClone(),
                ResIndexID = this.ResIndexID.DeepClone(),
                NeedResNum = this.NeedResNum.DeepClone(),
                costTime = this.costTime.DeepClone(),
                timeEveryDiamand = this.timeEveryDiamand.DeepClone()
            };
        }
    }
    /// <summary>
    /// Pairs a WORD unit ID with a variable-length list of UnitConsumeLvInfoC rows.
    /// </summary>
    public class UnitConsumeInfoC : ProtocolBase
    {
        /// <summary>
        /// 押运单位ID
        /// </summary>
        public WORD id = new WORD();
        /// <summary>
        /// Sent as a one-byte count followed by each row's six-field layout.
        /// </summary>
        public List<UnitConsumeLvInfoC> unitConsumeLvInfo = new List<UnitConsumeLvInfoC>();
        public UnitConsumeInfoC()
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(this.id);
            // The count is cast to byte, so the stream stays consistent only while the list holds
            // at most 255 rows. For example, 3 rows write the byte 3 and then 3 nested rows.
            byte unitConsumeLvInfoCounter = (byte)this.unitConsumeLvInfo.Count;
            msg.Write(unitConsumeLvInfoCounter);
            // The loop bound is the list's own Count, not the byte just written. The reader,
            // however, loops exactly as many times as the byte says.
            for (int unitConsumeLvInfoIter = 0; unitConsumeLvInfoIter < this.unitConsumeLvInfo.Count; ++unitConsumeLvInfoIter)
            {
                // The nested row goes through the generic Write, so its bytes follow the layout of
                // UnitConsumeLvInfoC.
                msg.Write<UnitConsumeLvInfoC>(this.unitConsumeLvInfo[unitConsumeLvInfoIter]);
            }
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            // id comes first because the writer puts it before the count byte.
            msg.Read<WORD>(ref this.id);
            // Emptying the list first keeps a reused instance from appending a second message's
            // rows to the first message's rows.
            this.unitConsumeLvInfo.Clear();
            // Starts at 0 and is then filled by Read. With a count of 0 the loop body never runs
            // and the list stays empty.
            byte unitConsumeLvInfoCount = 0;
            msg.Read(ref unitConsumeLvInfoCount);
            for (int unitConsumeLvInfoIter = 0; unitConsumeLvInfoIter < unitConsumeLvInfoCount; ++unitConsumeLvInfoIter)
            {
                // A fresh row on each pass, so the entries in the list are distinct objects.
                UnitConsumeLvInfoC newUnitConsumeLvInfo = new UnitConsumeLvInfoC();
                // Passed by ref, so the object added below is whatever the variable holds after
                // Read returns.
                msg.Read<UnitConsumeLvInfoC>(ref newUnitConsumeLvInfo);
                this.unitConsumeLvInfo.Add(newUnitConsumeLvInfo);
            }
            return true;
        }
        public UnitConsumeInfoC DeepClone()
        {
            // The constructor already gives other an empty list.
            UnitConsumeInfoC other = new UnitConsumeInfoC();
            other.id = this.id.DeepClone();
            {
                int cnt = this.unitConsumeLvInfo.Count;
                // Clears the list the constructor just created, which already starts empty.
                other.unitConsumeLvInfo.Clear();
                for (int i = 0; i < cnt; ++i)
                {
                    // Each level row is deep-cloned, so editing a row in the copy does not touch
                    // this instance's rows.
                    other.unitConsumeLvInfo.Add(this.unitConsumeLvInfo[i].DeepClone());
                }
            }
            return other;
        }
    }
    /// <summary>
    /// A WORD hero ID followed by one-byte-counted LvItem rows.
    /// </summary>
    public class HeroRestInfo : ProtocolBase
    {
        /// <summary>
        /// 英雄ID
        /// </summary>
        public WORD id = new WORD();
        /// <summary>
        /// Holds at most 255 entries for the count byte below to match the loop that follows it.
        /// </summary>
        public List<LvItem> LvInfoList = new List<LvItem>();
        public HeroRestInfo()
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(this.id);
            // One byte of count, then each LvItem's six WORDs. For example, 2 items give the count
            // 2 followed by 12 WORD values.
            byte LvInfoListCounter = (byte)this.LvInfoList.Count;
            msg.Write(LvInfoListCounter);
            for (int LvInfoListIter = 0; LvInfoListIter < this.LvInfoList.Count; ++LvInfoListIter)
            {
                msg.Write<LvItem>(this.LvInfoList[LvInfoListIter]);
            }
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<WORD>(ref this.id);
            // Cleared before reading so that only the current message's items remain.
            this.LvInfoList.Clear();
            byte LvInfoListCount = 0;
            msg.Read(ref LvInfoListCount);
            for (int LvInfoListIter = 0; LvInfoListIter < LvInfoListCount; ++LvInfoListIter)
            {
                // A new LvItem for each pass. Read receives it by ref and the resulting reference
                // is stored.
                LvItem newLvInfo = new LvItem();
                msg.Read<LvItem>(ref newLvInfo);
                this.LvInfoList.Add(newLvInfo);
            }
            return true;
        }
        public HeroRestInfo DeepClone()
        {
            // The copy keeps the list order, because items are appended by index from 0 upward.
            HeroRestInfo other = new HeroRestInfo();
            other.id = this.id.DeepClone();
            {
                int cnt = this.LvInfoList.Count;
                other.LvInfoList.Clear();
                for (int i = 0; i < cnt; ++i)
                {
                    other.LvInfoList.Add(this.LvInfoList[i].DeepClone());
                }
            }
            return other;
        }
    }
    /// <summary>
    /// 英雄休息等信息
    /// </summary>
    public class LvItem : ProtocolBase
    {
        /// <summary>
        /// 等级
        /// </summary>
        public WORD id = new WORD();
        /// <summary>
        /// These fields carry no description here. Only their order and their WORD type fix where
        /// they sit on the wire.
        /// </summary>
        public WORD restLimit = new WORD();
        public WORD numConsume = new WORD();
        public WORD numConsumeHard = new WORD();
        public WORD timeEveryPoint = new WORD();
        public WORD tmEveryDia = new WORD();
        /// <summary>
        /// Every field is already initialized, so a fresh LvItem can be read into directly by
        /// HeroRestInfo.ReadFromMsg.
        /// </summary>
        public LvItem()
        {
        }
        /// <summary>
        /// Six WORDs in fixed order, starting with id. HeroRestInfo relies on this exact layout for
        /// each list entry.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(this.id);
            msg.Write<WORD>(this.restLimit);
            msg.Write<WORD>(this.numConsume);
            msg.Write<WORD>(this.numConsumeHard);
            msg.Write<WORD>(this.timeEveryPoint);
            msg.Write<WORD>(this.tmEveryDia);
        }
        /// <summary>
        /// Reads the six WORDs in write order and returns true regardless of what the reads did.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<WORD>(ref this.id);
            msg.Read<WORD>(ref this.restLimit);
            msg.Read<WORD>(ref this.numConsume);
            msg.Read<WORD>(ref this.numConsumeHard);
            msg.Read<WORD>(ref this.timeEveryPoint);
            msg.Read<WORD>(ref this.tmEveryDia);
            return true;
        }
        /// <summary>
        /// Used by HeroRestInfo.DeepClone to copy each list entry one field at a time.
        /// </summary>
        public LvItem DeepClone()
        {
            return new LvItem
            {
                id = this.id.DeepClone(),
                restLimit = this.restLimit.DeepClone(),
                numConsume = this.numConsume.DeepClone(),
                numConsumeHard = this.numConsumeHard.DeepClone(),
                timeEveryPoint = this.timeEveryPoint.DeepClone(),
                tmEveryDia = this.tmEveryDia.DeepClone()
            };
        }
    }
    /// <summary>
    /// 动作、表情、派系皮肤表
    /// </summary>
    public class UnitExpressionC : ProtocolBase
    {
        /// <summary>
        /// Row key. It precedes the three expression values on the wire.
        /// </summary>
        public WORD id = new WORD();
        /// <summary>
        /// 普通表情
        /// </summary>
        public WORD Normal = new WORD();
        /// <summary>
        /// 笑脸
        /// </summary>
        public WORD Smile = new WORD();
        /// <summary>
        /// 惊喜
        /// </summary>
        public WORD Surprise = new WORD();
        public UnitExpressionC()
        {
        }
        /// <summary>
        /// Four WORDs: id, Normal, Smile, Surprise. ReadFromMsg must keep this order.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(this.id);
            msg.Write<WORD>(this.Normal);
            msg.Write<WORD>(this.Smile);
            msg.Write<WORD>(this.Surprise);
        }
        /// <summary>
        /// Restores the four WORDs in write order, then returns true.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<WORD>(ref this.id);
            msg.Read<WORD>(ref this.Normal);
            msg.Read<WORD>(ref this.Smile);
            msg.Read<WORD>(ref this.Surprise);
            return true;
        }
        /// <summary>
        /// Builds a copy from the DeepClone of each of the four fields.
        /// </summary>
        public UnitExpressionC DeepClone()
        {
            return new UnitExpressionC
            {
                id = this.id.DeepClone(),
                Normal = this.Normal.DeepClone(),
                Smile = this.Smile.DeepClone(),
                Surprise = this.Surprise.DeepClone()
            };
        }
    }
    /// <summary>
    /// 模型表
    /// </summary>
    public class ModelBaseInfo : ProtocolBase
    {
        /// <summary>
        /// 模型ID
        /// </summary>
        public WORD id = new WORD();
        /// <summary>
        /// 模型名字
        /// </summary>
        public ProtoString name = new ProtoString();
        /// <summary>
        /// 模型文件路径
        /// </summary>
        public ProtoString prefabName = new ProtoString();
        /// <summary>
        /// Float values here carry no description. Their place in the sequence is what the reader
        /// relies on.
        /// </summary>
        public Float scale = new Float();
        public Float idleHeight = new Float();
        /// <summary>
        /// 鼠标点击模型的距离
        /// </summary>
        public Float selectedRange = new Float();
        /// <summary>
        /// 替换的shader贴图
        /// </summary>
        public ProtoString replaceMat = new ProtoString();
        /// <summary>
        /// 血条X偏移量
        /// </summary>
        public WORD hpBarX = new WORD();
        /// <summary>
        /// 血条Y偏移量
        /// </summary>
        public WORD hpBarY = new WORD();
        /// <summary>
        /// 血条Z偏移量
        /// </summary>
        public WORD hpBarZ = new WORD();
        /// <summary>
        /// ExpectedSpd and OffsetY are the last two values in the layout, after the three hpBar
        /// WORDs.
        /// </summary>
        public Float ExpectedSpd = new Float();
        public Float OffsetY = new Float();
        public ModelBaseInfo()
        {
        }
        /// <summary>
        /// Strings sit between numeric values: name and prefabName follow id, and replaceMat
        /// follows the three Floats. Reading a string at any other position would misalign every
        /// field after it.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(this.id);
            msg.Write<ProtoString>(this.name);
            msg.Write<ProtoString>(this.prefabName);
            msg.Write<Float>(this.scale);
            msg.Write<Float>(this.idleHeight);
            msg.Write<Float>(this.selectedRange);
            msg.Write<ProtoString>(this.replaceMat);
            msg.Write<WORD>(this.hpBarX);
            msg.Write<WORD>(this.hpBarY);
            msg.Write<WORD>(this.hpBarZ);
            msg.Write<Float>(this.ExpectedSpd);
            msg.Write<Float>(this.OffsetY);
        }
        /// <summary>
        /// Must match WriteToMsg position by position, twelve values in all. It returns true
        /// unconditionally.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<WORD>(ref this.id);
            msg.Read<ProtoString>(ref this.name);
            msg.Read<ProtoString>(ref this.prefabName);
            msg.Read<Float>(ref this.scale);
            msg.Read<Float>(ref this.idleHeight);
            msg.Read<Float>(ref this.selectedRange);
            msg.Read<ProtoString>(ref this.replaceMat);
            msg.Read<WORD>(ref this.hpBarX);
            msg.Read<WORD>(ref this.hpBarY);
            msg.Read<WORD>(ref this.hpBarZ);
            msg.Read<Float>(ref this.ExpectedSpd);
            msg.Read<Float>(ref this.OffsetY);
            return true;
        }
        /// <summary>
        /// ProtoString fields are cloned through their DeepClone as well, not shared by reference.
        /// </summary>
        public ModelBaseInfo DeepClone()
        {
            return new ModelBaseInfo
            {
                id = this.id.DeepClone(),
                name = this.name.DeepClone(),
                prefabName = this.prefabName.DeepClone(),
                scale = this.scale.DeepClone(),
                idleHeight = this.idleHeight.DeepClone(),
                selectedRange = this.selectedRange.DeepClone(),
                replaceMat = this.replaceMat.DeepClone(),
                hpBarX = this.hpBarX.DeepClone(),
                hpBarY = this.hpBarY.DeepClone(),
                hpBarZ = this.hpBarZ.DeepClone(),
                ExpectedSpd = this.ExpectedSpd.DeepClone(),
                OffsetY = this.OffsetY.DeepClone()
            };
        }
    }
    /// <summary>
    /// Building model row: a WORD ID, three prefab strings, Floats and a material string, in that
    /// order.
    /// </summary>
    public class BuildingModelInfo : ProtocolBase
    {
        /// <summary>
        /// 建筑ID
        /// </summary>
        public WORD id = new WORD();
        /// <summary>
        /// The three prefab strings go out back to back, in the order normal, damaged, scaffold.
        /// </summary>
        public ProtoString normalPrefab = new ProtoString();
        public ProtoString damagedPrefab = new ProtoString();
        public ProtoString scaffoldPrefab = new ProtoString();
        public Float scale = new Float();
        public Float boundWidth = new Float();
        public Float boundHeight = new Float();
        public ProtoString replaceMat = new ProtoString();
        public Float actionHeight = new Float();
        public BuildingModelInfo()
        {
        }
        /// <summary>
        /// Nine values. replaceMat comes between boundHeight and actionHeight, so those two Floats
        /// are not adjacent on the wire.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(this.id);
            msg.Write<ProtoString>(this.normalPrefab);
            msg.Write<ProtoString>(this.damagedPrefab);
            msg.Write<ProtoString>(this.scaffoldPrefab);
            msg.Write<Float>(this.scale);
            msg.Write<Float>(this.boundWidth);
            msg.Write<Float>(this.boundHeight);
            msg.Write<ProtoString>(this.replaceMat);
            msg.Write<Float>(this.actionHeight);
        }
        /// <summary>
        /// Reads the nine values in write order and returns true.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<WORD>(ref this.id);
            msg.Read<ProtoString>(ref this.normalPrefab);
            msg.Read<ProtoString>(ref this.damagedPrefab);
            msg.Read<ProtoString>(ref this.scaffoldPrefab);
            msg.Read<Float>(ref this.scale);
            msg.Read<Float>(ref this.boundWidth);
            msg.Read<Float>(ref this.boundHeight);
            msg.Read<ProtoString>(ref this.replaceMat);
            msg.Read<Float>(ref this.actionHeight);
            return true;
        }
        /// <summary>
        /// The copy gets each of the nine fields from its DeepClone.
        /// </summary>
        public BuildingModelInfo DeepClone()
        {
            return new BuildingModelInfo
            {
                id = this.id.DeepClone(),
                normalPrefab = this.normalPrefab.DeepClone(),
                damagedPrefab = this.damagedPrefab.DeepClone(),
                scaffoldPrefab = this.scaffoldPrefab.DeepClone(),
                scale = this.scale.DeepClone(),
                boundWidth = this.boundWidth.DeepClone(),
                boundHeight = this.boundHeight.DeepClone(),
                replaceMat = this.replaceMat.DeepClone(),
                actionHeight = this.actionHeight.DeepClone()
            };
        }
    }
    /// <summary>
    /// A shorter building model row: an ID, one prefab string and three Floats.
    /// </summary>
    public class AlBuildingModelInfo : ProtocolBase
    {
        /// <summary>
        /// 领地建筑ID
        /// </summary>
        public WORD id = new WORD();
        public ProtoString normalPrefab = new ProtoString();
        public Float boundWidth = new Float();
        public Float boundHeight = new Float();
        public Float actionHeight = new Float();
        public AlBuildingModelInfo()
        {
        }
        /// <summary>
        /// Writes id, normalPrefab, boundWidth, boundHeight, actionHeight. It has no scale or
        /// replaceMat, unlike BuildingModelInfo, so the two layouts are not interchangeable.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(this.id);
            msg.Write<ProtoString>(this.normalPrefab);
            msg.Write<Float>(this.boundWidth);
            msg.Write<Float>(this.boundHeight);
            msg.Write<Float>(this.actionHeight);
        }
        /// <summary>
        /// Reads the five values in write order and reports success unconditionally.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<WORD>(ref this.id);
            msg.Read<ProtoString>(ref this.normalPrefab);
            msg.Read<Float>(ref this.boundWidth);
            msg.Read<Float>(ref this.boundHeight);
            msg.Read<Float>(ref this.actionHeight);
            return true;
        }
        /// <summary>
        /// Field-by-field DeepClone into a new row.
        /// </summary>
        public AlBuildingModelInfo DeepClone()
        {
            return new AlBuildingModelInfo
            {
                id = this.id.DeepClone(),
                normalPrefab = this.normalPrefab.DeepClone(),
                boundWidth = this.boundWidth.DeepClone(),
                boundHeight = this.boundHeight.DeepClone(),
                actionHeight = this.actionHeight.DeepClone()
            };
        }
    }
    /// <summary>
    /// Wraps a single DWORD so it can be a list element of MallPageInfoC.PageGoodList. On the wire
    /// it is just that DWORD.
    /// </summary>
    public class GoodIdList : ProtocolBase
    {
        public DWORD id = new DWORD();
        public GoodIdList()
        {
        }
        /// <summary>
        /// Writes only id, so each list entry adds one DWORD after the parent's count byte.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(this.id);
        }
        /// <summary>
        /// Reads the one DWORD back and returns true.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<DWORD>(ref this.id);
            return true;
        }
        public GoodIdList DeepClone()
        {
            return new GoodIdList
            {
                id = this.id.DeepClone()
            };
        }
    }
    /// <summary>
    /// A DWORD ID and a list of bare DWORD item values, with no wrapper row per element.
    /// </summary>
    public class CellarTabInfo : ProtocolBase
    {
        public DWORD id = new DWORD();
        /// <summary>
        /// Elements are DWORD wrappers written directly, unlike PageGoodList, which wraps each
        /// value in GoodIdList.
        /// </summary>
        public List<DWORD> itemList = new List<DWORD>();
        public CellarTabInfo()
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(this.id);
            // The count goes out as one byte before the items, so the list must hold at most 255
            // values for reader and writer to agree.
            byte itemListCounter = (byte)this.itemList.Count;
            msg.Write(itemListCounter);
            for (int itemListIter = 0; itemListIter < this.itemList.Count; ++itemListIter)
            {
                msg.Write<DWORD>(this.itemList[itemListIter]);
            }
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<DWORD>(ref this.id);
            // Cleared so that a reused instance holds only the items of the message being read.
            this.itemList.Clear();
            byte itemListCount = 0;
            msg.Read(ref itemListCount);
            for (int itemListIter = 0; itemListIter < itemListCount; ++itemListIter)
            {
                // A new DWORD per item, so the list entries are separate wrapper objects.
                DWORD newItem = new DWORD();
                msg.Read<DWORD>(ref newItem);
                this.itemList.Add(newItem);
            }
            return true;
        }
        /// <summary>
        /// Items are copied through DWORD.DeepClone in index order.
        /// </summary>
        public CellarTabInfo DeepClone()
        {
            CellarTabInfo other = new CellarTabInfo();
            other.id = this.id.DeepClone();
            {
                int cnt = this.itemList.Count;
                other.itemList.Clear();
                for (int i = 0; i < cnt; ++i)
                {
                    other.itemList.Add(this.itemList[i].DeepClone());
                }
            }
            return other;
        }
    }
    /// <summary>
    /// A mall page: four DWORD header values, then a byte-counted list of GoodIdList rows.
    /// </summary>
    public class MallPageInfoC : ProtocolBase
    {
        public DWORD id = new DWORD();
        public DWORD PageName = new DWORD();
        public DWORD PageDesc = new DWORD();
        public DWORD PageIcon = new DWORD();
        /// <summary>
        /// Each entry adds a single DWORD on the wire.
        /// </summary>
        public List<GoodIdList> PageGoodList = new List<GoodIdList>();
        public MallPageInfoC()
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(this.id);
            msg.Write<DWORD>(this.PageName);
            msg.Write<DWORD>(this.PageDesc);
            msg.Write<DWORD>(this.PageIcon);
            // For example, a page with 2 goods writes four header DWORDs, the byte 2, then two
            // DWORDs. More than 255 goods cannot be described by this one-byte count.
            byte PageGoodListCounter = (byte)this.PageGoodList.Count;
            msg.Write(PageGoodListCounter);
            for (int PageGoodListIter = 0; PageGoodListIter < this.PageGoodList.Count; ++PageGoodListIter)
            {
                msg.Write<GoodIdList>(this.PageGoodList[PageGoodListIter]);
            }
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<DWORD>(ref this.id);
            msg.Read<DWORD>(ref this.PageName);
            msg.Read<DWORD>(ref this.PageDesc);
            msg.Read<DWORD>(ref this.PageIcon);
            // The list is reset only after the four header fields have been read, following the
            // write order.
            this.PageGoodList.Clear();
            byte PageGoodListCount = 0;
            msg.Read(ref PageGoodListCount);
            for (int PageGoodListIter = 0; PageGoodListIter < PageGoodListCount; ++PageGoodListIter)
            {
                // New entry per iteration, stored after Read has filled it by ref.
                GoodIdList newPageGoodList = new GoodIdList();
                msg.Read<GoodIdList>(ref newPageGoodList);
                this.PageGoodList.Add(newPageGoodList);
            }
            return true;
        }
        public MallPageInfoC DeepClone()
        {
            // Header fields are copied first, then the list is rebuilt entry by entry.
            MallPageInfoC other = new MallPageInfoC();
            other.id = this.id.DeepClone();
            other.PageName = this.PageName.DeepClone();
            other.PageDesc = this.PageDesc.DeepClone();
            other.PageIcon = this.PageIcon.DeepClone();
            {
                int cnt = this.PageGoodList.Count;
                other.PageGoodList.Clear();
                for (int i = 0; i < cnt; ++i)
                {
                    other.PageGoodList.Add(this.PageGoodList[i].DeepClone());
                }
            }
            return other;
        }
    }
    /// <summary>
    /// A mall goods row of twenty fields. Eighteen are DWORDs, and the two BYTEs are the 8th
    /// (SellGoodType) and 12th (NeedMoneyType) values on the wire.
    /// </summary>
    public class MallGoodInfoC : ProtocolBase
    {
        public DWORD id = new DWORD();
        public DWORD GoodName = new DWORD();
        public DWORD ProduceId = new DWORD();
        public DWORD GoodDesc = new DWORD();
        public DWORD PageId = new DWORD();
        public DWORD GoodIconId = new DWORD();
        public DWORD GoodPctId = new DWORD();
        /// <summary>
        /// One of only two BYTE fields here. Giving it the same type as its neighbours would change
        /// the row's byte layout.
        /// </summary>
        public BYTE SellGoodType = new BYTE();
        public DWORD SellGoodId = new DWORD();
        public DWORD FirstSellNum = new DWORD();
        public DWORD NormalSellNum = new DWORD();
        public BYTE NeedMoneyType = new BYTE();
        public DWORD NeedMoneyId = new DWORD();
        public DWORD FirstNeedMoneyNum = new DWORD();
        public DWORD NormalNeedMoneyNum = new DWORD();
        public DWORD Discount = new DWORD();
        public DWORD LimitSellTime = new DWORD();
        public DWORD CoolTime = new DWORD();
        public DWORD GoodSellStartTime = new DWORD();
        public DWORD GoodSellEndTime = new DWORD();
        public MallGoodInfoC()
        {
        }
        /// <summary>
        /// Twenty values in a fixed order. A field added in the middle shifts every later value for
        /// any reader that has not been updated the same way.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(this.id);
            msg.Write<DWORD>(this.GoodName);
            msg.Write<DWORD>(this.ProduceId);
            msg.Write<DWORD>(this.GoodDesc);
            msg.Write<DWORD>(this.PageId);
            msg.Write<DWORD>(this.GoodIconId);
            msg.Write<DWORD>(this.GoodPctId);
            msg.Write<BYTE>(this.SellGoodType);
            msg.Write<DWORD>(this.SellGoodId);
            msg.Write<DWORD>(this.FirstSellNum);
            msg.Write<DWORD>(this.NormalSellNum);
            msg.Write<BYTE>(this.NeedMoneyType);
            msg.Write<DWORD>(this.NeedMoneyId);
            msg.Write<DWORD>(this.FirstNeedMoneyNum);
            msg.Write<DWORD>(this.NormalNeedMoneyNum);
            msg.Write<DWORD>(this.Discount);
            msg.Write<DWORD>(this.LimitSellTime);
            msg.Write<DWORD>(this.CoolTime);
            msg.Write<DWORD>(this.GoodSellStartTime);
            msg.Write<DWORD>(this.GoodSellEndTime);
        }
        /// <summary>
        /// Reads all twenty values in the order WriteToMsg uses, with BYTE reads at the same two
        /// positions, and returns true.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<DWORD>(ref this.id);
            msg.Read<DWORD>(ref this.GoodName);
            msg.Read<DWORD>(ref this.ProduceId);
            msg.Read<DWORD>(ref this.GoodDesc);
            msg.Read<DWORD>(ref this.PageId);
            msg.Read<DWORD>(ref this.GoodIconId);
            msg.Read<DWORD>(ref this.GoodPctId);
            msg.Read<BYTE>(ref this.SellGoodType);
            msg.Read<DWORD>(ref this.SellGoodId);
            msg.Read<DWORD>(ref this.FirstSellNum);
            msg.Read<DWORD>(ref this.NormalSellNum);
            msg.Read<BYTE>(ref this.NeedMoneyType);
            msg.Read<DWORD>(ref this.NeedMoneyId);
            msg.Read<DWORD>(ref this.FirstNeedMoneyNum);
            msg.Read<DWORD>(ref this.NormalNeedMoneyNum);
            msg.Read<DWORD>(ref this.Discount);
            msg.Read<DWORD>(ref this.LimitSellTime);
            msg.Read<DWORD>(ref this.CoolTime);
            msg.Read<DWORD>(ref this.GoodSellStartTime);
            msg.Read<DWORD>(ref this.GoodSellEndTime);
            return true;
        }
        /// <summary>
        /// Creates a new row from the DeepClone of each of the twenty fields.
        /// </summary>
        public MallGoodInfoC DeepClone()
        {
            return new MallGoodInfoC
            {
                id = this.id.DeepClone(),
                GoodName = this.GoodName.DeepClone(),
                ProduceId = this.ProduceId.DeepClone(),
                GoodDesc = this.GoodDesc.DeepClone(),
                PageId = this.PageId.DeepClone(),
                GoodIconId = this.GoodIconId.DeepClone(),
                GoodPctId = this.GoodPctId.DeepClone(),
                SellGoodType = this.SellGoodType.DeepClone(),
                SellGoodId = this.SellGoodId.DeepClone(),
                FirstSellNum = this.FirstSellNum.DeepClone(),
                NormalSellNum = this.NormalSellNum.DeepClone(),
                NeedMoneyType = this.NeedMoneyType.DeepClone(),
                NeedMoneyId = this.NeedMoneyId.DeepClone(),
                FirstNeedMoneyNum = this.FirstNeedMoneyNum.DeepClone(),
                NormalNeedMoneyNum = this.NormalNeedMoneyNum.DeepClone(),
                Discount = this.Discount.DeepClone(),
                LimitSellTime = this.LimitSellTime.DeepClone(),
                CoolTime = this.CoolTime.DeepClone(),
                GoodSellStartTime = this.GoodSellStartTime.DeepClone(),
                GoodSellEndTime = this.GoodSellEndTime.DeepClone()
            };
        }
    }
    /// <summary>
    /// One entry of a random bag: two DWORDs, id then Goodtype.
    /// </summary>
    public class RandomGoodList : ProtocolBase
    {
        public DWORD id = new DWORD();
        public DWORD Goodtype = new DWORD();
        public RandomGoodList()
        {
        }
        /// <summary>
        /// Writes the two DWORDs in declaration order.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(this.id);
            msg.Write<DWORD>(this.Goodtype);
        }
        /// <summary>
        /// Reads both DWORDs back and returns true.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<DWORD>(ref this.id);
            msg.Read<DWORD>(ref this.Goodtype);
            return true;
        }
        public RandomGoodList DeepClone()
        {
            return new RandomGoodList
            {
                id = this.id.DeepClone(),
                Goodtype = this.Goodtype.DeepClone()
            };
        }
    }
    /// <summary>
    /// A random mall row: a DWORD ID, a DWORD RandomNum, then a one-byte-counted list of
    /// RandomGoodList entries.
    /// </summary>
    public class MallRadomInfoC : ProtocolBase
    {
        public DWORD id = new DWORD();
        public DWORD RandomNum = new DWORD();
        public List<RandomGoodList> RandomBagList = new List<RandomGoodList>();
        public MallRadomInfoC()
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(this.id);
            msg.Write<DWORD>(this.RandomNum);
            // The count byte follows both header DWORDs. For example, 4 bag entries write the byte
            // 4 and then 8 DWORDs.
            byte RandomBagListCounter = (byte)this.RandomBagList.Count;
            msg.Write(RandomBagListCounter);
            for (int RandomBagListIter = 0; RandomBagListIter < this.RandomBagList.Count; ++RandomBagListIter)
            {
                msg.Write<RandomGoodList>(this.RandomBagList[RandomBagListIter]);
            }
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<DWORD>(ref this.id);
            msg.Read<DWORD>(ref this.RandomNum);
            // Cleared after id and RandomNum are read, then refilled from the count byte.
            this.RandomBagList.Clear();
            byte RandomBagListCount = 0;
            msg.Read(ref RandomBagListCount);
            for (int RandomBagListIter = 0; RandomBagListIter < RandomBagListCount; ++RandomBagListIter)
            {
                // A fresh entry for each iteration, added after Read fills it.
                RandomGoodList newRandomBagList = new RandomGoodList();
                msg.Read<RandomGoodList>(ref newRandomBagList);
                this.RandomBagList.Add(newRandomBagList);
            }
            return true;
        }
        public MallRadomInfoC DeepClone()
        {
            // Header values are copied, then every bag entry is deep-cloned in index order.
            MallRadomInfoC other = new MallRadomInfoC();
            other.id = this.id.DeepClone();
            other.RandomNum = this.RandomNum.DeepClone();
            {
                int cnt = this.RandomBagList.Count;
                other.RandomBagList.Clear();
                for (int i = 0; i < cnt; ++i)
                {
                    other.RandomBagList.Add(this.RandomBagList[i].DeepClone());
                }
            }
            return other;
        }
    }
    /// <summary>
    /// 副本单位配表
    /// </summary>
    public class InstanceUnitInfo : ProtocolBase
    {
        /// <summary>
        /// id is a DWORD and UnitIndex a WORD, so the two must be read with matching widths.
        /// </summary>
        public DWORD id = new DWORD();
        public WORD UnitIndex = new WORD();
        /// <summary>
        /// 单位的X坐标
        /// </summary>
        public DWORD PosX = new DWORD();
        /// <summary>
        /// 单位的Y坐标
        /// </summary>
        public DWORD PosY = new DWORD();
        public InstanceUnitInfo()
        {
        }
        /// <summary>
        /// Writes id, UnitIndex, PosX, PosY. InstanceDefInfo embeds this layout once for each unit.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(this.id);
            msg.Write<WORD>(this.UnitIndex);
            msg.Write<DWORD>(this.PosX);
            msg.Write<DWORD>(this.PosY);
        }
        /// <summary>
        /// Restores the four fields in write order and reports success unconditionally.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<DWORD>(ref this.id);
            msg.Read<WORD>(ref this.UnitIndex);
            msg.Read<DWORD>(ref this.PosX);
            msg.Read<DWORD>(ref this.PosY);
            return true;
        }
        /// <summary>
        /// The copy gets each of the four fields from its DeepClone.
        /// </summary>
        public InstanceUnitInfo DeepClone()
        {
            return new InstanceUnitInfo
            {
                id = this.id.DeepClone(),
                UnitIndex = this.UnitIndex.DeepClone(),
                PosX = this.PosX.DeepClone(),
                PosY = this.PosY.DeepClone()
            };
        }
    }
    /// <summary>
    /// An instance definition: a DWORD ID followed by one-byte-counted InstanceUnitInfo rows.
    /// </summary>
    public class InstanceDefInfo : ProtocolBase
    {
        /// <summary>
        /// 副本默认ID
        /// </summary>
        public DWORD id = new DWORD();
        /// <summary>
        /// Each entry adds a DWORD, a WORD and two DWORDs to the stream.
        /// </summary>
        public List<InstanceUnitInfo> UnitInfo = new List<InstanceUnitInfo>();
        public InstanceDefInfo()
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(this.id);
            // A single byte carries the count, so the list must hold at most 255 units for the
            // reader's loop to match.
            byte UnitInfoCounter = (byte)this.UnitInfo.Count;
            msg.Write(UnitInfoCounter);
            for (int UnitInfoIter = 0; UnitInfoIter < this.UnitInfo.Count; ++UnitInfoIter)
            {
                msg.Write<InstanceUnitInfo>(this.UnitInfo[UnitInfoIter]);
            }
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<DWORD>(ref this.id);
            // Emptied before refilling so that reading into a reused instance does not keep units
            // from an earlier message.
            this.UnitInfo.Clear();
            byte UnitInfoCount = 0;
            msg.Read(ref UnitInfoCount);
            for (int UnitInfoIter = 0; UnitInfoIter < UnitInfoCount; ++UnitInfoIter)
            {
                // A new unit row per pass, so the list never holds one object twice.
                InstanceUnitInfo newUnitInfo = new InstanceUnitInfo();
                msg.Read<InstanceUnitInfo>(ref newUnitInfo);
                this.UnitInfo.Add(newUnitInfo);
            }
            return true;
        }
        public InstanceDefInfo DeepClone()
        {
            // Copies id, then rebuilds the unit list from each row's DeepClone.
            InstanceDefInfo other = new InstanceDefInfo();
            other.id = this.id.DeepClone();
            {
                int cnt = this.UnitInfo.Count;
                other.UnitInfo.Clear();
                for (int i = 0; i < cnt; ++i)
                {
                    other.UnitInfo.Add(this.UnitInfo[i].DeepClone());
                }
            }
            return other;
        }
    }
    /// <summary>
    /// A random reward row: WORD, BYTE, WORD, DWORD, BYTE.
    /// </summary>
    public class InstanceRandRewardInfoC : ProtocolBase
    {
        /// <summary>
        /// 副本随机奖励ID
        /// </summary>
        public WORD id = new WORD();
        /// <summary>
        /// 随机奖励类型
        /// </summary>
        public BYTE RandRewardType = new BYTE();
        /// <summary>
        /// 随机奖励ID
        /// </summary>
        public WORD RandRewardID = new WORD();
        /// <summary>
        /// 随机奖励数量
        /// </summary>
        public DWORD RandRewardNum = new DWORD();
        /// <summary>
        /// 随机奖励概率
        /// </summary>
        public BYTE Prob = new BYTE();
        public InstanceRandRewardInfoC()
        {
        }
        /// <summary>
        /// The mixed widths alternate, so swapping two adjacent fields changes the byte boundaries
        /// the reader expects.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(this.id);
            msg.Write<BYTE>(this.RandRewardType);
            msg.Write<WORD>(this.RandRewardID);
            msg.Write<DWORD>(this.RandRewardNum);
            msg.Write<BYTE>(this.Prob);
        }
        /// <summary>
        /// Reads with the same wrapper type at each position as WriteToMsg, then returns true.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<WORD>(ref this.id);
            msg.Read<BYTE>(ref this.RandRewardType);
            msg.Read<WORD>(ref this.RandRewardID);
            msg.Read<DWORD>(ref this.RandRewardNum);
            msg.Read<BYTE>(ref this.Prob);
            return true;
        }
        /// <summary>
        /// Builds a copy from the DeepClone of each of the five fields.
        /// </summary>
        public InstanceRandRewardInfoC DeepClone()
        {
            return new InstanceRandRewardInfoC
            {
                id = this.id.DeepClone(),
                RandRewardType = this.RandRewardType.DeepClone(),
                RandRewardID = this.RandRewardID.DeepClone(),
                RandRewardNum = this.RandRewardNum.DeepClone(),
                Prob = this.Prob.DeepClone()
            };
        }
    }
    /// <summary>
    /// A level row: a BYTE ID, four DWORD text IDs, then two separately counted DWORD lists.
    /// </summary>
    public class InstanceLevelInfoC : ProtocolBase
    {
        /// <summary>
        /// 副本关卡ID
        /// </summary>
        public BYTE id = new BYTE();
        public DWORD normalNameID = new DWORD();
        public DWORD normalDescID = new DWORD();
        public DWORD hardNameID = new DWORD();
        public DWORD hardDescID = new DWORD();
        /// <summary>
        /// normalInstanceList goes out in full before hardInstanceList, each list with its own
        /// count byte.
        /// </summary>
        public List<DWORD> normalInstanceList = new List<DWORD>();
        public List<DWORD> hardInstanceList = new List<DWORD>();
        public InstanceLevelInfoC()
        {
        }
        /// <summary>
        /// Header fields come first. The normal list and then the hard list follow, so the hard
        /// count byte sits right after the last normal entry.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<BYTE>(this.id);
            msg.Write<DWORD>(this.normalNameID);
            msg.Write<DWORD>(this.normalDescID);
            msg.Write<DWORD>(this.hardNameID);
            msg.Write<DWORD>(this.hardDescID);
            // For example, with normal entries a and b and an empty hard list, the tail is 2, a,
            // b, 0.
            byte normalInstanceListCounter = (byte)this.normalInstanceList.Count;
            msg.Write(normalInstanceListCounter);
            for (int normalInstanceListIter = 0; normalInstanceListIter < this.normalInstanceList.Count; ++normalInstanceListIter)
            {
                msg.Write<DWORD>(this.normalInstanceList[normalInstanceListIter]);
            }
            // The second count is written only after every normal entry, and the reader expects it
            // at exactly that point.
            byte hardInstanceListCounter = (byte)this.hardInstanceList.Count;
            msg.Write(hardInstanceListCounter);
            for (int hardInstanceListIter = 0; hardInstanceListIter < this.hardInstanceList.Count; ++hardInstanceListIter)
            {
                msg.Write<DWORD>(this.hardInstanceList[hardInstanceListIter]);
            }
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<BYTE>(ref this.id);
            msg.Read<DWORD>(ref this.normalNameID);
            msg.Read<DWORD>(ref this.normalDescID);
            msg.Read<DWORD>(ref this.hardNameID);
            msg.Read<DWORD>(ref this.hardDescID);
            // The normal list is cleared and read completely before the hard count is read.
            this.normalInstanceList.Clear();
            byte normalInstanceListCount = 0;
            msg.Read(ref normalInstanceListCount);
            for (int normalInstanceListIter = 0; normalInstanceListIter < normalInstanceListCount; ++normalInstanceListIter)
            {
                DWORD newNormalInstanceList = new DWORD();
                msg.Read<DWORD>(ref newNormalInstanceList);
                this.normalInstanceList.Add(newNormalInstanceList);
            }
            // The hard list has its own count byte, so the two lists can differ in length. Each is
            // limited by its one-byte count.
            this.hardInstanceList.Clear();
            byte hardInstanceListCount = 0;
            msg.Read(ref hardInstanceListCount);
            for (int hardInstanceListIter = 0; hardInstanceListIter < hardInstanceListCount; ++hardInstanceListIter)
            {
                DWORD newHardInstanceList = new DWORD();
                msg.Read<DWORD>(ref newHardInstanceList);
                this.hardInstanceList.Add(newHardInstanceList);
            }
            return true;
        }
        public InstanceLevelInfoC DeepClone()
        {
            // The five header fields are copied first, then each list is rebuilt in its own block.
            InstanceLevelInfoC other = new InstanceLevelInfoC();
            other.id = this.id.DeepClone();
            other.normalNameID = this.normalNameID.DeepClone();
            other.normalDescID = this.normalDescID.DeepClone();
            other.hardNameID = this.hardNameID.DeepClone();
            other.hardDescID = this.hardDescID.DeepClone();
            {
                // Braces scope cnt to each block, so the second block can declare its own cnt.
                int cnt = this.normalInstanceList.Count;
                other.normalInstanceList.Clear();
                for (int i = 0; i < cnt; ++i)
                {
                    other.normalInstanceList.Add(this.normalInstanceList[i].DeepClone());
                }
            }
            {
                // Takes the hard list's own length. The two lists may hold different counts, so
                // this is not shared with the block above.
                int cnt = this.hardInstanceList.Count;
                other.hardInstanceList.Clear();
                for (int i = 0; i < cnt; ++i)
                {
                    other.hardInstanceList.Add(this.hardInstanceList[i].DeepClone());
                }
            }
            return other;
        }
    }
}
