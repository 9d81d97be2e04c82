/*
 * Defines a tagged quest message: a WORD type code followed by a payload whose layout depends on
 * that code. Each nested class in BODY is one payload kind. It writes its fields to a NetMsg in a
 * fixed order, reads them back in the same order after a base check, and can DeepClone itself. The
 * outer WriteToMsg writes type and then every non-null BODY member. The outer ReadFromMsg reads
 * type first and uses its value to choose the one BODY member to create and fill, so a sender must
 * set type together with the member that matches it. DeepClone rebuilds the same shape on a new
 * instance by copying type and cloning each non-null member.
 */
using inch.dramevo;

namespace inch.dramevo
{
    /// <summary>
    /// The wire layout is type first, then the chosen payload's fields. Nothing this class writes
    /// besides type says which payload follows, so a reader knows the following fields only from
    /// the type value. Neither the outer nor the inner classes write per-field tags. Writer and
    /// reader must therefore agree exactly on field order and on WORD versus DWORD for every field.
    /// </summary>
    public class QuestObjectData : ProtocolBase
    {
        /// <summary>
        /// Selects the payload. ReadFromMsg compares type.GetValue() with fixed codes between 1 and
        /// 64, and each code names one BODY member. A value that no branch tests, such as 0 or 65,
        /// reads only the type and leaves body as it was. WriteToMsg never sets or checks this
        /// field, so a caller building a message must assign the code that matches the member it
        /// fills.
        /// </summary>
        public WORD type = new WORD();
        /// <summary>
        /// Holds one reference per payload kind, and null means absent. None of the members has an
        /// initializer, so a fresh BODY has every member null. The intent is that only the member
        /// matching type is set. WriteToMsg writes every non-null member in field order, but
        /// ReadFromMsg fills just the one named by type.
        /// </summary>
        public class BODY
        {
            /// <summary>
            /// Payload for type 1. It carries one DWORD, count, which WriteToMsg writes and
            /// ReadFromMsg reads back in the same single step.
            /// </summary>
            public class KillUnit : ProtocolBase
            {
                /// <summary>
                /// Starts as a new DWORD rather than null, so a default instance has a value to
                /// write. It also means DeepClone can call count.DeepClone() without a
                /// NullReferenceException.
                /// </summary>
                public DWORD count = new DWORD();

                /// <summary>
                /// Writes count and nothing else. The field order here must stay identical to the
                /// read order in ReadFromMsg, because nothing on the wire marks where one field
                /// ends and the next begins.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(count);
                }

                /// <summary>
                /// Runs ProtocolBase.ReadFromMsg first. If that returns false, this method returns
                /// false at once and count keeps its previous value. Otherwise count is read by ref
                /// and true is returned, because no result from msg.Read is inspected here.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref count);
                    return true;
                }

