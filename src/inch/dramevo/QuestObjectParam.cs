namespace inch.dramevo {
    public class QuestObjectParam : ProtocolBase {
        public class BODY {
            /// <summary>
            /// KillUnit is the payload for type 1: two DWORDs, unitIndex then unitNum. Every nested
            /// payload class follows the same pattern. WriteToMsg emits the fields in declaration
            /// order. ReadFromMsg runs the base check and then reads the same fields in the same
            /// order. DeepClone builds a fresh instance and fills it field by field. UnitNum (type
            /// 17) has exactly this layout, so on the wire only the outer type tells the two apart.
            /// </summary>
            public class KillUnit : ProtocolBase {
                /// <summary>
                /// Each field is created with the object, so a fresh KillUnit can be written
                /// without any setup. It then carries whatever a newly constructed DWORD holds.
                /// </summary>
                public DWORD unitIndex = new DWORD();
                public DWORD unitNum = new DWORD();
                public KillUnit() {}
                /// <summary>
                /// The order of these two calls is the wire layout for type 1: unitIndex first,
                /// unitNum second. ReadFromMsg must read them in the same order. Swapping one side
                /// only would decode each value into the other field.
                /// </summary>
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(unitIndex);
                    msg.Write(unitNum);
                }
                /// <summary>
                /// base.ReadFromMsg runs before any field is read. If it returns false, the method
                /// returns false straight away, and unitIndex and unitNum keep whatever values they
                /// held before the call.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    // The field is passed by ref, so msg.Read may replace the DWORD instance
                    // instead of only setting a value inside it. Code that captured the old DWORD
                    // reference before the read may not see the decoded value.
                    msg.Read(ref unitIndex);
                    msg.Read(ref unitNum);
                    return true;
                }
                /// <summary>
                /// The new instance starts with its own freshly constructed DWORDs. Each one is
                /// then overwritten with the result of DeepClone on this instance's matching field,
                /// so the clone is built without reusing this object's field references.
                /// </summary>
                public BODY.KillUnit DeepClone() {
                    var rsp = new BODY.KillUnit();
                    rsp.unitIndex = unitIndex.DeepClone();
                    rsp.unitNum = unitNum.DeepClone();
                    return rsp;
                }
            }
            /// <summary>
            /// This slot is null unless a caller assigns it or QuestObjectParam.ReadFromMsg sees
            /// type 1. The outer WriteToMsg emits it whenever it is non-null, whatever type holds.
            /// </summary>
            public KillUnit killUnit;
            /// <summary>
            /// UpgradeBuilding is the type 2 payload: a WORD buildingType followed by a DWORD
            /// buildingLv. BuildingNum (type 18) also has a field called buildingType, but there it
            /// is a DWORD. The two payloads start with fields of different types even though the
            /// names match.
            /// </summary>
            public class UpgradeBuilding : ProtocolBase {
                public WORD buildingType = new WORD();
                public DWORD buildingLv = new DWORD();
                public UpgradeBuilding() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(buildingType);
                    msg.Write(buildingLv);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    // The WORD is read before the DWORD, mirroring WriteToMsg. Reading buildingLv
                    // first would interpret the bytes with the wrong types for both fields.
                    msg.Read(ref buildingType);
                    msg.Read(ref buildingLv);
                    return true;
                }
                public BODY.UpgradeBuilding DeepClone() {
                    var rsp = new BODY.UpgradeBuilding();
                    rsp.buildingType = buildingType.DeepClone();
                    rsp.buildingLv = buildingLv.DeepClone();
                    return rsp;
                }
            }
            public UpgradeBuilding upgradeBuilding;
            /// <summary>
            /// InstancePass is the type 3 payload: instanceID then passTimes, both DWORDs.
            /// HardInstancePass (type 46) uses WORDs for its instanceType and passTimes, so these
            /// two are decoded with different field types despite the overlapping names.
            /// </summary>
            public class InstancePass : ProtocolBase {
                public DWORD instanceID = new DWORD();
                public DWORD passTimes = new DWORD();
                public InstancePass() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(instanceID);
                    msg.Write(passTimes);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref instanceID);
                    msg.Read(ref passTimes);
                    return true;
                }
                /// <summary>
                /// Both DWORDs are replaced with their DeepClone results. The returned object
                /// carries the same two values in the same order when written.
                /// </summary>
                public BODY.InstancePass DeepClone() {
                    var rsp = new BODY.InstancePass();
                    rsp.instanceID = instanceID.DeepClone();
                    rsp.passTimes = passTimes.DeepClone();
                    return rsp;
                }
            }
            public InstancePass instancePass;
            /// <summary>
            /// UnitLvUp is the type 4 payload: unitIndex then unitLv, both DWORDs. It has the same
            /// two-DWORD shape as KillUnit and UnitNum, and only the outer tag selects which class
            /// reads the pair.
            /// </summary>
            public class UnitLvUp : ProtocolBase {
                public DWORD unitIndex = new DWORD();
                public DWORD unitLv = new DWORD();
                public UnitLvUp() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(unitIndex);
                    msg.Write(unitLv);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref unitIndex);
                    msg.Read(ref unitLv);
                    return true;
                }
                public BODY.UnitLvUp DeepClone() {
                    var rsp = new BODY.UnitLvUp();
                    rsp.unitIndex = unitIndex.DeepClone();
                    rsp.unitLv = unitLv.DeepClone();
                    return rsp;
                }
            }
            public UnitLvUp unitLvUp;
            /// <summary>
            /// MaxPopulation is the type 5 payload and has a single DWORD, curMaxPopulation. For
            /// one-field payloads like this, WriteToMsg is one call, and ReadFromMsg is the base
            /// check followed by one read.
            /// </summary>
            public class MaxPopulation : ProtocolBase {
                public DWORD curMaxPopulation = new DWORD();
                public MaxPopulation() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(curMaxPopulation);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref curMaxPopulation);
                    return true;
                }
                public BODY.MaxPopulation DeepClone() {
                    var rsp = new BODY.MaxPopulation();
                    rsp.curMaxPopulation = curMaxPopulation.DeepClone();
                    return rsp;
                }
            }
            public MaxPopulation maxPopulation;
            /// <summary>
            /// CurPopulation is the type 6 payload with one DWORD. Inside this class, curPopulation
            /// names that DWORD field. In BODY, the slot of the same name holds the CurPopulation
            /// object itself.
            /// </summary>
            public class CurPopulation : ProtocolBase {
                public DWORD curPopulation = new DWORD();
                public CurPopulation() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(curPopulation);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref curPopulation);
                    return true;
                }
                public BODY.CurPopulation DeepClone() {
                    var rsp = new BODY.CurPopulation();
                    rsp.curPopulation = curPopulation.DeepClone();
                    return rsp;
                }
            }
            public CurPopulation curPopulation;
            /// <summary>
            /// HeroEnhance is the type 7 payload and carries one DWORD named times.
            /// </summary>
            public class HeroEnhance : ProtocolBase {
                public DWORD times = new DWORD();
                public HeroEnhance() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(times);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref times);
                    return true;
                }
                public BODY.HeroEnhance DeepClone() {
                    var rsp = new BODY.HeroEnhance();
                    rsp.times = times.DeepClone();
                    return rsp;
                }
            }
            public HeroEnhance heroEnhance;
            /// <summary>
            /// PVPCampaignResult is the type 8 payload: a BYTE campaignScore followed by a DWORD
            /// times. PVPCampaignWithVendetta (type 25) has fields with the same names, but its
            /// campaignScore is a DWORD, so the two layouts are not interchangeable.
            /// </summary>
            public class PVPCampaignResult : ProtocolBase {
                public BYTE campaignScore = new BYTE();
                public DWORD times = new DWORD();
                public PVPCampaignResult() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(campaignScore);
                    msg.Write(times);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    // The BYTE is read first because WriteToMsg writes it first. Reading times
                    // before campaignScore would misalign both values.
                    msg.Read(ref campaignScore);
                    msg.Read(ref times);
                    return true;
                }
                public BODY.PVPCampaignResult DeepClone() {
                    var rsp = new BODY.PVPCampaignResult();
                    rsp.campaignScore = campaignScore.DeepClone();
                    rsp.times = times.DeepClone();
                    return rsp;
                }
            }
            public PVPCampaignResult pvpCampaignResult;
            /// <summary>
            /// ProduceEquip is the type 9 payload: equipType then times, both DWORDs.
            /// </summary>
            public class ProduceEquip : ProtocolBase {
                public DWORD equipType = new DWORD();
                public DWORD times = new DWORD();
                public ProduceEquip() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(equipType);
                    msg.Write(times);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref equipType);
                    msg.Read(ref times);
                    return true;
                }
                public BODY.ProduceEquip DeepClone() {
                    var rsp = new BODY.ProduceEquip();
                    rsp.equipType = equipType.DeepClone();
                    rsp.times = times.DeepClone();
                    return rsp;
                }
            }
            public ProduceEquip produceEquip;
            /// <summary>
            /// HeroLvUp is the type 10 payload with one DWORD, heroLv.
            /// </summary>
            public class HeroLvUp : ProtocolBase {
                public DWORD heroLv = new DWORD();
                public HeroLvUp() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(heroLv);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref heroLv);
                    return true;
                }
                public BODY.HeroLvUp DeepClone() {
                    var rsp = new BODY.HeroLvUp();
                    rsp.heroLv = heroLv.DeepClone();
                    return rsp;
                }
            }
            public HeroLvUp heroLvUp;
            /// <summary>
            /// GetHero is the type 11 payload with one DWORD, num. ProduceHero, GetScore, KillHero,
            /// DestroyTower, DestroyTrap, DiamondCash and Charge have the same single-DWORD num
            /// layout, and only the tag distinguishes them.
            /// </summary>
            public class GetHero : ProtocolBase {
                public DWORD num = new DWORD();
                public GetHero() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(num);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref num);
                    return true;
                }
                /// <summary>
                /// Only num needs cloning. The result has the same one-field layout as this
                /// instance.
                /// </summary>
                public BODY.GetHero DeepClone() {
                    var rsp = new BODY.GetHero();
                    rsp.num = num.DeepClone();
                    return rsp;
                }
            }
            public GetHero getHero;
            /// <summary>
            /// ProduceHero is the type 12 payload: a single DWORD num, identical in layout to
            /// GetHero.
            /// </summary>
            public class ProduceHero : ProtocolBase {
                public DWORD num = new DWORD();
                public ProduceHero() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(num);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref num);
                    return true;
                }
                public BODY.ProduceHero DeepClone() {
                    var rsp = new BODY.ProduceHero();
                    rsp.num = num.DeepClone();
                    return rsp;
                }
            }
            public ProduceHero produceHero;
            /// <summary>
            /// BlackMarketDeal is the type 13 payload and carries a DWORD dealTimes.
            /// BlackMarketRefresh (type 38) carries a WORD count instead.
            /// </summary>
            public class BlackMarketDeal : ProtocolBase {
                public DWORD dealTimes = new DWORD();
                public BlackMarketDeal() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(dealTimes);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref dealTimes);
                    return true;
                }
                public BODY.BlackMarketDeal DeepClone() {
                    var rsp = new BODY.BlackMarketDeal();
                    rsp.dealTimes = dealTimes.DeepClone();
                    return rsp;
                }
            }
            public BlackMarketDeal blackMarketDeal;
            /// <summary>
            /// PlaceDefendArmy is the type 14 payload: unitIndex then placePopulation, both DWORDs.
            /// PlaceArenaDefendArmy (type 64) carries only a single DWORD population.
            /// </summary>
            public class PlaceDefendArmy : ProtocolBase {
                public DWORD unitIndex = new DWORD();
                public DWORD placePopulation = new DWORD();
                public PlaceDefendArmy() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(unitIndex);
                    msg.Write(placePopulation);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    // unitIndex comes before placePopulation on the wire. This read order must
                    // stay aligned with WriteToMsg.
                    msg.Read(ref unitIndex);
                    msg.Read(ref placePopulation);
                    return true;
                }
                public BODY.PlaceDefendArmy DeepClone() {
                    var rsp = new BODY.PlaceDefendArmy();
                    rsp.unitIndex = unitIndex.DeepClone();
                    rsp.placePopulation = placePopulation.DeepClone();
                    return rsp;
                }
            }
            public PlaceDefendArmy placeDefendArmy;
            /// <summary>
            /// PVPSnatchRes is the type 15 payload: resType then num, both DWORDs. Its layout
            /// matches ResStorage and ResConsume in shape but not in field names.
            /// </summary>
            public class PVPSnatchRes : ProtocolBase {
                public DWORD resType = new DWORD();
                public DWORD num = new DWORD();
                public PVPSnatchRes() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(resType);
                    msg.Write(num);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref resType);
                    msg.Read(ref num);
                    return true;
                }
                public BODY.PVPSnatchRes DeepClone() {
                    var rsp = new BODY.PVPSnatchRes();
                    rsp.resType = resType.DeepClone();
                    rsp.num = num.DeepClone();
                    return rsp;
                }
            }
            public PVPSnatchRes pvpSnatchRes;
            /// <summary>
            /// GetScore is the type 16 payload: one DWORD num.
            /// </summary>
            public class GetScore : ProtocolBase {
                public DWORD num = new DWORD();
                public GetScore() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(num);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref num);
                    return true;
                }
                public BODY.GetScore DeepClone() {
                    var rsp = new BODY.GetScore();
                    rsp.num = num.DeepClone();
                    return rsp;
                }
            }
            public GetScore getScore;
            /// <summary>
            /// UnitNum is the type 17 payload: unitIndex then unitNum, both DWORDs. Inside the
            /// class, unitNum is the DWORD field. The BODY slot of the same name holds the UnitNum
            /// object.
            /// </summary>
            public class UnitNum : ProtocolBase {
                public DWORD unitIndex = new DWORD();
                public DWORD unitNum = new DWORD();
                public UnitNum() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(unitIndex);
                    msg.Write(unitNum);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref unitIndex);
                    msg.Read(ref unitNum);
                    return true;
                }
                /// <summary>
                /// Both DWORDs are cloned, so a cloned type 17 message writes the same unitIndex
                /// and unitNum pair as the original.
                /// </summary>
                public BODY.UnitNum DeepClone() {
                    var rsp = new BODY.UnitNum();
                    rsp.unitIndex = unitIndex.DeepClone();
                    rsp.unitNum = unitNum.DeepClone();
                    return rsp;
                }
            }
            public UnitNum unitNum;
            /// <summary>
            /// BuildingNum is the type 18 payload: buildingType then buildingNum, both DWORDs. Here
            /// buildingType is a DWORD, unlike the WORD in UpgradeBuilding.
            /// </summary>
            public class BuildingNum : ProtocolBase {
                public DWORD buildingType = new DWORD();
                public DWORD buildingNum = new DWORD();
                public BuildingNum() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(buildingType);
                    msg.Write(buildingNum);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref buildingType);
                    msg.Read(ref buildingNum);
                    return true;
                }
                public BODY.BuildingNum DeepClone() {
                    var rsp = new BODY.BuildingNum();
                    rsp.buildingType = buildingType.DeepClone();
                    rsp.buildingNum = buildingNum.DeepClone();
                    return rsp;
                }
            }
            public BuildingNum buildingNum;
            /// <summary>
            /// WorkerNum is the type 19 payload and has one DWORD, workerNum.
            /// </summary>
            public class WorkerNum : ProtocolBase {
                public DWORD workerNum = new DWORD();
                public WorkerNum() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(workerNum);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref workerNum);
                    return true;
                }
                public BODY.WorkerNum DeepClone() {
                    var rsp = new BODY.WorkerNum();
                    rsp.workerNum = workerNum.DeepClone();
                    return rsp;
                }
            }
            public WorkerNum workerNum;
            /// <summary>
            /// PVPCampaignTimes is the type 20 payload with one DWORD, times.
            /// </summary>
            public class PVPCampaignTimes : ProtocolBase {
                public DWORD times = new DWORD();
                public PVPCampaignTimes() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(times);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref times);
                    return true;
                }
                public BODY.PVPCampaignTimes DeepClone() {
                    var rsp = new BODY.PVPCampaignTimes();
                    rsp.times = times.DeepClone();
                    return rsp;
                }
            }
            public PVPCampaignTimes pvpCampaignTimes;
            /// <summary>
            /// PVPCampaignScore is the type 21 payload. It carries one DWORD named times, the same
            /// layout as PVPCampaignTimes, so only the tag tells them apart.
            /// </summary>
            public class PVPCampaignScore : ProtocolBase {
                public DWORD times = new DWORD();
                public PVPCampaignScore() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(times);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref times);
                    return true;
                }
                public BODY.PVPCampaignScore DeepClone() {
                    var rsp = new BODY.PVPCampaignScore();
                    rsp.times = times.DeepClone();
                    return rsp;
                }
            }
            public PVPCampaignScore pvpCampaignScore;
            /// <summary>
            /// PVPCampaignWithHero is the type 22 payload with one DWORD, heroNum.
            /// </summary>
            public class PVPCampaignWithHero : ProtocolBase {
                public DWORD heroNum = new DWORD();
                public PVPCampaignWithHero() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(heroNum);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref heroNum);
                    return true;
                }
                public BODY.PVPCampaignWithHero DeepClone() {
                    var rsp = new BODY.PVPCampaignWithHero();
                    rsp.heroNum = heroNum.DeepClone();
                    return rsp;
                }
            }
            public PVPCampaignWithHero pvpCampaignWithHero;
            /// <summary>
            /// PVPCampaignWithEnvolveHero is the type 23 payload. It has one DWORD heroNum, the
            /// same layout as type 22.
            /// </summary>
            public class PVPCampaignWithEnvolveHero : ProtocolBase {
                public DWORD heroNum = new DWORD();
                public PVPCampaignWithEnvolveHero() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(heroNum);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref heroNum);
                    return true;
                }
                public BODY.PVPCampaignWithEnvolveHero DeepClone() {
                    var rsp = new BODY.PVPCampaignWithEnvolveHero();
                    rsp.heroNum = heroNum.DeepClone();
                    return rsp;
                }
            }
            public PVPCampaignWithEnvolveHero pvpCampaignWithEnvolveHero;
            /// <summary>
            /// PVPCampaignWithPopulation is the type 24 payload with one DWORD population.
            /// ConfirmContributeArmy (type 54) also has a population field, but as a WORD.
            /// </summary>
            public class PVPCampaignWithPopulation : ProtocolBase {
                public DWORD population = new DWORD();
                public PVPCampaignWithPopulation() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(population);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref population);
                    return true;
                }
                public BODY.PVPCampaignWithPopulation DeepClone() {
                    var rsp = new BODY.PVPCampaignWithPopulation();
                    rsp.population = population.DeepClone();
                    return rsp;
                }
            }
            public PVPCampaignWithPopulation pvpCampaignWithPopulation;
            /// <summary>
            /// PVPCampaignWithVendetta is the type 25 payload: a DWORD campaignScore then a DWORD
            /// times. Compare PVPCampaignResult, where campaignScore is a BYTE.
            /// </summary>
            public class PVPCampaignWithVendetta : ProtocolBase {
                public DWORD campaignScore = new DWORD();
                public DWORD times = new DWORD();
                public PVPCampaignWithVendetta() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(campaignScore);
                    msg.Write(times);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    // Both reads are DWORDs, in the same order as WriteToMsg. Changing
                    // campaignScore to a BYTE here alone would misalign times.
                    msg.Read(ref campaignScore);
                    msg.Read(ref times);
                    return true;
                }
                public BODY.PVPCampaignWithVendetta DeepClone() {
                    var rsp = new BODY.PVPCampaignWithVendetta();
                    rsp.campaignScore = campaignScore.DeepClone();
                    rsp.times = times.DeepClone();
                    return rsp;
                }
            }
            public PVPCampaignWithVendetta pvpCampaignWithVendetta;
            /// <summary>
            /// EquipHero is the type 26 payload with one DWORD, equipNum.
            /// </summary>
            public class EquipHero : ProtocolBase {
                public DWORD equipNum = new DWORD();
                public EquipHero() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(equipNum);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref equipNum);
                    return true;
                }
                public BODY.EquipHero DeepClone() {
                    var rsp = new BODY.EquipHero();
                    rsp.equipNum = equipNum.DeepClone();
                    return rsp;
                }
            }
            public EquipHero equipHero;
            /// <summary>
            /// ResStorage is the type 27 payload: resType then resNum, both DWORDs. ResConsume
            /// (type 28) has the identical layout.
            /// </summary>
            public class ResStorage : ProtocolBase {
                public DWORD resType = new DWORD();
                public DWORD resNum = new DWORD();
                public ResStorage() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(resType);
                    msg.Write(resNum);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref resType);
                    msg.Read(ref resNum);
                    return true;
                }
                public BODY.ResStorage DeepClone() {
                    var rsp = new BODY.ResStorage();
                    rsp.resType = resType.DeepClone();
                    rsp.resNum = resNum.DeepClone();
                    return rsp;
                }
            }
            public ResStorage resStorage;
            /// <summary>
            /// ResConsume is the type 28 payload: resType then resNum, both DWORDs, identical in
            /// layout to ResStorage.
            /// </summary>
            public class ResConsume : ProtocolBase {
                public DWORD resType = new DWORD();
                public DWORD resNum = new DWORD();
                public ResConsume() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(resType);
                    msg.Write(resNum);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref resType);
                    msg.Read(ref resNum);
                    return true;
                }
                public BODY.ResConsume DeepClone() {
                    var rsp = new BODY.ResConsume();
                    rsp.resType = resType.DeepClone();
                    rsp.resNum = resNum.DeepClone();
                    return rsp;
                }
            }
            public ResConsume resConsume;
            /// <summary>
            /// DefendSuccess is the type 29 payload with one DWORD, times.
            /// </summary>
            public class DefendSuccess : ProtocolBase {
                public DWORD times = new DWORD();
                public DefendSuccess() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(times);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref times);
                    return true;
                }
                public BODY.DefendSuccess DeepClone() {
                    var rsp = new BODY.DefendSuccess();
                    rsp.times = times.DeepClone();
                    return rsp;
                }
            }
            public DefendSuccess defendSuccess;
            /// <summary>
            /// KillHero is the type 30 payload: one DWORD num.
            /// </summary>
            public class KillHero : ProtocolBase {
                public DWORD num = new DWORD();
                public KillHero() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(num);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref num);
                    return true;
                }
                public BODY.KillHero DeepClone() {
                    var rsp = new BODY.KillHero();
                    rsp.num = num.DeepClone();
                    return rsp;
                }
            }
            public KillHero killHero;
            /// <summary>
            /// DestroyTower is the type 31 payload: one DWORD num.
            /// </summary>
            public class DestroyTower : ProtocolBase {
                public DWORD num = new DWORD();
                public DestroyTower() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(num);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref num);
                    return true;
                }
                public BODY.DestroyTower DeepClone() {
                    var rsp = new BODY.DestroyTower();
                    rsp.num = num.DeepClone();
                    return rsp;
                }
            }
            public DestroyTower destroyTower;
            /// <summary>
            /// DestroyTrap is the type 32 payload: one DWORD num.
            /// </summary>
            public class DestroyTrap : ProtocolBase {
                public DWORD num = new DWORD();
                public DestroyTrap() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(num);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref num);
                    return true;
                }
                public BODY.DestroyTrap DeepClone() {
                    var rsp = new BODY.DestroyTrap();
                    rsp.num = num.DeepClone();
                    return rsp;
                }
            }
            public DestroyTrap destroyTrap;
            /// <summary>
            /// UpgradeTower is the type 33 payload and has one DWORD, level. HeroSkill (type 56)
            /// also carries level, but as a WORD.
            /// </summary>
            public class UpgradeTower : ProtocolBase {
                public DWORD level = new DWORD();
                public UpgradeTower() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(level);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref level);
                    return true;
                }
                public BODY.UpgradeTower DeepClone() {
                    var rsp = new BODY.UpgradeTower();
                    rsp.level = level.DeepClone();
                    return rsp;
                }
            }
            public UpgradeTower upgradeTower;
            /// <summary>
            /// UpgradeTrap is the type 34 payload: one DWORD level, the same layout as
            /// UpgradeTower.
            /// </summary>
            public class UpgradeTrap : ProtocolBase {
                public DWORD level = new DWORD();
                public UpgradeTrap() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(level);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref level);
                    return true;
                }
                public BODY.UpgradeTrap DeepClone() {
                    var rsp = new BODY.UpgradeTrap();
                    rsp.level = level.DeepClone();
                    return rsp;
                }
            }
            public UpgradeTrap upgradeTrap;
            /// <summary>
            /// AddGiftPt is the type 35 payload and carries one DWORD named level.
            /// </summary>
            public class AddGiftPt : ProtocolBase {
                public DWORD level = new DWORD();
                public AddGiftPt() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(level);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref level);
                    return true;
                }
                public BODY.AddGiftPt DeepClone() {
                    var rsp = new BODY.AddGiftPt();
                    rsp.level = level.DeepClone();
                    return rsp;
                }
            }
            public AddGiftPt addGiftPt;
            /// <summary>
            /// Colonize is the type 36 payload with one WORD, count. Types 36 to 40, 44 and 53 all
            /// carry a single WORD count.
            /// </summary>
            public class Colonize : ProtocolBase {
                public WORD count = new WORD();
                public Colonize() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(count);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref count);
                    return true;
                }
                public BODY.Colonize DeepClone() {
                    var rsp = new BODY.Colonize();
                    rsp.count = count.DeepClone();
                    return rsp;
                }
            }
            public Colonize colonize;
            /// <summary>
            /// OverthrowColonize is the type 37 payload: one WORD count.
            /// </summary>
            public class OverthrowColonize : ProtocolBase {
                public WORD count = new WORD();
                public OverthrowColonize() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(count);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref count);
                    return true;
                }
                public BODY.OverthrowColonize DeepClone() {
                    var rsp = new BODY.OverthrowColonize();
                    rsp.count = count.DeepClone();
                    return rsp;
                }
            }
            public OverthrowColonize overthrowColonize;
            /// <summary>
            /// BlackMarketRefresh is the type 38 payload: one WORD count, unlike the DWORD
            /// dealTimes of BlackMarketDeal.
            /// </summary>
            public class BlackMarketRefresh : ProtocolBase {
                public WORD count = new WORD();
                public BlackMarketRefresh() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(count);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref count);
                    return true;
                }
                public BODY.BlackMarketRefresh DeepClone() {
                    var rsp = new BODY.BlackMarketRefresh();
                    rsp.count = count.DeepClone();
                    return rsp;
                }
            }
            public BlackMarketRefresh blackMarketRefresh;
            /// <summary>
            /// Gambling is the type 39 payload: one WORD count.
            /// </summary>
            public class Gambling : ProtocolBase {
                public WORD count = new WORD();
                public Gambling() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(count);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref count);
                    return true;
                }
                public BODY.Gambling DeepClone() {
                    var rsp = new BODY.Gambling();
                    rsp.count = count.DeepClone();
                    return rsp;
                }
            }
            public Gambling gambling;
            /// <summary>
            /// ResetPassiveSkill is the type 40 payload: one WORD count.
            /// </summary>
            public class ResetPassiveSkill : ProtocolBase {
                public WORD count = new WORD();
                public ResetPassiveSkill() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(count);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref count);
                    return true;
                }
                public BODY.ResetPassiveSkill DeepClone() {
                    var rsp = new BODY.ResetPassiveSkill();
                    rsp.count = count.DeepClone();
                    return rsp;
                }
            }
            public ResetPassiveSkill resetPassiveSkill;
            /// <summary>
            /// EvolutionHero is the type 41 payload: a DWORD unitIndex followed by a WORD count.
            /// The two fields have different types, so their order matters for decoding.
            /// </summary>
            public class EvolutionHero : ProtocolBase {
                public DWORD unitIndex = new DWORD();
                public WORD count = new WORD();
                public EvolutionHero() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(unitIndex);
                    msg.Write(count);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    // The DWORD is read before the WORD, matching the write order in WriteToMsg.
                    msg.Read(ref unitIndex);
                    msg.Read(ref count);
                    return true;
                }
                public BODY.EvolutionHero DeepClone() {
                    var rsp = new BODY.EvolutionHero();
                    rsp.unitIndex = unitIndex.DeepClone();
                    rsp.count = count.DeepClone();
                    return rsp;
                }
            }
            public EvolutionHero evolutionHero;
            /// <summary>
            /// FinishStarNum is the type 42 payload with one WORD num. Unlike the DWORD num
            /// payloads such as GetHero, this one uses a WORD.
            /// </summary>
            public class FinishStarNum : ProtocolBase {
                public WORD num = new WORD();
                public FinishStarNum() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(num);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref num);
                    return true;
                }
                public BODY.FinishStarNum DeepClone() {
                    var rsp = new BODY.FinishStarNum();
                    rsp.num = num.DeepClone();
                    return rsp;
                }
            }
            public FinishStarNum finishStarNum;
            /// <summary>
            /// ReceiveAchievement is the type 43 payload: one WORD num, the same layout as
            /// FinishStarNum.
            /// </summary>
            public class ReceiveAchievement : ProtocolBase {
                public WORD num = new WORD();
                public ReceiveAchievement() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(num);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref num);
                    return true;
                }
                public BODY.ReceiveAchievement DeepClone() {
                    var rsp = new BODY.ReceiveAchievement();
                    rsp.num = num.DeepClone();
                    return rsp;
                }
            }
            public ReceiveAchievement receiveAchievement;
            /// <summary>
            /// LoginCount is the type 44 payload: one WORD count.
            /// </summary>
            public class LoginCount : ProtocolBase {
                public WORD count = new WORD();
                public LoginCount() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(count);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref count);
                    return true;
                }
                public BODY.LoginCount DeepClone() {
                    var rsp = new BODY.LoginCount();
                    rsp.count = count.DeepClone();
                    return rsp;
                }
            }
            public LoginCount loginCount;
            /// <summary>
            /// DiamondCash is the type 45 payload: one DWORD num.
            /// </summary>
            public class DiamondCash : ProtocolBase {
                public DWORD num = new DWORD();
                public DiamondCash() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(num);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref num);
                    return true;
                }
                public BODY.DiamondCash DeepClone() {
                    var rsp = new BODY.DiamondCash();
                    rsp.num = num.DeepClone();
                    return rsp;
                }
            }
            public DiamondCash diamondCash;
            /// <summary>
            /// HardInstancePass is the type 46 payload: instanceType then passTimes, both WORDs.
            /// InstancePass (type 3) uses DWORDs for similarly named fields.
            /// </summary>
            public class HardInstancePass : ProtocolBase {
                public WORD instanceType = new WORD();
                public WORD passTimes = new WORD();
                public HardInstancePass() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(instanceType);
                    msg.Write(passTimes);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref instanceType);
                    msg.Read(ref passTimes);
                    return true;
                }
                public BODY.HardInstancePass DeepClone() {
                    var rsp = new BODY.HardInstancePass();
                    rsp.instanceType = instanceType.DeepClone();
                    rsp.passTimes = passTimes.DeepClone();
                    return rsp;
                }
            }
            public HardInstancePass hardInstancePass;
            /// <summary>
            /// Charge is the type 47 payload: one DWORD num.
            /// </summary>
            public class Charge : ProtocolBase {
                public DWORD num = new DWORD();
                public Charge() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(num);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref num);
                    return true;
                }
                public BODY.Charge DeepClone() {
                    var rsp = new BODY.Charge();
                    rsp.num = num.DeepClone();
                    return rsp;
                }
            }
            public Charge charge;
            /// <summary>
            /// ModifyNickname is the type 48 payload and has no fields. Its WriteToMsg contributes
            /// nothing, and ReadFromMsg does only the base check. Login (49) and JoinConfraternity
            /// (52) share this empty shape.
            /// </summary>
            public class ModifyNickname : ProtocolBase {
                public ModifyNickname() {}
                public override void WriteToMsg(NetMsg msg) {
                }
                /// <summary>
                /// With no fields to read, the result depends only on base.ReadFromMsg: false from
                /// the base is passed up, and otherwise the method returns true.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    return true;
                }
                /// <summary>
                /// An empty payload has nothing to copy, so the clone is simply a new instance.
                /// </summary>
                public BODY.ModifyNickname DeepClone() {
                    var rsp = new BODY.ModifyNickname();
                    return rsp;
                }
            }
            public ModifyNickname modifyNickname;
            /// <summary>
            /// Login is the type 49 payload and has no fields, the same empty shape as
            /// ModifyNickname.
            /// </summary>
            public class Login : ProtocolBase {
                public Login() {}
                public override void WriteToMsg(NetMsg msg) {
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    return true;
                }
                public BODY.Login DeepClone() {
                    var rsp = new BODY.Login();
                    return rsp;
                }
            }
            public Login login;
            /// <summary>
            /// Sale is the type 50 payload: a BYTE type followed by a WORD count. Inside Sale, the
            /// name type refers to this BYTE field, not to the WORD tag on QuestObjectParam.
            /// </summary>
            public class Sale : ProtocolBase {
                public BYTE type = new BYTE();
                public WORD count = new WORD();
                public Sale() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(type);
                    msg.Write(count);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    // The BYTE is read before the WORD, matching WriteToMsg.
                    msg.Read(ref type);
                    msg.Read(ref count);
                    return true;
                }
                public BODY.Sale DeepClone() {
                    var rsp = new BODY.Sale();
                    rsp.type = type.DeepClone();
                    rsp.count = count.DeepClone();
                    return rsp;
                }
            }
            public Sale sale;
            /// <summary>
            /// SignIn is the type 51 payload with one DWORD, times.
            /// </summary>
            public class SignIn : ProtocolBase {
                public DWORD times = new DWORD();
                public SignIn() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(times);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref times);
                    return true;
                }
                public BODY.SignIn DeepClone() {
                    var rsp = new BODY.SignIn();
                    rsp.times = times.DeepClone();
                    return rsp;
                }
            }
            public SignIn signIn;
            /// <summary>
            /// JoinConfraternity is the type 52 payload and has no fields. Its write adds nothing
            /// of its own, and its read is only the base check.
            /// </summary>
            public class JoinConfraternity : ProtocolBase {
                public JoinConfraternity() {}
                public override void WriteToMsg(NetMsg msg) {
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    return true;
                }
                public BODY.JoinConfraternity DeepClone() {
                    var rsp = new BODY.JoinConfraternity();
                    return rsp;
                }
            }
            public JoinConfraternity joinConfraternity;
            /// <summary>
            /// ContributeArmy is the type 53 payload: one WORD count.
            /// </summary>
            public class ContributeArmy : ProtocolBase {
                public WORD count = new WORD();
                public ContributeArmy() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(count);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref count);
                    return true;
                }
                public BODY.ContributeArmy DeepClone() {
                    var rsp = new BODY.ContributeArmy();
                    rsp.count = count.DeepClone();
                    return rsp;
                }
            }
            public ContributeArmy contributeArmy;
            /// <summary>
            /// ConfirmContributeArmy is the type 54 payload and has one WORD population. The
            /// population fields of types 24 and 64 are DWORDs.
            /// </summary>
            public class ConfirmContributeArmy : ProtocolBase {
                public WORD population = new WORD();
                public ConfirmContributeArmy() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(population);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref population);
                    return true;
                }
                public BODY.ConfirmContributeArmy DeepClone() {
                    var rsp = new BODY.ConfirmContributeArmy();
                    rsp.population = population.DeepClone();
                    return rsp;
                }
            }
            public ConfirmContributeArmy confirmContributeArmy;
            /// <summary>
            /// FacebookShare is the type 55 payload: one DWORD times.
            /// </summary>
            public class FacebookShare : ProtocolBase {
                public DWORD times = new DWORD();
                public FacebookShare() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(times);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref times);
                    return true;
                }
                public BODY.FacebookShare DeepClone() {
                    var rsp = new BODY.FacebookShare();
                    rsp.times = times.DeepClone();
                    return rsp;
                }
            }
            public FacebookShare facebookShare;
            /// <summary>
            /// HeroSkill is the type 56 payload with one WORD, level.
            /// </summary>
            public class HeroSkill : ProtocolBase {
                public WORD level = new WORD();
                public HeroSkill() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(level);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref level);
                    return true;
                }
                public BODY.HeroSkill DeepClone() {
                    var rsp = new BODY.HeroSkill();
                    rsp.level = level.DeepClone();
                    return rsp;
                }
            }
            public HeroSkill heroSkill;
            /// <summary>
            /// ExclusiveEquipSkill is the type 57 payload: a DWORD skillID followed by a WORD
            /// level.
            /// </summary>
            public class ExclusiveEquipSkill : ProtocolBase {
                public DWORD skillID = new DWORD();
                public WORD level = new WORD();
                public ExclusiveEquipSkill() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(skillID);
                    msg.Write(level);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref skillID);
                    msg.Read(ref level);
                    return true;
                }
                public BODY.ExclusiveEquipSkill DeepClone() {
                    var rsp = new BODY.ExclusiveEquipSkill();
                    rsp.skillID = skillID.DeepClone();
                    rsp.level = level.DeepClone();
                    return rsp;
                }
            }
            public ExclusiveEquipSkill exclusiveEquipSkill;
            /// <summary>
            /// UnitSkill is the type 58 payload: a DWORD unitType then a WORD level. This is the
            /// same DWORD-then-WORD shape as ExclusiveEquipSkill and ExclusiveEquipLevel.
            /// </summary>
            public class UnitSkill : ProtocolBase {
                public DWORD unitType = new DWORD();
                public WORD level = new WORD();
                public UnitSkill() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(unitType);
                    msg.Write(level);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref unitType);
                    msg.Read(ref level);
                    return true;
                }
                public BODY.UnitSkill DeepClone() {
                    var rsp = new BODY.UnitSkill();
                    rsp.unitType = unitType.DeepClone();
                    rsp.level = level.DeepClone();
                    return rsp;
                }
            }
            public UnitSkill unitSkill;
            /// <summary>
            /// WineExchange is the type 59 payload with one WORD, times.
            /// </summary>
            public class WineExchange : ProtocolBase {
                public WORD times = new WORD();
                public WineExchange() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(times);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref times);
                    return true;
                }
                public BODY.WineExchange DeepClone() {
                    var rsp = new BODY.WineExchange();
                    rsp.times = times.DeepClone();
                    return rsp;
                }
            }
            public WineExchange wineExchange;
            /// <summary>
            /// ApplyConfraternity is the type 60 payload: one WORD times, the same layout as
            /// WineExchange.
            /// </summary>
            public class ApplyConfraternity : ProtocolBase {
                public WORD times = new WORD();
                public ApplyConfraternity() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(times);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref times);
                    return true;
                }
                public BODY.ApplyConfraternity DeepClone() {
                    var rsp = new BODY.ApplyConfraternity();
                    rsp.times = times.DeepClone();
                    return rsp;
                }
            }
            public ApplyConfraternity applyConfraternity;
            /// <summary>
            /// UnitBattle is the type 61 payload: a DWORD unitType followed by a WORD count.
            /// </summary>
            public class UnitBattle : ProtocolBase {
                public DWORD unitType = new DWORD();
                public WORD count = new WORD();
                public UnitBattle() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(unitType);
                    msg.Write(count);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref unitType);
                    msg.Read(ref count);
                    return true;
                }
                public BODY.UnitBattle DeepClone() {
                    var rsp = new BODY.UnitBattle();
                    rsp.unitType = unitType.DeepClone();
                    rsp.count = count.DeepClone();
                    return rsp;
                }
            }
            public UnitBattle unitBattle;
            /// <summary>
            /// ExclusiveEquipLevel is the type 62 payload: a DWORD itemType followed by a WORD
            /// level.
            /// </summary>
            public class ExclusiveEquipLevel : ProtocolBase {
                public DWORD itemType = new DWORD();
                public WORD level = new WORD();
                public ExclusiveEquipLevel() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(itemType);
                    msg.Write(level);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref itemType);
                    msg.Read(ref level);
                    return true;
                }
                public BODY.ExclusiveEquipLevel DeepClone() {
                    var rsp = new BODY.ExclusiveEquipLevel();
                    rsp.itemType = itemType.DeepClone();
                    rsp.level = level.DeepClone();
                    return rsp;
                }
            }
            public ExclusiveEquipLevel exclusiveEquipLevel;
            /// <summary>
            /// BindingAccount is the type 63 payload: one DWORD times.
            /// </summary>
            public class BindingAccount : ProtocolBase {
                public DWORD times = new DWORD();
                public BindingAccount() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(times);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref times);
                    return true;
                }
                public BODY.BindingAccount DeepClone() {
                    var rsp = new BODY.BindingAccount();
                    rsp.times = times.DeepClone();
                    return rsp;
                }
            }
            public BindingAccount bindingAccount;
            /// <summary>
            /// PlaceArenaDefendArmy is the type 64 payload, the highest value ReadFromMsg
            /// recognises. It carries a single DWORD population.
            /// </summary>
            public class PlaceArenaDefendArmy : ProtocolBase {
                public DWORD population = new DWORD();
                public PlaceArenaDefendArmy() {}
                public override void WriteToMsg(NetMsg msg) {
                    msg.Write(population);
                }
                public override bool ReadFromMsg(NetMsg msg) {
                    if(false == base.ReadFromMsg(msg)) {
                        return false;
                    }
                    msg.Read(ref population);
                    return true;
                }
                public BODY.PlaceArenaDefendArmy DeepClone() {
                    var rsp = new BODY.PlaceArenaDefendArmy();
                    rsp.population = population.DeepClone();
                    return rsp;
                }
            }
            /// <summary>
            /// This is the last slot. Each slot in BODY corresponds to one ReadFromMsg branch and
            /// one check in WriteToMsg and DeepClone. A new payload needs all four updated.
            /// </summary>
            public PlaceArenaDefendArmy placeArenaDefendArmy;
        }
        /// <summary>
        /// The tag that decides which body slot ReadFromMsg fills. Values 1 to 64 each select one
        /// payload class. Any other value reads no payload at all.
        /// </summary>
        public WORD type = new WORD();
        /// <summary>
        /// Created with the message, so body itself is never null on a fresh instance, though every
        /// slot inside it starts null.
        /// </summary>
        public BODY body = new BODY();
        /// <summary>
        /// A new message has no payload set. Writing it as is emits only the tag.
        /// </summary>
        public QuestObjectParam() {}
        /// <summary>
        /// Writes the tag, then checks every BODY slot in declaration order and writes each
        /// non-null one. The value of type is not consulted. ReadFromMsg decodes only the slot that
        /// matches type, so callers must leave every other slot null. Otherwise, extra payload data
        /// goes out ahead of or behind the expected one and is misread. Example: type 17 with only
        /// body.unitNum set writes the tag followed by the UnitNum fields.
        /// </summary>
        public override void WriteToMsg(NetMsg msg) {
            // The tag goes first because the reader needs it before it can know which payload
            // class to build.
            msg.Write(type);
            // A null slot is skipped without writing any marker. The tag alone tells the reader
            // which payload follows.
            if (null != body.killUnit) {
                msg.Write(body.killUnit);
            }
            if (null != body.upgradeBuilding) {
                msg.Write(body.upgradeBuilding);
            }
            if (null != body.instancePass) {
                msg.Write(body.instancePass);
            }
            if (null != body.unitLvUp) {
                msg.Write(body.unitLvUp);
            }
            if (null != body.maxPopulation) {
                msg.Write(body.maxPopulation);
            }
            if (null != body.curPopulation) {
                msg.Write(body.curPopulation);
            }
            if (null != body.heroEnhance) {
                msg.Write(body.heroEnhance);
            }
            if (null != body.pvpCampaignResult) {
                msg.Write(body.pvpCampaignResult);
            }
            if (null != body.produceEquip) {
                msg.Write(body.produceEquip);
            }
            if (null != body.heroLvUp) {
                msg.Write(body.heroLvUp);
            }
            if (null != body.getHero) {
                msg.Write(body.getHero);
            }
            if (null != body.produceHero) {
                msg.Write(body.produceHero);
            }
            if (null != body.blackMarketDeal) {
                msg.Write(body.blackMarketDeal);
            }
            if (null != body.placeDefendArmy) {
                msg.Write(body.placeDefendArmy);
            }
            if (null != body.pvpSnatchRes) {
                msg.Write(body.pvpSnatchRes);
            }
            if (null != body.getScore) {
                msg.Write(body.getScore);
            }
            if (null != body.unitNum) {
                msg.Write(body.unitNum);
            }
            if (null != body.buildingNum) {
                msg.Write(body.buildingNum);
            }
            if (null != body.workerNum) {
                msg.Write(body.workerNum);
            }
            if (null != body.pvpCampaignTimes) {
                msg.Write(body.pvpCampaignTimes);
            }
            if (null != body.pvpCampaignScore) {
                msg.Write(body.pvpCampaignScore);
            }
            if (null != body.pvpCampaignWithHero) {
                msg.Write(body.pvpCampaignWithHero);
            }
            if (null != body.pvpCampaignWithEnvolveHero) {
                msg.Write(body.pvpCampaignWithEnvolveHero);
            }
            if (null != body.pvpCampaignWithPopulation) {
                msg.Write(body.pvpCampaignWithPopulation);
            }
            if (null != body.pvpCampaignWithVendetta) {
                msg.Write(body.pvpCampaignWithVendetta);
            }
            if (null != body.equipHero) {
                msg.Write(body.equipHero);
            }
            if (null != body.resStorage) {
                msg.Write(body.resStorage);
            }
            if (null != body.resConsume) {
                msg.Write(body.resConsume);
            }
            if (null != body.defendSuccess) {
                msg.Write(body.defendSuccess);
            }
            if (null != body.killHero) {
                msg.Write(body.killHero);
            }
            if (null != body.destroyTower) {
                msg.Write(body.destroyTower);
            }
            if (null != body.destroyTrap) {
                msg.Write(body.destroyTrap);
            }
            if (null != body.upgradeTower) {
                msg.Write(body.upgradeTower);
            }
            if (null != body.upgradeTrap) {
                msg.Write(body.upgradeTrap);
            }
            if (null != body.addGiftPt) {
                msg.Write(body.addGiftPt);
            }
            if (null != body.colonize) {
                msg.Write(body.colonize);
            }
            if (null != body.overthrowColonize) {
                msg.Write(body.overthrowColonize);
            }
            if (null != body.blackMarketRefresh) {
                msg.Write(body.blackMarketRefresh);
            }
            if (null != body.gambling) {
                msg.Write(body.gambling);
            }
            if (null != body.resetPassiveSkill) {
                msg.Write(body.resetPassiveSkill);
            }
            if (null != body.evolutionHero) {
                msg.Write(body.evolutionHero);
            }
            if (null != body.finishStarNum) {
                msg.Write(body.finishStarNum);
            }
            if (null != body.receiveAchievement) {
                msg.Write(body.receiveAchievement);
            }
            if (null != body.loginCount) {
                msg.Write(body.loginCount);
            }
            if (null != body.diamondCash) {
                msg.Write(body.diamondCash);
            }
            if (null != body.hardInstancePass) {
                msg.Write(body.hardInstancePass);
            }
            if (null != body.charge) {
                msg.Write(body.charge);
            }
            // The empty payloads still go through msg.Write when non-null, even though their own
            // WriteToMsg emits no fields.
            if (null != body.modifyNickname) {
                msg.Write(body.modifyNickname);
            }
            if (null != body.login) {
                msg.Write(body.login);
            }
            if (null != body.sale) {
                msg.Write(body.sale);
            }
            if (null != body.signIn) {
                msg.Write(body.signIn);
            }
            if (null != body.joinConfraternity) {
                msg.Write(body.joinConfraternity);
            }
            if (null != body.contributeArmy) {
                msg.Write(body.contributeArmy);
            }
            if (null != body.confirmContributeArmy) {
                msg.Write(body.confirmContributeArmy);
            }
            if (null != body.facebookShare) {
                msg.Write(body.facebookShare);
            }
            if (null != body.heroSkill) {
                msg.Write(body.heroSkill);
            }
            if (null != body.exclusiveEquipSkill) {
                msg.Write(body.exclusiveEquipSkill);
            }
            if (null != body.unitSkill) {
                msg.Write(body.unitSkill);
            }
            if (null != body.wineExchange) {
                msg.Write(body.wineExchange);
            }
            if (null != body.applyConfraternity) {
                msg.Write(body.applyConfraternity);
            }
            if (null != body.unitBattle) {
                msg.Write(body.unitBattle);
            }
            if (null != body.exclusiveEquipLevel) {
                msg.Write(body.exclusiveEquipLevel);
            }
            if (null != body.bindingAccount) {
                msg.Write(body.bindingAccount);
            }
            // This is the final check. Nothing else is appended after the chosen payload.
            if (null != body.placeArenaDefendArmy) {
                msg.Write(body.placeArenaDefendArmy);
            }
        }
        /// <summary>
        /// Reads the tag, then compares it against 1 to 64 in turn. Since type is not changed
        /// inside any branch, at most one branch runs. There is no base.ReadFromMsg step here, the
        /// results of the msg.Read calls are not checked, and slots that do not match the tag are
        /// not cleared. Reusing an instance therefore keeps any payloads set earlier, and a later
        /// WriteToMsg would emit them too.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg) {
            // The tag must be read before any payload, mirroring the write order.
            msg.Read(ref type);
            // Example: a tag of 1 builds a KillUnit and reads two DWORDs into it. Every other
            // branch is then skipped because its comparison fails.
            if (type.GetValue() == 1) {
                // A new payload object is assigned before the ref read, so msg.Read gets an
                // instance of the right class to fill or replace. It also discards any killUnit
                // left from an earlier read.
                body.killUnit = new BODY.KillUnit();
                msg.Read(ref body.killUnit);
            }
            if (type.GetValue() == 2) {
                body.upgradeBuilding = new BODY.UpgradeBuilding();
                msg.Read(ref body.upgradeBuilding);
            }
            if (type.GetValue() == 3) {
                body.instancePass = new BODY.InstancePass();
                msg.Read(ref body.instancePass);
            }
            if (type.GetValue() == 4) {
                body.unitLvUp = new BODY.UnitLvUp();
                msg.Read(ref body.unitLvUp);
            }
            if (type.GetValue() == 5) {
                body.maxPopulation = new BODY.MaxPopulation();
                msg.Read(ref body.maxPopulation);
            }
            if (type.GetValue() == 6) {
                body.curPopulation = new BODY.CurPopulation();
                msg.Read(ref body.curPopulation);
            }
            if (type.GetValue() == 7) {
                body.heroEnhance = new BODY.HeroEnhance();
                msg.Read(ref body.heroEnhance);
            }
            if (type.GetValue() == 8) {
                body.pvpCampaignResult = new BODY.PVPCampaignResult();
                msg.Read(ref body.pvpCampaignResult);
            }
            if (type.GetValue() == 9) {
                body.produceEquip = new BODY.ProduceEquip();
                msg.Read(ref body.produceEquip);
            }
            if (type.GetValue() == 10) {
                body.heroLvUp = new BODY.HeroLvUp();
                msg.Read(ref body.heroLvUp);
            }
            if (type.GetValue() == 11) {
                body.getHero = new BODY.GetHero();
                msg.Read(ref body.getHero);
            }
            if (type.GetValue() == 12) {
                body.produceHero = new BODY.ProduceHero();
                msg.Read(ref body.produceHero);
            }
            if (type.GetValue() == 13) {
                body.blackMarketDeal = new BODY.BlackMarketDeal();
                msg.Read(ref body.blackMarketDeal);
            }
            if (type.GetValue() == 14) {
                body.placeDefendArmy = new BODY.PlaceDefendArmy();
                msg.Read(ref body.placeDefendArmy);
            }
            if (type.GetValue() == 15) {
                body.pvpSnatchRes = new BODY.PVPSnatchRes();
                msg.Read(ref body.pvpSnatchRes);
            }
            if (type.GetValue() == 16) {
                body.getScore = new BODY.GetScore();
                msg.Read(ref body.getScore);
            }
            // Tag 17 decodes UnitNum, which has the same two-DWORD layout as KillUnit under tag 1.
            // A wrong tag would still read two values, but into the wrong slot.
            if (type.GetValue() == 17) {
                body.unitNum = new BODY.UnitNum();
                msg.Read(ref body.unitNum);
            }
            if (type.GetValue() == 18) {
                body.buildingNum = new BODY.BuildingNum();
                msg.Read(ref body.buildingNum);
            }
            if (type.GetValue() == 19) {
                body.workerNum = new BODY.WorkerNum();
                msg.Read(ref body.workerNum);
            }
            if (type.GetValue() == 20) {
                body.pvpCampaignTimes = new BODY.PVPCampaignTimes();
                msg.Read(ref body.pvpCampaignTimes);
            }
            if (type.GetValue() == 21) {
                body.pvpCampaignScore = new BODY.PVPCampaignScore();
                msg.Read(ref body.pvpCampaignScore);
            }
            if (type.GetValue() == 22) {
                body.pvpCampaignWithHero = new BODY.PVPCampaignWithHero();
                msg.Read(ref body.pvpCampaignWithHero);
            }
            if (type.GetValue() == 23) {
                body.pvpCampaignWithEnvolveHero = new BODY.PVPCampaignWithEnvolveHero();
                msg.Read(ref body.pvpCampaignWithEnvolveHero);
            }
            if (type.GetValue() == 24) {
                body.pvpCampaignWithPopulation = new BODY.PVPCampaignWithPopulation();
                msg.Read(ref body.pvpCampaignWithPopulation);
            }
            if (type.GetValue() == 25) {
                body.pvpCampaignWithVendetta = new BODY.PVPCampaignWithVendetta();
                msg.Read(ref body.pvpCampaignWithVendetta);
            }
            if (type.GetValue() == 26) {
                body.equipHero = new BODY.EquipHero();
                msg.Read(ref body.equipHero);
            }
            if (type.GetValue() == 27) {
                body.resStorage = new BODY.ResStorage();
                msg.Read(ref body.resStorage);
            }
            if (type.GetValue() == 28) {
                body.resConsume = new BODY.ResConsume();
                msg.Read(ref body.resConsume);
            }
            if (type.GetValue() == 29) {
                body.defendSuccess = new BODY.DefendSuccess();
                msg.Read(ref body.defendSuccess);
            }
            if (type.GetValue() == 30) {
                body.killHero = new BODY.KillHero();
                msg.Read(ref body.killHero);
            }
            if (type.GetValue() == 31) {
                body.destroyTower = new BODY.DestroyTower();
                msg.Read(ref body.destroyTower);
            }
            if (type.GetValue() == 32) {
                body.destroyTrap = new BODY.DestroyTrap();
                msg.Read(ref body.destroyTrap);
            }
            if (type.GetValue() == 33) {
                body.upgradeTower = new BODY.UpgradeTower();
                msg.Read(ref body.upgradeTower);
            }
            if (type.GetValue() == 34) {
                body.upgradeTrap = new BODY.UpgradeTrap();
                msg.Read(ref body.upgradeTrap);
            }
            if (type.GetValue() == 35) {
                body.addGiftPt = new BODY.AddGiftPt();
                msg.Read(ref body.addGiftPt);
            }
            if (type.GetValue() == 36) {
                body.colonize = new BODY.Colonize();
                msg.Read(ref body.colonize);
            }
            if (type.GetValue() == 37) {
                body.overthrowColonize = new BODY.OverthrowColonize();
                msg.Read(ref body.overthrowColonize);
            }
            if (type.GetValue() == 38) {
                body.blackMarketRefresh = new BODY.BlackMarketRefresh();
                msg.Read(ref body.blackMarketRefresh);
            }
            if (type.GetValue() == 39) {
                body.gambling = new BODY.Gambling();
                msg.Read(ref body.gambling);
            }
            if (type.GetValue() == 40) {
                body.resetPassiveSkill = new BODY.ResetPassiveSkill();
                msg.Read(ref body.resetPassiveSkill);
            }
            if (type.GetValue() == 41) {
                body.evolutionHero = new BODY.EvolutionHero();
                msg.Read(ref body.evolutionHero);
            }
            if (type.GetValue() == 42) {
                body.finishStarNum = new BODY.FinishStarNum();
                msg.Read(ref body.finishStarNum);
            }
            if (type.GetValue() == 43) {
                body.receiveAchievement = new BODY.ReceiveAchievement();
                msg.Read(ref body.receiveAchievement);
            }
            if (type.GetValue() == 44) {
                body.loginCount = new BODY.LoginCount();
                msg.Read(ref body.loginCount);
            }
            if (type.GetValue() == 45) {
                body.diamondCash = new BODY.DiamondCash();
                msg.Read(ref body.diamondCash);
            }
            if (type.GetValue() == 46) {
                body.hardInstancePass = new BODY.HardInstancePass();
                msg.Read(ref body.hardInstancePass);
            }
            if (type.GetValue() == 47) {
                body.charge = new BODY.Charge();
                msg.Read(ref body.charge);
            }
            // Tags 48, 49 and 52 select payloads with no fields of their own. Only the base read
            // of that payload class runs.
            if (type.GetValue() == 48) {
                body.modifyNickname = new BODY.ModifyNickname();
                msg.Read(ref body.modifyNickname);
            }
            if (type.GetValue() == 49) {
                body.login = new BODY.Login();
                msg.Read(ref body.login);
            }
            if (type.GetValue() == 50) {
                body.sale = new BODY.Sale();
                msg.Read(ref body.sale);
            }
            if (type.GetValue() == 51) {
                body.signIn = new BODY.SignIn();
                msg.Read(ref body.signIn);
            }
            if (type.GetValue() == 52) {
                body.joinConfraternity = new BODY.JoinConfraternity();
                msg.Read(ref body.joinConfraternity);
            }
            if (type.GetValue() == 53) {
                body.contributeArmy = new BODY.ContributeArmy();
                msg.Read(ref body.contributeArmy);
            }
            if (type.GetValue() == 54) {
                body.confirmContributeArmy = new BODY.ConfirmContributeArmy();
                msg.Read(ref body.confirmContributeArmy);
            }
            if (type.GetValue() == 55) {
                body.facebookShare = new BODY.FacebookShare();
                msg.Read(ref body.facebookShare);
            }
            if (type.GetValue() == 56) {
                body.heroSkill = new BODY.HeroSkill();
                msg.Read(ref body.heroSkill);
            }
            if (type.GetValue() == 57) {
                body.exclusiveEquipSkill = new BODY.ExclusiveEquipSkill();
                msg.Read(ref body.exclusiveEquipSkill);
            }
            if (type.GetValue() == 58) {
                body.unitSkill = new BODY.UnitSkill();
                msg.Read(ref body.unitSkill);
            }
            if (type.GetValue() == 59) {
                body.wineExchange = new BODY.WineExchange();
                msg.Read(ref body.wineExchange);
            }
            if (type.GetValue() == 60) {
                body.applyConfraternity = new BODY.ApplyConfraternity();
                msg.Read(ref body.applyConfraternity);
            }
            if (type.GetValue() == 61) {
                body.unitBattle = new BODY.UnitBattle();
                msg.Read(ref body.unitBattle);
            }
            if (type.GetValue() == 62) {
                body.exclusiveEquipLevel = new BODY.ExclusiveEquipLevel();
                msg.Read(ref body.exclusiveEquipLevel);
            }
            if (type.GetValue() == 63) {
                body.bindingAccount = new BODY.BindingAccount();
                msg.Read(ref body.bindingAccount);
            }
            // 64 is the largest tag handled. Values above it, and 0, fall through every branch.
            if (type.GetValue() == 64) {
                body.placeArenaDefendArmy = new BODY.PlaceArenaDefendArmy();
                msg.Read(ref body.placeArenaDefendArmy);
            }
            // Returns true for every tag, including ones that match no branch. A caller that needs
            // to detect an unknown tag has to check type or the body slots itself.
            return true;
        }
        /// <summary>
        /// Builds a fresh message whose body slots are all null, copies the tag, then clones each
        /// non-null slot through that payload's own DeepClone. Null slots stay null. The clone
        /// therefore writes the same sequence as the original, including any extra non-null slots.
        /// </summary>
        public QuestObjectParam DeepClone() {
            var rsp = new QuestObjectParam();
            // The tag is copied before the slots, though the order does not matter here because no
            // slot clone reads it.
            rsp.type = type.DeepClone();
            // Each slot is cloned only when present, because calling DeepClone on a null slot
            // would throw.
            if (null != body.killUnit) {
                rsp.body.killUnit = body.killUnit.DeepClone();
            }
            if (null != body.upgradeBuilding) {
                rsp.body.upgradeBuilding = body.upgradeBuilding.DeepClone();
            }
            if (null != body.instancePass) {
                rsp.body.instancePass = body.instancePass.DeepClone();
            }
            if (null != body.unitLvUp) {
                rsp.body.unitLvUp = body.unitLvUp.DeepClone();
            }
            if (null != body.maxPopulation) {
                rsp.body.maxPopulation = body.maxPopulation.DeepClone();
            }
            if (null != body.curPopulation) {
                rsp.body.curPopulation = body.curPopulation.DeepClone();
            }
            if (null != body.heroEnhance) {
                rsp.body.heroEnhance = body.heroEnhance.DeepClone();
            }
            if (null != body.pvpCampaignResult) {
                rsp.body.pvpCampaignResult = body.pvpCampaignResult.DeepClone();
            }
            if (null != body.produceEquip) {
                rsp.body.produceEquip = body.produceEquip.DeepClone();
            }
            if (null != body.heroLvUp) {
                rsp.body.heroLvUp = body.heroLvUp.DeepClone();
            }
            if (null != body.getHero) {
                rsp.body.getHero = body.getHero.DeepClone();
            }
            if (null != body.produceHero) {
                rsp.body.produceHero = body.produceHero.DeepClone();
            }
            if (null != body.blackMarketDeal) {
                rsp.body.blackMarketDeal = body.blackMarketDeal.DeepClone();
            }
            if (null != body.placeDefendArmy) {
                rsp.body.placeDefendArmy = body.placeDefendArmy.DeepClone();
            }
            if (null != body.pvpSnatchRes) {
                rsp.body.pvpSnatchRes = body.pvpSnatchRes.DeepClone();
            }
            if (null != body.getScore) {
                rsp.body.getScore = body.getScore.DeepClone();
            }
            if (null != body.unitNum) {
                rsp.body.unitNum = body.unitNum.DeepClone();
            }
            if (null != body.buildingNum) {
                rsp.body.buildingNum = body.buildingNum.DeepClone();
            }
            if (null != body.workerNum) {
                rsp.body.workerNum = body.workerNum.DeepClone();
            }
            if (null != body.pvpCampaignTimes) {
                rsp.body.pvpCampaignTimes = body.pvpCampaignTimes.DeepClone();
            }
            if (null != body.pvpCampaignScore) {
                rsp.body.pvpCampaignScore = body.pvpCampaignScore.DeepClone();
            }
            if (null != body.pvpCampaignWithHero) {
                rsp.body.pvpCampaignWithHero = body.pvpCampaignWithHero.DeepClone();
            }
            if (null != body.pvpCampaignWithEnvolveHero) {
                rsp.body.pvpCampaignWithEnvolveHero = body.pvpCampaignWithEnvolveHero.DeepClone();
            }
            if (null != body.pvpCampaignWithPopulation) {
                rsp.body.pvpCampaignWithPopulation = body.pvpCampaignWithPopulation.DeepClone();
            }
            if (null != body.pvpCampaignWithVendetta) {
                rsp.body.pvpCampaignWithVendetta = body.pvpCampaignWithVendetta.DeepClone();
            }
            if (null != body.equipHero) {
                rsp.body.equipHero = body.equipHero.DeepClone();
            }
            if (null != body.resStorage) {
                rsp.body.resStorage = body.resStorage.DeepClone();
            }
            if (null != body.resConsume) {
                rsp.body.resConsume = body.resConsume.DeepClone();
            }
            if (null != body.defendSuccess) {
                rsp.body.defendSuccess = body.defendSuccess.DeepClone();
            }
            if (null != body.killHero) {
                rsp.body.killHero = body.killHero.DeepClone();
            }
            if (null != body.destroyTower) {
                rsp.body.destroyTower = body.destroyTower.DeepClone();
            }
            if (null != body.destroyTrap) {
                rsp.body.destroyTrap = body.destroyTrap.DeepClone();
            }
            if (null != body.upgradeTower) {
                rsp.body.upgradeTower = body.upgradeTower.DeepClone();
            }
            if (null != body.upgradeTrap) {
                rsp.body.upgradeTrap = body.upgradeTrap.DeepClone();
            }
            if (null != body.addGiftPt) {
                rsp.body.addGiftPt = body.addGiftPt.DeepClone();
            }
            if (null != body.colonize) {
                rsp.body.colonize = body.colonize.DeepClone();
            }
            if (null != body.overthrowColonize) {
                rsp.body.overthrowColonize = body.overthrowColonize.DeepClone();
            }
            if (null != body.blackMarketRefresh) {
                rsp.body.blackMarketRefresh = body.blackMarketRefresh.DeepClone();
            }
            if (null != body.gambling) {
                rsp.body.gambling = body.gambling.DeepClone();
            }
            if (null != body.resetPassiveSkill) {
                rsp.body.resetPassiveSkill = body.resetPassiveSkill.DeepClone();
            }
            if (null != body.evolutionHero) {
                rsp.body.evolutionHero = body.evolutionHero.DeepClone();
            }
            if (null != body.finishStarNum) {
                rsp.body.finishStarNum = body.finishStarNum.DeepClone();
            }
            if (null != body.receiveAchievement) {
                rsp.body.receiveAchievement = body.receiveAchievement.DeepClone();
            }
            if (null != body.loginCount) {
                rsp.body.loginCount = body.loginCount.DeepClone();
            }
            if (null != body.diamondCash) {
                rsp.body.diamondCash = body.diamondCash.DeepClone();
            }
            if (null != body.hardInstancePass) {
                rsp.body.hardInstancePass = body.hardInstancePass.DeepClone();
            }
            if (null != body.charge) {
                rsp.body.charge = body.charge.DeepClone();
            }
            if (null != body.modifyNickname) {
                rsp.body.modifyNickname = body.modifyNickname.DeepClone();
            }
            if (null != body.login) {
                rsp.body.login = body.login.DeepClone();
            }
            if (null != body.sale) {
                rsp.body.sale = body.sale.DeepClone();
            }
            if (null != body.signIn) {
                rsp.body.signIn = body.signIn.DeepClone();
            }
            if (null != body.joinConfraternity) {
                rsp.body.joinConfraternity = body.joinConfraternity.DeepClone();
            }
            if (null != body.contributeArmy) {
                rsp.body.contributeArmy = body.contributeArmy.DeepClone();
            }
            if (null != body.confirmContributeArmy) {
                rsp.body.confirmContributeArmy = body.confirmContributeArmy.DeepClone();
            }
            if (null != body.facebookShare) {
                rsp.body.facebookShare = body.facebookShare.DeepClone();
            }
            if (null != body.heroSkill) {
                rsp.body.heroSkill = body.heroSkill.DeepClone();
            }
            if (null != body.exclusiveEquipSkill) {
                rsp.body.exclusiveEquipSkill = body.exclusiveEquipSkill.DeepClone();
            }
            if (null != body.unitSkill) {
                rsp.body.unitSkill = body.unitSkill.DeepClone();
            }
            if (null != body.wineExchange) {
                rsp.body.wineExchange = body.wineExchange.DeepClone();
            }
            if (null != body.applyConfraternity) {
                rsp.body.applyConfraternity = body.applyConfraternity.DeepClone();
            }
            if (null != body.unitBattle) {
                rsp.body.unitBattle = body.unitBattle.DeepClone();
            }
            if (null != body.exclusiveEquipLevel) {
                rsp.body.exclusiveEquipLevel = body.exclusiveEquipLevel.DeepClone();
            }
            if (null != body.bindingAccount) {
                rsp.body.bindingAccount = body.bindingAccount.DeepClone();
            }
            if (null != body.placeArenaDefendArmy) {
                rsp.body.placeArenaDefendArmy = body.placeArenaDefendArmy.DeepClone();
            }
            // The result shares no body object with this instance. Its slots hold only what the
            // per-payload DeepClone methods returned.
            return rsp;
        }
    }
}