                /// <summary>
                /// Builds a new KillUnit and fills count from count.DeepClone() instead of
                /// assigning this.count directly. The declared return type is KillUnit rather than
                /// ProtocolBase, so callers receive the concrete payload without a cast.
                /// </summary>
                public KillUnit DeepClone()
                {
                    KillUnit packet = new KillUnit();

                    packet.count = this.count.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 2. It has no fields: WriteToMsg writes nothing, ReadFromMsg only
            /// runs the base check, and DeepClone returns an empty new instance. Its presence in
            /// body is the only information it carries.
            /// </summary>
            public class UpgradeBuilding : ProtocolBase
            {
                
                
                
                
                
                public override void WriteToMsg(NetMsg msg)
                {
                }

                /// <summary>
                /// Succeeds or fails only as the base check does, since this class has no field of
                /// its own to read.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    return true;
                }

                /// <summary>
                /// Returns a new instance. There is no field to copy, so the result differs from
                /// this one only by identity.
                /// </summary>
                public UpgradeBuilding DeepClone()
                {
                    UpgradeBuilding packet = new UpgradeBuilding();

                    

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 3. It carries one DWORD, passTimes. HardInstancePass, type 46, uses
            /// the same field name but as a WORD paired with an instanceType, so the two cannot be
            /// swapped on the wire.
            /// </summary>
            public class InstancePass : ProtocolBase
            {
                public DWORD passTimes = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(passTimes);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    // Reached only when the base check passed. A false from the base leaves
                    // passTimes unchanged.
                    msg.Read<DWORD>(ref passTimes);
                    return true;
                }

                public InstancePass DeepClone()
                {
                    InstancePass packet = new InstancePass();

                    packet.passTimes = this.passTimes.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 4, with no fields. Setting body.unitLvUp together with type 4 sends
            /// just the type code as far as this class adds anything.
            /// </summary>
            public class UnitLvUp : ProtocolBase
            {
                
                
                
                
                
                public override void WriteToMsg(NetMsg msg)
                {
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    return true;
                }

                public UnitLvUp DeepClone()
                {
                    UnitLvUp packet = new UnitLvUp();

                    

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 5. It carries one DWORD, curMaxPopulation. CurPopulation, type 6,
            /// is a separate payload kind with no value of its own.
            /// </summary>
            public class MaxPopulation : ProtocolBase
            {
                public DWORD curMaxPopulation = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(curMaxPopulation);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref curMaxPopulation);
                    return true;
                }

                public MaxPopulation DeepClone()
                {
                    MaxPopulation packet = new MaxPopulation();

                    packet.curMaxPopulation = this.curMaxPopulation.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 6, with no fields. All three of its methods do nothing beyond
            /// creating an instance or running the base read check.
            /// </summary>
            public class CurPopulation : ProtocolBase
            {
                
                
                
                
                
                public override void WriteToMsg(NetMsg msg)
                {
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    return true;
                }

                public CurPopulation DeepClone()
                {
                    CurPopulation packet = new CurPopulation();

                    

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 7. It carries one DWORD, times. Example: with times set to 3 and
            /// type 7, the outer WriteToMsg writes 7, then this class writes the value 3.
            /// </summary>
            public class HeroEnhance : ProtocolBase
            {
                public DWORD times = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(times);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref times);
                    return true;
                }

                public HeroEnhance DeepClone()
                {
                    HeroEnhance packet = new HeroEnhance();

                    packet.times = this.times.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 8, holding a single DWORD named times. Its layout is identical to
            /// HeroEnhance, PVPCampaignTimes and PVPCampaignScore, so only the type code tells
            /// these apart when reading.
            /// </summary>
            public class PVPCampaignResult : ProtocolBase
            {
                public DWORD times = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(times);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref times);
                    return true;
                }

                public PVPCampaignResult DeepClone()
                {
                    PVPCampaignResult packet = new PVPCampaignResult();

                    packet.times = this.times.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 9. It carries one DWORD, times, and follows the same write, read
            /// and clone pattern as the other single-field payloads.
            /// </summary>
            public class ProduceEquip : ProtocolBase
            {
                public DWORD times = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(times);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref times);
                    return true;
                }

                public ProduceEquip DeepClone()
                {
                    ProduceEquip packet = new ProduceEquip();

                    packet.times = this.times.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 10, with no fields. Like the other empty kinds, ReadFromMsg returns
            /// exactly what the base check returns.
            /// </summary>
            public class HeroLvUp : ProtocolBase
            {
                
                
                
                
                
                public override void WriteToMsg(NetMsg msg)
                {
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    return true;
                }

                public HeroLvUp DeepClone()
                {
                    HeroLvUp packet = new HeroLvUp();

                    

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 11, with no fields. DeepClone returns a new empty GetHero.
            /// </summary>
            public class GetHero : ProtocolBase
            {
                
                
                
                
                
                public override void WriteToMsg(NetMsg msg)
                {
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    return true;
                }

                public GetHero DeepClone()
                {
                    GetHero packet = new GetHero();

                    

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 12. It carries one DWORD, num.
            /// </summary>
            public class ProduceHero : ProtocolBase
            {
                public DWORD num = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(num);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref num);
                    return true;
                }

                public ProduceHero DeepClone()
                {
                    ProduceHero packet = new ProduceHero();

                    packet.num = this.num.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 13. It carries one DWORD, dealTimes. BlackMarketRefresh, type 38,
            /// carries a WORD instead, so the two differ in width as well as in code.
            /// </summary>
            public class BlackMarketDeal : ProtocolBase
            {
                public DWORD dealTimes = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(dealTimes);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref dealTimes);
                    return true;
                }

                public BlackMarketDeal DeepClone()
                {
                    BlackMarketDeal packet = new BlackMarketDeal();

                    packet.dealTimes = this.dealTimes.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 14. It carries one DWORD, placePopulation. PlaceArenaDefendArmy,
            /// type 64, has the same shape under a different field name and code.
            /// </summary>
            public class PlaceDefendArmy : ProtocolBase
            {
                public DWORD placePopulation = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(placePopulation);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref placePopulation);
                    return true;
                }

                public PlaceDefendArmy DeepClone()
                {
                    PlaceDefendArmy packet = new PlaceDefendArmy();

                    packet.placePopulation = this.placePopulation.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 15. It carries one DWORD, curSnatchNum.
            /// </summary>
            public class PVPSnatchRes : ProtocolBase
            {
                public DWORD curSnatchNum = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(curSnatchNum);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref curSnatchNum);
                    return true;
                }

                public PVPSnatchRes DeepClone()
                {
                    PVPSnatchRes packet = new PVPSnatchRes();

                    packet.curSnatchNum = this.curSnatchNum.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 16. It carries one DWORD, curScoreNum.
            /// </summary>
            public class GetScore : ProtocolBase
            {
                public DWORD curScoreNum = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(curScoreNum);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref curScoreNum);
                    return true;
                }

                public GetScore DeepClone()
                {
                    GetScore packet = new GetScore();

                    packet.curScoreNum = this.curScoreNum.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 17. It carries one DWORD that shares the class's name. Because BODY
            /// also names its member unitNum, the value is reached as body.unitNum.unitNum.
            /// </summary>
            public class UnitNum : ProtocolBase
            {
                public DWORD unitNum = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(unitNum);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref unitNum);
                    return true;
                }

                public UnitNum DeepClone()
                {
                    UnitNum packet = new UnitNum();

                    packet.unitNum = this.unitNum.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 18. Its single DWORD shares the class's name, so the value is
            /// reached as body.buildingNum.buildingNum.
            /// </summary>
            public class BuildingNum : ProtocolBase
            {
                public DWORD buildingNum = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(buildingNum);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref buildingNum);
                    return true;
                }

                public BuildingNum DeepClone()
                {
                    BuildingNum packet = new BuildingNum();

                    packet.buildingNum = this.buildingNum.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 19. It carries one DWORD, num.
            /// </summary>
            public class WorkerNum : ProtocolBase
            {
                public DWORD num = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(num);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref num);
                    return true;
                }

                public WorkerNum DeepClone()
                {
                    WorkerNum packet = new WorkerNum();

                    packet.num = this.num.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 20. It carries one DWORD, times.
            /// </summary>
            public class PVPCampaignTimes : ProtocolBase
            {
                public DWORD times = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(times);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref times);
                    return true;
                }

                public PVPCampaignTimes DeepClone()
                {
                    PVPCampaignTimes packet = new PVPCampaignTimes();

                    packet.times = this.times.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 21. The class carries a single DWORD under the field name times,
            /// not a score-named field. Code that fills it must use times.
            /// </summary>
            public class PVPCampaignScore : ProtocolBase
            {
                public DWORD times = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(times);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref times);
                    return true;
                }

                public PVPCampaignScore DeepClone()
                {
                    PVPCampaignScore packet = new PVPCampaignScore();

                    packet.times = this.times.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 22. It carries one DWORD, heroNum.
            /// </summary>
            public class PVPCampaignWithHero : ProtocolBase
            {
                public DWORD heroNum = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(heroNum);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref heroNum);
                    return true;
                }

                public PVPCampaignWithHero DeepClone()
                {
                    PVPCampaignWithHero packet = new PVPCampaignWithHero();

                    packet.heroNum = this.heroNum.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 23. Its layout matches type 22, a single DWORD heroNum, so a reader
            /// tells the two apart only by the type code that precedes it.
            /// </summary>
            public class PVPCampaignWithEnvolveHero : ProtocolBase
            {
                public DWORD heroNum = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(heroNum);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref heroNum);
                    return true;
                }

                public PVPCampaignWithEnvolveHero DeepClone()
                {
                    PVPCampaignWithEnvolveHero packet = new PVPCampaignWithEnvolveHero();

                    packet.heroNum = this.heroNum.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 24. It carries a DWORD population. ConfirmContributeArmy, type 54,
            /// also has a population field but as a WORD, so values are not interchangeable on the
            /// wire.
            /// </summary>
            public class PVPCampaignWithPopulation : ProtocolBase
            {
                public DWORD population = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(population);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref population);
                    return true;
                }

                public PVPCampaignWithPopulation DeepClone()
                {
                    PVPCampaignWithPopulation packet = new PVPCampaignWithPopulation();

                    packet.population = this.population.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 25, and one of the few kinds with two fields: campaignScore, then
            /// times, both DWORDs. Example: campaignScore 120 and times 4 go out as 120 followed by
            /// 4. A reader that read times first would get 120 there.
            /// </summary>
            public class PVPCampaignWithVendetta : ProtocolBase
            {
                public DWORD campaignScore = new DWORD();
                public DWORD times = new DWORD();

                /// <summary>
                /// campaignScore must precede times here, matching ReadFromMsg.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(campaignScore);
                    msg.Write<DWORD>(times);
                }

                /// <summary>
                /// On a false base check neither field is read, so both keep their earlier values.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    // Reads the fields in the order WriteToMsg wrote them. Swapping these two
                    // lines would silently exchange the values, because both fields are DWORDs.
                    msg.Read<DWORD>(ref campaignScore);
                    msg.Read<DWORD>(ref times);
                    return true;
                }

                /// <summary>
                /// Clones both fields separately. Leaving either line out would keep that field at
                /// the fresh DWORD from the new instance's initializer.
                /// </summary>
                public PVPCampaignWithVendetta DeepClone()
                {
                    PVPCampaignWithVendetta packet = new PVPCampaignWithVendetta();

                    packet.campaignScore = this.campaignScore.DeepClone();
                    packet.times = this.times.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 26. It carries one DWORD, equipNum.
            /// </summary>
            public class EquipHero : ProtocolBase
            {
                public DWORD equipNum = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(equipNum);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref equipNum);
                    return true;
                }

                public EquipHero DeepClone()
                {
                    EquipHero packet = new EquipHero();

                    packet.equipNum = this.equipNum.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 27, with no fields. It only marks that this kind is present.
            /// </summary>
            public class ResStorage : ProtocolBase
            {
                
                
                
                
                
                public override void WriteToMsg(NetMsg msg)
                {
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    return true;
                }

                public ResStorage DeepClone()
                {
                    ResStorage packet = new ResStorage();

                    

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 28. It carries one DWORD, resNum.
            /// </summary>
            public class ResConsume : ProtocolBase
            {
                public DWORD resNum = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(resNum);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref resNum);
                    return true;
                }

                public ResConsume DeepClone()
                {
                    ResConsume packet = new ResConsume();

                    packet.resNum = this.resNum.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 29. It carries one DWORD, times.
            /// </summary>
            public class DefendSuccess : ProtocolBase
            {
                public DWORD times = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(times);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref times);
                    return true;
                }

                public DefendSuccess DeepClone()
                {
                    DefendSuccess packet = new DefendSuccess();

                    packet.times = this.times.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 30. It carries one DWORD, num.
            /// </summary>
            public class KillHero : ProtocolBase
            {
                public DWORD num = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(num);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref num);
                    return true;
                }

                public KillHero DeepClone()
                {
                    KillHero packet = new KillHero();

                    packet.num = this.num.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 31. It carries one DWORD, num. Its shape is identical to
            /// DestroyTrap and KillHero, so only the type code separates them.
            /// </summary>
            public class DestroyTower : ProtocolBase
            {
                public DWORD num = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(num);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref num);
                    return true;
                }

                public DestroyTower DeepClone()
                {
                    DestroyTower packet = new DestroyTower();

                    packet.num = this.num.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 32. It carries one DWORD, num.
            /// </summary>
            public class DestroyTrap : ProtocolBase
            {
                public DWORD num = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(num);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref num);
                    return true;
                }

                public DestroyTrap DeepClone()
                {
                    DestroyTrap packet = new DestroyTrap();

                    packet.num = this.num.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 33, with no fields. Its methods mirror UpgradeTrap exactly.
            /// </summary>
            public class UpgradeTower : ProtocolBase
            {
                
                
                
                
                
                public override void WriteToMsg(NetMsg msg)
                {
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    return true;
                }

                public UpgradeTower DeepClone()
                {
                    UpgradeTower packet = new UpgradeTower();

                    

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 34, with no fields.
            /// </summary>
            public class UpgradeTrap : ProtocolBase
            {
                
                
                
                
                
                public override void WriteToMsg(NetMsg msg)
                {
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    return true;
                }

                public UpgradeTrap DeepClone()
                {
                    UpgradeTrap packet = new UpgradeTrap();

                    

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 35. It carries one WORD, count. This is the first kind whose value
            /// is a WORD rather than a DWORD, and a mismatch in width between writer and reader
            /// would shift every later read in the same message.
            /// </summary>
            public class AddGiftPt : ProtocolBase
            {
                public WORD count = new WORD();

                /// <summary>
                /// Writes count through the WORD overload, matching the Read&lt;WORD&gt; in
                /// ReadFromMsg.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<WORD>(count);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<WORD>(ref count);
                    return true;
                }

                public AddGiftPt DeepClone()
                {
                    AddGiftPt packet = new AddGiftPt();

                    packet.count = this.count.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 36. It carries one WORD, count.
            /// </summary>
            public class Colonize : ProtocolBase
            {
                public WORD count = new WORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<WORD>(count);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<WORD>(ref count);
                    return true;
                }

                public Colonize DeepClone()
                {
                    Colonize packet = new Colonize();

                    packet.count = this.count.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 37. It carries one WORD, count.
            /// </summary>
            public class OverthrowColonize : ProtocolBase
            {
                public WORD count = new WORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<WORD>(count);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<WORD>(ref count);
                    return true;
                }

                public OverthrowColonize DeepClone()
                {
                    OverthrowColonize packet = new OverthrowColonize();

                    packet.count = this.count.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 38. It carries one WORD, count.
            /// </summary>
            public class BlackMarketRefresh : ProtocolBase
            {
                public WORD count = new WORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<WORD>(count);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<WORD>(ref count);
                    return true;
                }

                public BlackMarketRefresh DeepClone()
                {
                    BlackMarketRefresh packet = new BlackMarketRefresh();

                    packet.count = this.count.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 39. It carries one WORD, count.
            /// </summary>
            public class Gambling : ProtocolBase
            {
                public WORD count = new WORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<WORD>(count);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<WORD>(ref count);
                    return true;
                }

                public Gambling DeepClone()
                {
                    Gambling packet = new Gambling();

                    packet.count = this.count.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 40. It carries one WORD, count.
            /// </summary>
            public class ResetPassiveSkill : ProtocolBase
            {
                public WORD count = new WORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<WORD>(count);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<WORD>(ref count);
                    return true;
                }

                public ResetPassiveSkill DeepClone()
                {
                    ResetPassiveSkill packet = new ResetPassiveSkill();

                    packet.count = this.count.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 41. It carries one WORD, count.
            /// </summary>
            public class EvolutionHero : ProtocolBase
            {
                public WORD count = new WORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<WORD>(count);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<WORD>(ref count);
                    return true;
                }

                public EvolutionHero DeepClone()
                {
                    EvolutionHero packet = new EvolutionHero();

                    packet.count = this.count.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 42, with no fields.
            /// </summary>
            public class FinishStarNum : ProtocolBase
            {
                
                
                
                
                
                public override void WriteToMsg(NetMsg msg)
                {
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    return true;
                }

                public FinishStarNum DeepClone()
                {
                    FinishStarNum packet = new FinishStarNum();

                    

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 43. It carries one WORD, num. Similar classes such as KillHero and
            /// Charge use a DWORD num, so the field name alone does not tell the width.
            /// </summary>
            public class ReceiveAchievement : ProtocolBase
            {
                public WORD num = new WORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<WORD>(num);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<WORD>(ref num);
                    return true;
                }

                public ReceiveAchievement DeepClone()
                {
                    ReceiveAchievement packet = new ReceiveAchievement();

                    packet.num = this.num.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 44. It carries one WORD, count.
            /// </summary>
            public class LoginCount : ProtocolBase
            {
                public WORD count = new WORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<WORD>(count);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<WORD>(ref count);
                    return true;
                }

                public LoginCount DeepClone()
                {
                    LoginCount packet = new LoginCount();

                    packet.count = this.count.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 45. It carries one DWORD, num.
            /// </summary>
            public class DiamondCash : ProtocolBase
            {
                public DWORD num = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(num);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref num);
                    return true;
                }

                public DiamondCash DeepClone()
                {
                    DiamondCash packet = new DiamondCash();

                    packet.num = this.num.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 46. It carries two WORDs, instanceType then passTimes. Example:
            /// instanceType 2 and passTimes 5 are written as 2 then 5. If the reads were swapped,
            /// instanceType would come back as 5 and passTimes as 2, since both have the same
            /// width.
            /// </summary>
            public class HardInstancePass : ProtocolBase
            {
                public WORD instanceType = new WORD();
                public WORD passTimes = new WORD();

                /// <summary>
                /// The order here fixes the wire layout. ReadFromMsg below must read instanceType
                /// first as well.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<WORD>(instanceType);
                    msg.Write<WORD>(passTimes);
                }

                /// <summary>
                /// Both reads depend on the base check passing. A false from it leaves both fields
                /// unchanged.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<WORD>(ref instanceType);
                    msg.Read<WORD>(ref passTimes);
                    return true;
                }

                /// <summary>
                /// Both fields are cloned separately, so neither is left at the new instance's
                /// default.
                /// </summary>
                public HardInstancePass DeepClone()
                {
                    HardInstancePass packet = new HardInstancePass();

                    packet.instanceType = this.instanceType.DeepClone();
                    packet.passTimes = this.passTimes.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 47. It carries one DWORD, num.
            /// </summary>
            public class Charge : ProtocolBase
            {
                public DWORD num = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(num);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref num);
                    return true;
                }

                public Charge DeepClone()
                {
                    Charge packet = new Charge();

                    packet.num = this.num.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 48, with no fields. Nothing about the nickname itself travels in
            /// this class.
            /// </summary>
            public class ModifyNickname : ProtocolBase
            {
                
                
                
                
                
                public override void WriteToMsg(NetMsg msg)
                {
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    return true;
                }

                public ModifyNickname DeepClone()
                {
                    ModifyNickname packet = new ModifyNickname();

                    

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 50. It carries one WORD, count.
            /// </summary>
            public class Sale : ProtocolBase
            {
                public WORD count = new WORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<WORD>(count);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<WORD>(ref count);
                    return true;
                }

                public Sale DeepClone()
                {
                    Sale packet = new Sale();

                    packet.count = this.count.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 51. It carries one DWORD, times.
            /// </summary>
            public class SignIn : ProtocolBase
            {
                public DWORD times = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(times);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref times);
                    return true;
                }

                public SignIn DeepClone()
                {
                    SignIn packet = new SignIn();

                    packet.times = this.times.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 52, with no fields.
            /// </summary>
            public class JoinConfraternity : ProtocolBase
            {
                
                
                
                
                
                public override void WriteToMsg(NetMsg msg)
                {
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    return true;
                }

                public JoinConfraternity DeepClone()
                {
                    JoinConfraternity packet = new JoinConfraternity();

                    

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 53. It carries one WORD, count.
            /// </summary>
            public class ContributeArmy : ProtocolBase
            {
                public WORD count = new WORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<WORD>(count);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<WORD>(ref count);
                    return true;
                }

                public ContributeArmy DeepClone()
                {
                    ContributeArmy packet = new ContributeArmy();

                    packet.count = this.count.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 54. It carries one WORD, population.
            /// </summary>
            public class ConfirmContributeArmy : ProtocolBase
            {
                public WORD population = new WORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<WORD>(population);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<WORD>(ref population);
                    return true;
                }

                public ConfirmContributeArmy DeepClone()
                {
                    ConfirmContributeArmy packet = new ConfirmContributeArmy();

                    packet.population = this.population.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 55. It carries one DWORD, times.
            /// </summary>
            public class FacebookShare : ProtocolBase
            {
                public DWORD times = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(times);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref times);
                    return true;
                }

                public FacebookShare DeepClone()
                {
                    FacebookShare packet = new FacebookShare();

                    packet.times = this.times.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 56, with no fields.
            /// </summary>
            public class HeroSkill : ProtocolBase
            {
                
                
                
                
                
                public override void WriteToMsg(NetMsg msg)
                {
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    return true;
                }

                public HeroSkill DeepClone()
                {
                    HeroSkill packet = new HeroSkill();

                    

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 57, with no fields.
            /// </summary>
            public class ExclusiveEquipSkill : ProtocolBase
            {
                
                
                
                
                
                public override void WriteToMsg(NetMsg msg)
                {
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    return true;
                }

                public ExclusiveEquipSkill DeepClone()
                {
                    ExclusiveEquipSkill packet = new ExclusiveEquipSkill();

                    

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 58, with no fields.
            /// </summary>
            public class UnitSkill : ProtocolBase
            {
                
                
                
                
                
                public override void WriteToMsg(NetMsg msg)
                {
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    return true;
                }

                public UnitSkill DeepClone()
                {
                    UnitSkill packet = new UnitSkill();

                    

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 59. It carries one WORD, times, not a DWORD as in SignIn or
            /// PVPCampaignResult.
            /// </summary>
            public class WineExchange : ProtocolBase
            {
                public WORD times = new WORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<WORD>(times);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<WORD>(ref times);
                    return true;
                }

                public WineExchange DeepClone()
                {
                    WineExchange packet = new WineExchange();

                    packet.times = this.times.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 60. It carries one WORD, times.
            /// </summary>
            public class ApplyConfraternity : ProtocolBase
            {
                public WORD times = new WORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<WORD>(times);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<WORD>(ref times);
                    return true;
                }

                public ApplyConfraternity DeepClone()
                {
                    ApplyConfraternity packet = new ApplyConfraternity();

                    packet.times = this.times.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 61, and the only kind here that mixes widths: a DWORD unitType
            /// followed by a WORD count. Example: unitType 9 and count 30 are written as the DWORD
            /// 9 and then the WORD 30. Reading them in the other order would also misread their
            /// widths.
            /// </summary>
            public class UnitBattle : ProtocolBase
            {
                public DWORD unitType = new DWORD();
                public WORD count = new WORD();

                /// <summary>
                /// unitType first as a DWORD, then count as a WORD. Each Write's type argument must
                /// match its field's declared type and the Read used for it.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(unitType);
                    msg.Write<WORD>(count);
                }

                /// <summary>
                /// Mirrors WriteToMsg in both order and width, after the base check has passed.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref unitType);
                    msg.Read<WORD>(ref count);
                    return true;
                }

                /// <summary>
                /// Clones each field with its own DeepClone, one for the DWORD and one for the
                /// WORD.
                /// </summary>
                public UnitBattle DeepClone()
                {
                    UnitBattle packet = new UnitBattle();

                    packet.unitType = this.unitType.DeepClone();
                    packet.count = this.count.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 62, with no fields.
            /// </summary>
            public class ExclusiveEquipLevel : ProtocolBase
            {
                
                
                
                
                
                public override void WriteToMsg(NetMsg msg)
                {
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    return true;
                }

                public ExclusiveEquipLevel DeepClone()
                {
                    ExclusiveEquipLevel packet = new ExclusiveEquipLevel();

                    

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 63. It carries one DWORD, times.
            /// </summary>
            public class BindingAccount : ProtocolBase
            {
                public DWORD times = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(times);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref times);
                    return true;
                }

                public BindingAccount DeepClone()
                {
                    BindingAccount packet = new BindingAccount();

                    packet.times = this.times.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Payload for type 64, the highest code ReadFromMsg tests. It carries one DWORD,
            /// population.
            /// </summary>
            public class PlaceArenaDefendArmy : ProtocolBase
            {
                public DWORD population = new DWORD();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(population);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref population);
                    return true;
                }

                public PlaceArenaDefendArmy DeepClone()
                {
                    PlaceArenaDefendArmy packet = new PlaceArenaDefendArmy();

                    packet.population = this.population.DeepClone();

                    return packet;

                }

            }

            /// <summary>
            /// Members are declared in the same order in which WriteToMsg and DeepClone test them.
            /// Each is null until a caller assigns it or ReadFromMsg creates it for the matching
            /// type.
            /// </summary>
            public KillUnit killUnit;
            public UpgradeBuilding upgradeBuilding;
            public InstancePass instancePass;
            public UnitLvUp unitLvUp;
            public MaxPopulation maxPopulation;
            public CurPopulation curPopulation;
            public HeroEnhance heroEnhance;
            public PVPCampaignResult pvpCampaignResult;
            public ProduceEquip produceEquip;
            public HeroLvUp heroLvUp;
            public GetHero getHero;
            public ProduceHero produceHero;
            public BlackMarketDeal blackMarketDeal;
            public PlaceDefendArmy placeDefendArmy;
            public PVPSnatchRes pvpSnatchRes;
            public GetScore getScore;
            /// <summary>
            /// Note the double name: this member has type UnitNum, whose own field is also unitNum.
            /// </summary>
            public UnitNum unitNum;
            public BuildingNum buildingNum;
            public WorkerNum workerNum;
            public PVPCampaignTimes pvpCampaignTimes;
            public PVPCampaignScore pvpCampaignScore;
            public PVPCampaignWithHero pvpCampaignWithHero;
            public PVPCampaignWithEnvolveHero pvpCampaignWithEnvolveHero;
            public PVPCampaignWithPopulation pvpCampaignWithPopulation;
            public PVPCampaignWithVendetta pvpCampaignWithVendetta;
            public EquipHero equipHero;
            public ResStorage resStorage;
            public ResConsume resConsume;
            public DefendSuccess defendSuccess;
            public KillHero killHero;
            public DestroyTower destroyTower;
            public DestroyTrap destroyTrap;
            public UpgradeTower upgradeTower;
            public UpgradeTrap upgradeTrap;
            public AddGiftPt addGiftPt;
            public Colonize colonize;
            public OverthrowColonize overthrowColonize;
            public BlackMarketRefresh blackMarketRefresh;
            public Gambling gambling;
            public ResetPassiveSkill resetPassiveSkill;
            public EvolutionHero evolutionHero;
            public FinishStarNum finishStarNum;
            public ReceiveAchievement receiveAchievement;
            public LoginCount loginCount;
            public DiamondCash diamondCash;
            /// <summary>
            /// Filled by ReadFromMsg only when type is 46. Its payload holds two WORDs.
            /// </summary>
            public HardInstancePass hardInstancePass;
            public Charge charge;
            public ModifyNickname modifyNickname;
            public Sale sale;
            public SignIn signIn;
            public JoinConfraternity joinConfraternity;
            public ContributeArmy contributeArmy;
            public ConfirmContributeArmy confirmContributeArmy;
            public FacebookShare facebookShare;
            public HeroSkill heroSkill;
            public ExclusiveEquipSkill exclusiveEquipSkill;
            public UnitSkill unitSkill;
            public WineExchange wineExchange;
            public ApplyConfraternity applyConfraternity;
            public UnitBattle unitBattle;
            public ExclusiveEquipLevel exclusiveEquipLevel;
            public BindingAccount bindingAccount;
            public PlaceArenaDefendArmy placeArenaDefendArmy;
        }
        /// <summary>
        /// Created together with the instance. WriteToMsg, ReadFromMsg and DeepClone all
        /// dereference body without a null check, so a caller must not set it to null.
        /// </summary>
        public BODY body = new BODY();

        /// <summary>
        /// Writes type, then tests each BODY member in field order and writes every non-null one
        /// through msg.Write. It never consults type, so keeping type and payload paired is the
        /// caller's job. Example: type 7 with only heroEnhance set writes 7 and then heroEnhance's
        /// times. If sale were also set, its count would follow, yet a reader seeing 7 reads only
        /// the HeroEnhance fields. No base WriteToMsg call is made here.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            // Type goes first because ReadFromMsg needs its value before it can decide which
            // payload to read.
            msg.Write<WORD>(type);

            // Each block below is independent and none returns early, so every non-null member is
            // visited and written, in this order.
            if( body.killUnit != null ){
                msg.Write<BODY.KillUnit>(body.killUnit);
            }
        

            if( body.upgradeBuilding != null ){
                msg.Write<BODY.UpgradeBuilding>(body.upgradeBuilding);
            }
        

            if( body.instancePass != null ){
                msg.Write<BODY.InstancePass>(body.instancePass);
            }
        

            if( body.unitLvUp != null ){
                msg.Write<BODY.UnitLvUp>(body.unitLvUp);
            }
        

            if( body.maxPopulation != null ){
                msg.Write<BODY.MaxPopulation>(body.maxPopulation);
            }
        

            if( body.curPopulation != null ){
                msg.Write<BODY.CurPopulation>(body.curPopulation);
            }
        

            if( body.heroEnhance != null ){
                msg.Write<BODY.HeroEnhance>(body.heroEnhance);
            }
        

            if( body.pvpCampaignResult != null ){
                msg.Write<BODY.PVPCampaignResult>(body.pvpCampaignResult);
            }
        

            if( body.produceEquip != null ){
                msg.Write<BODY.ProduceEquip>(body.produceEquip);
            }
        

            if( body.heroLvUp != null ){
                msg.Write<BODY.HeroLvUp>(body.heroLvUp);
            }
        

            if( body.getHero != null ){
                msg.Write<BODY.GetHero>(body.getHero);
            }
        

            if( body.produceHero != null ){
                msg.Write<BODY.ProduceHero>(body.produceHero);
            }
        

            if( body.blackMarketDeal != null ){
                msg.Write<BODY.BlackMarketDeal>(body.blackMarketDeal);
            }
        

            if( body.placeDefendArmy != null ){
                msg.Write<BODY.PlaceDefendArmy>(body.placeDefendArmy);
            }
        

            if( body.pvpSnatchRes != null ){
                msg.Write<BODY.PVPSnatchRes>(body.pvpSnatchRes);
            }
        

            if( body.getScore != null ){
                msg.Write<BODY.GetScore>(body.getScore);
            }
        

            if( body.unitNum != null ){
                msg.Write<BODY.UnitNum>(body.unitNum);
            }
        

            if( body.buildingNum != null ){
                msg.Write<BODY.BuildingNum>(body.buildingNum);
            }
        

            if( body.workerNum != null ){
                msg.Write<BODY.WorkerNum>(body.workerNum);
            }
        

            if( body.pvpCampaignTimes != null ){
                msg.Write<BODY.PVPCampaignTimes>(body.pvpCampaignTimes);
            }
        

            if( body.pvpCampaignScore != null ){
                msg.Write<BODY.PVPCampaignScore>(body.pvpCampaignScore);
            }
        

            if( body.pvpCampaignWithHero != null ){
                msg.Write<BODY.PVPCampaignWithHero>(body.pvpCampaignWithHero);
            }
        

            if( body.pvpCampaignWithEnvolveHero != null ){
                msg.Write<BODY.PVPCampaignWithEnvolveHero>(body.pvpCampaignWithEnvolveHero);
            }
        

            if( body.pvpCampaignWithPopulation != null ){
                msg.Write<BODY.PVPCampaignWithPopulation>(body.pvpCampaignWithPopulation);
            }
        

            if( body.pvpCampaignWithVendetta != null ){
                msg.Write<BODY.PVPCampaignWithVendetta>(body.pvpCampaignWithVendetta);
            }
        

            if( body.equipHero != null ){
                msg.Write<BODY.EquipHero>(body.equipHero);
            }
        

            // Field-less payloads are still passed to msg.Write when set, although their own
            // WriteToMsg writes no fields.
            if( body.resStorage != null ){
                msg.Write<BODY.ResStorage>(body.resStorage);
            }
        

            if( body.resConsume != null ){
                msg.Write<BODY.ResConsume>(body.resConsume);
            }
        

            if( body.defendSuccess != null ){
                msg.Write<BODY.DefendSuccess>(body.defendSuccess);
            }
        

            if( body.killHero != null ){
                msg.Write<BODY.KillHero>(body.killHero);
            }
        

            if( body.destroyTower != null ){
                msg.Write<BODY.DestroyTower>(body.destroyTower);
            }
        

            if( body.destroyTrap != null ){
                msg.Write<BODY.DestroyTrap>(body.destroyTrap);
            }
        

            if( body.upgradeTower != null ){
                msg.Write<BODY.UpgradeTower>(body.upgradeTower);
            }
        

            if( body.upgradeTrap != null ){
                msg.Write<BODY.UpgradeTrap>(body.upgradeTrap);
            }
        

            if( body.addGiftPt != null ){
                msg.Write<BODY.AddGiftPt>(body.addGiftPt);
            }
        

            if( body.colonize != null ){
                msg.Write<BODY.Colonize>(body.colonize);
            }
        

            if( body.overthrowColonize != null ){
                msg.Write<BODY.OverthrowColonize>(body.overthrowColonize);
            }
        

            if( body.blackMarketRefresh != null ){
                msg.Write<BODY.BlackMarketRefresh>(body.blackMarketRefresh);
            }
        

            if( body.gambling != null ){
                msg.Write<BODY.Gambling>(body.gambling);
            }
        

            if( body.resetPassiveSkill != null ){
                msg.Write<BODY.ResetPassiveSkill>(body.resetPassiveSkill);
            }
        

            if( body.evolutionHero != null ){
                msg.Write<BODY.EvolutionHero>(body.evolutionHero);
            }
        

            if( body.finishStarNum != null ){
                msg.Write<BODY.FinishStarNum>(body.finishStarNum);
            }
        

            if( body.receiveAchievement != null ){
                msg.Write<BODY.ReceiveAchievement>(body.receiveAchievement);
            }
        

            if( body.loginCount != null ){
                msg.Write<BODY.LoginCount>(body.loginCount);
            }
        

            if( body.diamondCash != null ){
                msg.Write<BODY.DiamondCash>(body.diamondCash);
            }
        

            // This payload writes two WORDs, in the order fixed by HardInstancePass.WriteToMsg.
            if( body.hardInstancePass != null ){
                msg.Write<BODY.HardInstancePass>(body.hardInstancePass);
            }
        

            if( body.charge != null ){
                msg.Write<BODY.Charge>(body.charge);
            }
        

            if( body.modifyNickname != null ){
                msg.Write<BODY.ModifyNickname>(body.modifyNickname);
            }
        

            if( body.sale != null ){
                msg.Write<BODY.Sale>(body.sale);
            }
        

            if( body.signIn != null ){
                msg.Write<BODY.SignIn>(body.signIn);
            }
        

            if( body.joinConfraternity != null ){
                msg.Write<BODY.JoinConfraternity>(body.joinConfraternity);
            }
        

            if( body.contributeArmy != null ){
                msg.Write<BODY.ContributeArmy>(body.contributeArmy);
            }
        

            if( body.confirmContributeArmy != null ){
                msg.Write<BODY.ConfirmContributeArmy>(body.confirmContributeArmy);
            }
        

            if( body.facebookShare != null ){
                msg.Write<BODY.FacebookShare>(body.facebookShare);
            }
        

            if( body.heroSkill != null ){
                msg.Write<BODY.HeroSkill>(body.heroSkill);
            }
        

            if( body.exclusiveEquipSkill != null ){
                msg.Write<BODY.ExclusiveEquipSkill>(body.exclusiveEquipSkill);
            }
        

            if( body.unitSkill != null ){
                msg.Write<BODY.UnitSkill>(body.unitSkill);
            }
        

            if( body.wineExchange != null ){
                msg.Write<BODY.WineExchange>(body.wineExchange);
            }
        

            if( body.applyConfraternity != null ){
                msg.Write<BODY.ApplyConfraternity>(body.applyConfraternity);
            }
        

            // This payload writes a DWORD and then a WORD, as UnitBattle.WriteToMsg fixes.
            if( body.unitBattle != null ){
                msg.Write<BODY.UnitBattle>(body.unitBattle);
            }
        

            if( body.exclusiveEquipLevel != null ){
                msg.Write<BODY.ExclusiveEquipLevel>(body.exclusiveEquipLevel);
            }
        

            if( body.bindingAccount != null ){
                msg.Write<BODY.BindingAccount>(body.bindingAccount);
            }
        

            if( body.placeArenaDefendArmy != null ){
                msg.Write<BODY.PlaceArenaDefendArmy>(body.placeArenaDefendArmy);
            }
        
        }

        /// <summary>
        /// Reads type, then runs a chain of separate if tests on type.GetValue(). Because the value
        /// equals at most one code, at most one branch fires. That branch puts a new instance into
        /// its BODY member before reading into it by ref. No base ReadFromMsg call is made at this
        /// level, and the method returns true for every type, including one that matches no branch.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            // Must precede every branch, since all of the tests below depend on it.
            msg.Read<WORD>(ref type);

            // Example: a message whose type is 1 enters here, body.killUnit becomes a new
            // KillUnit, and its count is read next. Other body members are not cleared, so on a
            // reused instance any member set by an earlier read or by a caller stays non-null.
            if (type.GetValue() == 1)
            {
                // Assigning a fresh instance replaces any KillUnit left from before, so the read
                // does not start from old field values.
                body.killUnit = new BODY.KillUnit();
                msg.Read<BODY.KillUnit>(ref body.killUnit);
            }

            if (type.GetValue() == 2)
            {
                body.upgradeBuilding = new BODY.UpgradeBuilding();
                msg.Read<BODY.UpgradeBuilding>(ref body.upgradeBuilding);
            }

            if (type.GetValue() == 3)
            {
                body.instancePass = new BODY.InstancePass();
                msg.Read<BODY.InstancePass>(ref body.instancePass);
            }

            if (type.GetValue() == 4)
            {
                body.unitLvUp = new BODY.UnitLvUp();
                msg.Read<BODY.UnitLvUp>(ref body.unitLvUp);
            }

            if (type.GetValue() == 5)
            {
                body.maxPopulation = new BODY.MaxPopulation();
                msg.Read<BODY.MaxPopulation>(ref body.maxPopulation);
            }

            if (type.GetValue() == 6)
            {
                body.curPopulation = new BODY.CurPopulation();
                msg.Read<BODY.CurPopulation>(ref body.curPopulation);
            }

            if (type.GetValue() == 7)
            {
                body.heroEnhance = new BODY.HeroEnhance();
                msg.Read<BODY.HeroEnhance>(ref body.heroEnhance);
            }

            if (type.GetValue() == 8)
            {
                body.pvpCampaignResult = new BODY.PVPCampaignResult();
                msg.Read<BODY.PVPCampaignResult>(ref body.pvpCampaignResult);
            }

            if (type.GetValue() == 9)
            {
                body.produceEquip = new BODY.ProduceEquip();
                msg.Read<BODY.ProduceEquip>(ref body.produceEquip);
            }

            if (type.GetValue() == 10)
            {
                body.heroLvUp = new BODY.HeroLvUp();
                msg.Read<BODY.HeroLvUp>(ref body.heroLvUp);
            }

            if (type.GetValue() == 11)
            {
                body.getHero = new BODY.GetHero();
                msg.Read<BODY.GetHero>(ref body.getHero);
            }

            if (type.GetValue() == 12)
            {
                body.produceHero = new BODY.ProduceHero();
                msg.Read<BODY.ProduceHero>(ref body.produceHero);
            }

            if (type.GetValue() == 13)
            {
                body.blackMarketDeal = new BODY.BlackMarketDeal();
                msg.Read<BODY.BlackMarketDeal>(ref body.blackMarketDeal);
            }

            if (type.GetValue() == 14)
            {
                body.placeDefendArmy = new BODY.PlaceDefendArmy();
                msg.Read<BODY.PlaceDefendArmy>(ref body.placeDefendArmy);
            }

            if (type.GetValue() == 15)
            {
                body.pvpSnatchRes = new BODY.PVPSnatchRes();
                msg.Read<BODY.PVPSnatchRes>(ref body.pvpSnatchRes);
            }

            if (type.GetValue() == 16)
            {
                body.getScore = new BODY.GetScore();
                msg.Read<BODY.GetScore>(ref body.getScore);
            }

            if (type.GetValue() == 17)
            {
                body.unitNum = new BODY.UnitNum();
                msg.Read<BODY.UnitNum>(ref body.unitNum);
            }

            if (type.GetValue() == 18)
            {
                body.buildingNum = new BODY.BuildingNum();
                msg.Read<BODY.BuildingNum>(ref body.buildingNum);
            }

            if (type.GetValue() == 19)
            {
                body.workerNum = new BODY.WorkerNum();
                msg.Read<BODY.WorkerNum>(ref body.workerNum);
            }

            if (type.GetValue() == 20)
            {
                body.pvpCampaignTimes = new BODY.PVPCampaignTimes();
                msg.Read<BODY.PVPCampaignTimes>(ref body.pvpCampaignTimes);
            }

            if (type.GetValue() == 21)
            {
                body.pvpCampaignScore = new BODY.PVPCampaignScore();
                msg.Read<BODY.PVPCampaignScore>(ref body.pvpCampaignScore);
            }

            if (type.GetValue() == 22)
            {
                body.pvpCampaignWithHero = new BODY.PVPCampaignWithHero();
                msg.Read<BODY.PVPCampaignWithHero>(ref body.pvpCampaignWithHero);
            }

            if (type.GetValue() == 23)
            {
                body.pvpCampaignWithEnvolveHero = new BODY.PVPCampaignWithEnvolveHero();
                msg.Read<BODY.PVPCampaignWithEnvolveHero>(ref body.pvpCampaignWithEnvolveHero);
            }

            if (type.GetValue() == 24)
            {
                body.pvpCampaignWithPopulation = new BODY.PVPCampaignWithPopulation();
                msg.Read<BODY.PVPCampaignWithPopulation>(ref body.pvpCampaignWithPopulation);
            }

            // This branch reads the two-field payload, campaignScore followed by times.
            if (type.GetValue() == 25)
            {
                body.pvpCampaignWithVendetta = new BODY.PVPCampaignWithVendetta();
                msg.Read<BODY.PVPCampaignWithVendetta>(ref body.pvpCampaignWithVendetta);
            }

            if (type.GetValue() == 26)
            {
                body.equipHero = new BODY.EquipHero();
                msg.Read<BODY.EquipHero>(ref body.equipHero);
            }

            // Field-less payloads are still created, so the member becomes non-null and a later
            // WriteToMsg will visit it, even though their own ReadFromMsg reads no field.
            if (type.GetValue() == 27)
            {
                body.resStorage = new BODY.ResStorage();
                msg.Read<BODY.ResStorage>(ref body.resStorage);
            }

            if (type.GetValue() == 28)
            {
                body.resConsume = new BODY.ResConsume();
                msg.Read<BODY.ResConsume>(ref body.resConsume);
            }

            if (type.GetValue() == 29)
            {
                body.defendSuccess = new BODY.DefendSuccess();
                msg.Read<BODY.DefendSuccess>(ref body.defendSuccess);
            }

            if (type.GetValue() == 30)
            {
                body.killHero = new BODY.KillHero();
                msg.Read<BODY.KillHero>(ref body.killHero);
            }

            if (type.GetValue() == 31)
            {
                body.destroyTower = new BODY.DestroyTower();
                msg.Read<BODY.DestroyTower>(ref body.destroyTower);
            }

            if (type.GetValue() == 32)
            {
                body.destroyTrap = new BODY.DestroyTrap();
                msg.Read<BODY.DestroyTrap>(ref body.destroyTrap);
            }

            if (type.GetValue() == 33)
            {
                body.upgradeTower = new BODY.UpgradeTower();
                msg.Read<BODY.UpgradeTower>(ref body.upgradeTower);
            }

            if (type.GetValue() == 34)
            {
                body.upgradeTrap = new BODY.UpgradeTrap();
                msg.Read<BODY.UpgradeTrap>(ref body.upgradeTrap);
            }

            if (type.GetValue() == 35)
            {
                body.addGiftPt = new BODY.AddGiftPt();
                msg.Read<BODY.AddGiftPt>(ref body.addGiftPt);
            }

            if (type.GetValue() == 36)
            {
                body.colonize = new BODY.Colonize();
                msg.Read<BODY.Colonize>(ref body.colonize);
            }

            if (type.GetValue() == 37)
            {
                body.overthrowColonize = new BODY.OverthrowColonize();
                msg.Read<BODY.OverthrowColonize>(ref body.overthrowColonize);
            }

            if (type.GetValue() == 38)
            {
                body.blackMarketRefresh = new BODY.BlackMarketRefresh();
                msg.Read<BODY.BlackMarketRefresh>(ref body.blackMarketRefresh);
            }

            if (type.GetValue() == 39)
            {
                body.gambling = new BODY.Gambling();
                msg.Read<BODY.Gambling>(ref body.gambling);
            }

            if (type.GetValue() == 40)
            {
                body.resetPassiveSkill = new BODY.ResetPassiveSkill();
                msg.Read<BODY.ResetPassiveSkill>(ref body.resetPassiveSkill);
            }

            if (type.GetValue() == 41)
            {
                body.evolutionHero = new BODY.EvolutionHero();
                msg.Read<BODY.EvolutionHero>(ref body.evolutionHero);
            }

            if (type.GetValue() == 42)
            {
                body.finishStarNum = new BODY.FinishStarNum();
                msg.Read<BODY.FinishStarNum>(ref body.finishStarNum);
            }

            if (type.GetValue() == 43)
            {
                body.receiveAchievement = new BODY.ReceiveAchievement();
                msg.Read<BODY.ReceiveAchievement>(ref body.receiveAchievement);
            }

            if (type.GetValue() == 44)
            {
                body.loginCount = new BODY.LoginCount();
                msg.Read<BODY.LoginCount>(ref body.loginCount);
            }

            if (type.GetValue() == 45)
            {
                body.diamondCash = new BODY.DiamondCash();
                msg.Read<BODY.DiamondCash>(ref body.diamondCash);
            }

            // This branch reads two WORDs, instanceType and then passTimes.
            if (type.GetValue() == 46)
            {
                body.hardInstancePass = new BODY.HardInstancePass();
                msg.Read<BODY.HardInstancePass>(ref body.hardInstancePass);
            }

            if (type.GetValue() == 47)
            {
                body.charge = new BODY.Charge();
                msg.Read<BODY.Charge>(ref body.charge);
            }

            if (type.GetValue() == 48)
            {
                body.modifyNickname = new BODY.ModifyNickname();
                msg.Read<BODY.ModifyNickname>(ref body.modifyNickname);
            }

            if (type.GetValue() == 50)
            {
                body.sale = new BODY.Sale();
                msg.Read<BODY.Sale>(ref body.sale);
            }

            if (type.GetValue() == 51)
            {
                body.signIn = new BODY.SignIn();
                msg.Read<BODY.SignIn>(ref body.signIn);
            }

            if (type.GetValue() == 52)
            {
                body.joinConfraternity = new BODY.JoinConfraternity();
                msg.Read<BODY.JoinConfraternity>(ref body.joinConfraternity);
            }

            if (type.GetValue() == 53)
            {
                body.contributeArmy = new BODY.ContributeArmy();
                msg.Read<BODY.ContributeArmy>(ref body.contributeArmy);
            }

            if (type.GetValue() == 54)
            {
                body.confirmContributeArmy = new BODY.ConfirmContributeArmy();
                msg.Read<BODY.ConfirmContributeArmy>(ref body.confirmContributeArmy);
            }

            if (type.GetValue() == 55)
            {
                body.facebookShare = new BODY.FacebookShare();
                msg.Read<BODY.FacebookShare>(ref body.facebookShare);
            }

            if (type.GetValue() == 56)
            {
                body.heroSkill = new BODY.HeroSkill();
                msg.Read<BODY.HeroSkill>(ref body.heroSkill);
            }

            if (type.GetValue() == 57)
            {
                body.exclusiveEquipSkill = new BODY.ExclusiveEquipSkill();
                msg.Read<BODY.ExclusiveEquipSkill>(ref body.exclusiveEquipSkill);
            }

            if (type.GetValue() == 58)
            {
                body.unitSkill = new BODY.UnitSkill();
                msg.Read<BODY.UnitSkill>(ref body.unitSkill);
            }

            if (type.GetValue() == 59)
            {
                body.wineExchange = new BODY.WineExchange();
                msg.Read<BODY.WineExchange>(ref body.wineExchange);
            }

            if (type.GetValue() == 60)
            {
                body.applyConfraternity = new BODY.ApplyConfraternity();
                msg.Read<BODY.ApplyConfraternity>(ref body.applyConfraternity);
            }

            // This branch reads a DWORD unitType and then a WORD count, the widths UnitBattle
            // declares.
            if (type.GetValue() == 61)
            {
                body.unitBattle = new BODY.UnitBattle();
                msg.Read<BODY.UnitBattle>(ref body.unitBattle);
            }

            if (type.GetValue() == 62)
            {
                body.exclusiveEquipLevel = new BODY.ExclusiveEquipLevel();
                msg.Read<BODY.ExclusiveEquipLevel>(ref body.exclusiveEquipLevel);
            }

            if (type.GetValue() == 63)
            {
                body.bindingAccount = new BODY.BindingAccount();
                msg.Read<BODY.BindingAccount>(ref body.bindingAccount);
            }

            // This is the highest code tested. A larger value falls through every branch, and only
            // type has been read.
            if (type.GetValue() == 64)
            {
                body.placeArenaDefendArmy = new BODY.PlaceArenaDefendArmy();
                msg.Read<BODY.PlaceArenaDefendArmy>(ref body.placeArenaDefendArmy);
            }

            // This method inspects no result from msg.Read, so it reports success whatever the
            // payload read did. A false from a payload's base check is not passed up from here.
            return true;
        }

        /// <summary>
        /// Creates a new QuestObjectData, whose field initializers already supply a WORD type and
        /// an empty BODY. It then copies type and clones each non-null member into that new BODY.
        /// Members that are null here stay null in the copy, so the copy has the same set of
        /// present payloads. The tests follow the same field order as WriteToMsg.
        /// </summary>
        public QuestObjectData DeepClone()
        {
            QuestObjectData packet = new QuestObjectData();

            // Without this line the copy's type would stay the fresh WORD from its initializer and
            // no longer match the cloned payload.
            packet.type = this.type.DeepClone();

            // KillUnit.DeepClone returns a KillUnit, so the assignment needs no cast. A null
            // member is skipped because calling DeepClone on it would throw.
            if (body.killUnit != null)
            {
                packet.body.killUnit = body.killUnit.DeepClone();
            }

            if (body.upgradeBuilding != null)
            {
                packet.body.upgradeBuilding = body.upgradeBuilding.DeepClone();
            }

            if (body.instancePass != null)
            {
                packet.body.instancePass = body.instancePass.DeepClone();
            }

            if (body.unitLvUp != null)
            {
                packet.body.unitLvUp = body.unitLvUp.DeepClone();
            }

            if (body.maxPopulation != null)
            {
                packet.body.maxPopulation = body.maxPopulation.DeepClone();
            }

            if (body.curPopulation != null)
            {
                packet.body.curPopulation = body.curPopulation.DeepClone();
            }

            if (body.heroEnhance != null)
            {
                packet.body.heroEnhance = body.heroEnhance.DeepClone();
            }

            if (body.pvpCampaignResult != null)
            {
                packet.body.pvpCampaignResult = body.pvpCampaignResult.DeepClone();
            }

            if (body.produceEquip != null)
            {
                packet.body.produceEquip = body.produceEquip.DeepClone();
            }

            if (body.heroLvUp != null)
            {
                packet.body.heroLvUp = body.heroLvUp.DeepClone();
            }

            if (body.getHero != null)
            {
                packet.body.getHero = body.getHero.DeepClone();
            }

            if (body.produceHero != null)
            {
                packet.body.produceHero = body.produceHero.DeepClone();
            }

            if (body.blackMarketDeal != null)
            {
                packet.body.blackMarketDeal = body.blackMarketDeal.DeepClone();
            }

            if (body.placeDefendArmy != null)
            {
                packet.body.placeDefendArmy = body.placeDefendArmy.DeepClone();
            }

            if (body.pvpSnatchRes != null)
            {
                packet.body.pvpSnatchRes = body.pvpSnatchRes.DeepClone();
            }

            if (body.getScore != null)
            {
                packet.body.getScore = body.getScore.DeepClone();
            }

            if (body.unitNum != null)
            {
                packet.body.unitNum = body.unitNum.DeepClone();
            }

            if (body.buildingNum != null)
            {
                packet.body.buildingNum = body.buildingNum.DeepClone();
            }

            if (body.workerNum != null)
            {
                packet.body.workerNum = body.workerNum.DeepClone();
            }

            if (body.pvpCampaignTimes != null)
            {
                packet.body.pvpCampaignTimes = body.pvpCampaignTimes.DeepClone();
            }

            if (body.pvpCampaignScore != null)
            {
                packet.body.pvpCampaignScore = body.pvpCampaignScore.DeepClone();
            }

            if (body.pvpCampaignWithHero != null)
            {
                packet.body.pvpCampaignWithHero = body.pvpCampaignWithHero.DeepClone();
            }

            if (body.pvpCampaignWithEnvolveHero != null)
            {
                packet.body.pvpCampaignWithEnvolveHero = body.pvpCampaignWithEnvolveHero.DeepClone();
            }

            if (body.pvpCampaignWithPopulation != null)
            {
                packet.body.pvpCampaignWithPopulation = body.pvpCampaignWithPopulation.DeepClone();
            }

            // Clones both of this payload's DWORD fields through its own DeepClone.
            if (body.pvpCampaignWithVendetta != null)
            {
                packet.body.pvpCampaignWithVendetta = body.pvpCampaignWithVendetta.DeepClone();
            }

            if (body.equipHero != null)
            {
                packet.body.equipHero = body.equipHero.DeepClone();
            }

            // Field-less payloads are cloned as well, so the copy marks the same kind as present.
            if (body.resStorage != null)
            {
                packet.body.resStorage = body.resStorage.DeepClone();
            }

            if (body.resConsume != null)
            {
                packet.body.resConsume = body.resConsume.DeepClone();
            }

            if (body.defendSuccess != null)
            {
                packet.body.defendSuccess = body.defendSuccess.DeepClone();
            }

            if (body.killHero != null)
            {
                packet.body.killHero = body.killHero.DeepClone();
            }

            if (body.destroyTower != null)
            {
                packet.body.destroyTower = body.destroyTower.DeepClone();
            }

            if (body.destroyTrap != null)
            {
                packet.body.destroyTrap = body.destroyTrap.DeepClone();
            }

            if (body.upgradeTower != null)
            {
                packet.body.upgradeTower = body.upgradeTower.DeepClone();
            }

            if (body.upgradeTrap != null)
            {
                packet.body.upgradeTrap = body.upgradeTrap.DeepClone();
            }

            if (body.addGiftPt != null)
            {
                packet.body.addGiftPt = body.addGiftPt.DeepClone();
            }

            if (body.colonize != null)
            {
                packet.body.colonize = body.colonize.DeepClone();
            }

            if (body.overthrowColonize != null)
            {
                packet.body.overthrowColonize = body.overthrowColonize.DeepClone();
            }

            if (body.blackMarketRefresh != null)
            {
                packet.body.blackMarketRefresh = body.blackMarketRefresh.DeepClone();
            }

            if (body.gambling != null)
            {
                packet.body.gambling = body.gambling.DeepClone();
            }

            if (body.resetPassiveSkill != null)
            {
                packet.body.resetPassiveSkill = body.resetPassiveSkill.DeepClone();
            }

            if (body.evolutionHero != null)
            {
                packet.body.evolutionHero = body.evolutionHero.DeepClone();
            }

            if (body.finishStarNum != null)
            {
                packet.body.finishStarNum = body.finishStarNum.DeepClone();
            }

            if (body.receiveAchievement != null)
            {
                packet.body.receiveAchievement = body.receiveAchievement.DeepClone();
            }

            if (body.loginCount != null)
            {
                packet.body.loginCount = body.loginCount.DeepClone();
            }

            if (body.diamondCash != null)
            {
                packet.body.diamondCash = body.diamondCash.DeepClone();
            }

            // The two WORD fields of this payload are cloned inside HardInstancePass.DeepClone.
            if (body.hardInstancePass != null)
            {
                packet.body.hardInstancePass = body.hardInstancePass.DeepClone();
            }

            if (body.charge != null)
            {
                packet.body.charge = body.charge.DeepClone();
            }

            if (body.modifyNickname != null)
            {
                packet.body.modifyNickname = body.modifyNickname.DeepClone();
            }

            if (body.sale != null)
            {
                packet.body.sale = body.sale.DeepClone();
            }

            if (body.signIn != null)
            {
                packet.body.signIn = body.signIn.DeepClone();
            }

            if (body.joinConfraternity != null)
            {
                packet.body.joinConfraternity = body.joinConfraternity.DeepClone();
            }

            if (body.contributeArmy != null)
            {
                packet.body.contributeArmy = body.contributeArmy.DeepClone();
            }

            if (body.confirmContributeArmy != null)
            {
                packet.body.confirmContributeArmy = body.confirmContributeArmy.DeepClone();
            }

            if (body.facebookShare != null)
            {
                packet.body.facebookShare = body.facebookShare.DeepClone();
            }

            if (body.heroSkill != null)
            {
                packet.body.heroSkill = body.heroSkill.DeepClone();
            }

            if (body.exclusiveEquipSkill != null)
            {
                packet.body.exclusiveEquipSkill = body.exclusiveEquipSkill.DeepClone();
            }

            if (body.unitSkill != null)
            {
                packet.body.unitSkill = body.unitSkill.DeepClone();
            }

            if (body.wineExchange != null)
            {
                packet.body.wineExchange = body.wineExchange.DeepClone();
            }

            if (body.applyConfraternity != null)
            {
                packet.body.applyConfraternity = body.applyConfraternity.DeepClone();
            }

            if (body.unitBattle != null)
            {
                packet.body.unitBattle = body.unitBattle.DeepClone();
            }

            if (body.exclusiveEquipLevel != null)
            {
                packet.body.exclusiveEquipLevel = body.exclusiveEquipLevel.DeepClone();
            }

            if (body.bindingAccount != null)
            {
                packet.body.bindingAccount = body.bindingAccount.DeepClone();
            }

            if (body.placeArenaDefendArmy != null)
            {
                packet.body.placeArenaDefendArmy = body.placeArenaDefendArmy.DeepClone();
            }

            // The clone's type and body members are filled, but nothing else from the ProtocolBase
            // state is copied by this method.
            return packet;

        }

    }
}
