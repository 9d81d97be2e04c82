/*
 * Defines the message records for achievement data that travel through NetMsg: many small context
 * classes, a PARAM holder for them, a type-plus-body wrapper, and two condition objects. Each
 * nested context writes its fields to a NetMsg in declaration order. Its ReadFromMsg first runs
 * the ProtocolBase read and then reads the fields back in that same order, so writer and reader
 * must agree field by field. PARAM keeps one reference per context type, and each starts out null.
 * AchievementObjectParam and the two condition objects read without calling the base read, and
 * every class except PARAM offers a DeepClone built from each field's own DeepClone.
 */
using System.Xml.Schema;

namespace inch.dramevo
{
    /// <summary>
    /// Wraps a WORD type together with a PARAM body of achievement contexts. Its WriteToMsg,
    /// ReadFromMsg and DeepClone work on the type field only, so the body is handled by whatever
    /// code fills or reads its context references.
    /// </summary>
    public class AchievementObjectParam : ProtocolBase
    {
        /// <summary>
        /// Groups the nested context record classes and holds one public reference for each of
        /// them. PARAM defines no serialization or cloning methods of its own, so any writing,
        /// reading or copying of its contexts has to be done on the individual context objects.
        /// </summary>
        public class PARAM
        {
            /// <summary>
            /// Record of a unit index and a unit count, carried as two DWORDs with unitIndex first
            /// on the wire.
            /// </summary>
            public class KillUnitContext : ProtocolBase
            {
                /// <summary>
                /// Both fields get a fresh DWORD from their initializers. A new context can
                /// therefore be written or read into before any value is assigned, without hitting
                /// a null reference.
                /// </summary>
                public DWORD unitIndex = new DWORD();
                public DWORD unitNum = new DWORD();

                public KillUnitContext()
                {
                }

                /// <summary>
                /// Writes unitIndex and then unitNum, and ReadFromMsg must consume them in the same
                /// order. For example, if unitIndex 3 and unitNum 5 are written, a reader that
                /// swapped the two reads would end up with unitIndex 5 and unitNum 3.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(unitIndex);
                    msg.Write<DWORD>(unitNum);
                }

                /// <summary>
                /// Returns false at once if the base ProtocolBase read fails. Otherwise it fills
                /// the two fields through ref reads in write order and reports true.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // When the base read fails, the method returns before either field is read, so
                    // unitIndex and unitNum keep whatever values they held.
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref unitIndex);
                    msg.Read<DWORD>(ref unitNum);
                    return true;
                }
                /// <summary>
                /// Returns a new KillUnitContext built from each field's DeepClone result instead
                /// of the source's own DWORD references.
                /// </summary>
                public KillUnitContext DeepClone()
                {
                    return new KillUnitContext()
                    {
                        unitIndex = unitIndex.DeepClone(),
                        unitNum = unitNum.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Record of a building type and its level as two DWORDs, with the type placed before
            /// the level on the wire.
            /// </summary>
            public class UpgradeBuildingContext : ProtocolBase
            {
                public DWORD buildingType = new DWORD();
                public DWORD buildingLv = new DWORD();

                public UpgradeBuildingContext()
                {
                }

                /// <summary>
                /// Field order here, buildingType then buildingLv, is the wire layout that
                /// ReadFromMsg below mirrors.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(buildingType);
                    msg.Write<DWORD>(buildingLv);
                }

                /// <summary>
                /// Stops with false if the base read fails. Otherwise it reads buildingType and
                /// then buildingLv and returns true.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref buildingType);
                    msg.Read<DWORD>(ref buildingLv);
                    return true;
                }
                /// <summary>
                /// Copies both fields through their own DeepClone into a new
                /// UpgradeBuildingContext.
                /// </summary>
                public UpgradeBuildingContext DeepClone()
                {
                    return new UpgradeBuildingContext()
                    {
                        buildingType = buildingType.DeepClone(),
                        buildingLv = buildingLv.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Record of an instance identifier and a pass count, as two DWORDs in that order.
            /// </summary>
            public class InstancePassContext : ProtocolBase
            {
                public DWORD instanceID = new DWORD();
                public DWORD passTimes = new DWORD();

                public InstancePassContext()
                {
                }

                /// <summary>
                /// Writes instanceID first and passTimes second. Swapping these lines without also
                /// swapping the reads would put each value into the other field.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(instanceID);
                    msg.Write<DWORD>(passTimes);
                }

                /// <summary>
                /// Returns false if the base read fails. Otherwise it reads instanceID and then
                /// passTimes by ref and returns true.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref instanceID);
                    msg.Read<DWORD>(ref passTimes);
                    return true;
                }
                /// <summary>
                /// Produces a separate InstancePassContext whose two fields come from their own
                /// DeepClone calls.
                /// </summary>
                public InstancePassContext DeepClone()
                {
                    return new InstancePassContext()
                    {
                        instanceID = instanceID.DeepClone(),
                        passTimes = passTimes.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Record of a unit index and a unit level as two DWORDs. It has the same two-DWORD
            /// shape as KillUnitContext but is a distinct type, so it cannot fill that class's
            /// PARAM field.
            /// </summary>
            public class UnitLvUpContext : ProtocolBase
            {
                public DWORD unitIndex = new DWORD();
                public DWORD unitLv = new DWORD();

                public UnitLvUpContext()
                {
                }

                /// <summary>
                /// Writes unitIndex and then unitLv, the order that ReadFromMsg reads back.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(unitIndex);
                    msg.Write<DWORD>(unitLv);
                }

                /// <summary>
                /// Gives up with false when the base read fails. Otherwise it fills unitIndex and
                /// unitLv in write order and returns true.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref unitIndex);
                    msg.Read<DWORD>(ref unitLv);
                    return true;
                }
                /// <summary>
                /// Builds a new UnitLvUpContext from DeepClone copies of unitIndex and unitLv.
                /// </summary>
                public UnitLvUpContext DeepClone()
                {
                    return new UnitLvUpContext()
                    {
                        unitIndex = unitIndex.DeepClone(),
                        unitLv = unitLv.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-field record whose wire form is one DWORD, curMaxPopulation.
            /// </summary>
            public class MaxPopulationContext : ProtocolBase
            {
                public DWORD curMaxPopulation = new DWORD();

                public MaxPopulationContext()
                {
                }

                /// <summary>
                /// Only one DWORD is written, so a reader expecting two fields would take its
                /// second value from whatever follows in the message.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(curMaxPopulation);
                }

                /// <summary>
                /// Reads curMaxPopulation after a successful base read. If the base read fails, it
                /// returns false and leaves the field unchanged.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref curMaxPopulation);
                    return true;
                }
                /// <summary>
                /// Returns a new MaxPopulationContext holding a DeepClone of curMaxPopulation.
                /// </summary>
                public MaxPopulationContext DeepClone()
                {
                    return new MaxPopulationContext()
                    {
                        curMaxPopulation = curMaxPopulation.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD record for curPopulation. It is laid out like MaxPopulationContext but
            /// is a separate type with its own PARAM field.
            /// </summary>
            public class CurPopulationContext : ProtocolBase
            {
                public DWORD curPopulation = new DWORD();

                public CurPopulationContext()
                {
                }

                /// <summary>
                /// Wire form is just curPopulation.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(curPopulation);
                }

                /// <summary>
                /// Follows the base read with the single curPopulation read. It returns false only
                /// when the base read fails.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref curPopulation);
                    return true;
                }
                /// <summary>
                /// Copies curPopulation through its DeepClone into a new CurPopulationContext.
                /// </summary>
                public CurPopulationContext DeepClone()
                {
                    return new CurPopulationContext()
                    {
                        curPopulation = curPopulation.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD record holding a times count.
            /// </summary>
            public class HeroEnhanceContext : ProtocolBase
            {
                public DWORD times = new DWORD();

                public HeroEnhanceContext()
                {
                }

                /// <summary>
                /// Writes the times DWORD alone.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(times);
                }

                /// <summary>
                /// Reads times after the base read succeeds and returns true. A failed base read
                /// returns false before times is touched.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref times);
                    return true;
                }
                /// <summary>
                /// Creates a new HeroEnhanceContext whose times field is the DeepClone of this one.
                /// </summary>
                public HeroEnhanceContext DeepClone()
                {
                    return new HeroEnhanceContext()
                    {
                        times = times.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Record of a campaign score followed by a times count, both DWORDs.
            /// PVPCampaignWithVendettaContext uses the same field names and order.
            /// </summary>
            public class PVPCampaignResultContext : ProtocolBase
            {
                public DWORD campaignScore = new DWORD();
                public DWORD times = new DWORD();

                public PVPCampaignResultContext()
                {
                }

                /// <summary>
                /// Writes campaignScore before times. For example, a score of 120 and a times of 2
                /// go out as 120 then 2, and the reader must take them in that order.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(campaignScore);
                    msg.Write<DWORD>(times);
                }

                /// <summary>
                /// Returns false if the base read fails. Otherwise it reads campaignScore and then
                /// times and returns true.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref campaignScore);
                    msg.Read<DWORD>(ref times);
                    return true;
                }
                /// <summary>
                /// Returns a new PVPCampaignResultContext whose two fields are DeepClone copies.
                /// </summary>
                public PVPCampaignResultContext DeepClone()
                {
                    return new PVPCampaignResultContext()
                    {
                        campaignScore = campaignScore.DeepClone(),
                        times = times.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Record of an equipment type and a times count as two DWORDs, with equipType first.
            /// </summary>
            public class ProduceEquipContext : ProtocolBase
            {
                public DWORD equipType = new DWORD();
                public DWORD times = new DWORD();

                public ProduceEquipContext()
                {
                }

                /// <summary>
                /// Writes equipType and then times, the same order ReadFromMsg expects.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(equipType);
                    msg.Write<DWORD>(times);
                }

                /// <summary>
                /// Runs the base read, then fills equipType and times in write order. It reports
                /// false only when the base read fails.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref equipType);
                    msg.Read<DWORD>(ref times);
                    return true;
                }
                /// <summary>
                /// Builds a new ProduceEquipContext from DeepClone copies of both fields.
                /// </summary>
                public ProduceEquipContext DeepClone()
                {
                    return new ProduceEquipContext()
                    {
                        equipType = equipType.DeepClone(),
                        times = times.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD record holding heroLv.
            /// </summary>
            public class HeroLvUpContext : ProtocolBase
            {
                public DWORD heroLv = new DWORD();

                public HeroLvUpContext()
                {
                }

                /// <summary>
                /// The message carries heroLv alone for this record.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(heroLv);
                }

                /// <summary>
                /// Reads heroLv once the base read has succeeded. Otherwise it returns false with
                /// heroLv unchanged.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref heroLv);
                    return true;
                }
                /// <summary>
                /// Returns a new HeroLvUpContext with heroLv deep-cloned.
                /// </summary>
                public HeroLvUpContext DeepClone()
                {
                    return new HeroLvUpContext()
                    {
                        heroLv = heroLv.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD record holding num. ProduceHeroContext, KillHeroContext,
            /// DestroyTowerContext and DestroyTrapContext share this exact layout but remain
            /// distinct types.
            /// </summary>
            public class GetHeroContext : ProtocolBase
            {
                public DWORD num = new DWORD();

                public GetHeroContext()
                {
                }

                /// <summary>
                /// Writes only num.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(num);
                }

                /// <summary>
                /// Reads num after a successful base read and returns true, or returns false as
                /// soon as the base read fails.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref num);
                    return true;
                }
                /// <summary>
                /// Copies num through its DeepClone into a new GetHeroContext.
                /// </summary>
                public GetHeroContext DeepClone()
                {
                    return new GetHeroContext()
                    {
                        num = num.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD num record with the same layout as GetHeroContext.
            /// </summary>
            public class ProduceHeroContext : ProtocolBase
            {
                public DWORD num = new DWORD();

                public ProduceHeroContext()
                {
                }

                /// <summary>
                /// Wire form is the num DWORD alone.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(num);
                }

                /// <summary>
                /// Stops with false on a failed base read. Otherwise it reads num and returns true.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref num);
                    return true;
                }
                /// <summary>
                /// Produces a new ProduceHeroContext with a deep-cloned num.
                /// </summary>
                public ProduceHeroContext DeepClone()
                {
                    return new ProduceHeroContext()
                    {
                        num = num.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD record holding dealTimes.
            /// </summary>
            public class BlackMarketDealContext : ProtocolBase
            {
                public DWORD dealTimes = new DWORD();

                public BlackMarketDealContext()
                {
                }

                /// <summary>
                /// Writes dealTimes as the only value of this record.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(dealTimes);
                }

                /// <summary>
                /// Reads dealTimes after the base read. A failed base read yields false and leaves
                /// dealTimes as it was.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref dealTimes);
                    return true;
                }
                /// <summary>
                /// Returns a new BlackMarketDealContext holding the DeepClone of dealTimes.
                /// </summary>
                public BlackMarketDealContext DeepClone()
                {
                    return new BlackMarketDealContext()
                    {
                        dealTimes = dealTimes.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD record holding placePopulation.
            /// </summary>
            public class PlaceDefendArmyContext : ProtocolBase
            {
                public DWORD placePopulation = new DWORD();

                public PlaceDefendArmyContext()
                {
                }

                /// <summary>
                /// Only placePopulation goes onto the message.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(placePopulation);
                }

                /// <summary>
                /// Fills placePopulation after the base read succeeds. It returns false before
                /// reading when the base read fails.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref placePopulation);
                    return true;
                }
                /// <summary>
                /// Creates a new PlaceDefendArmyContext with placePopulation deep-cloned.
                /// </summary>
                public PlaceDefendArmyContext DeepClone()
                {
                    return new PlaceDefendArmyContext()
                    {
                        placePopulation = placePopulation.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Record of a resource type and a current snatch count as two DWORDs, with resType
            /// first.
            /// </summary>
            public class PVPSnatchResContext : ProtocolBase
            {
                public DWORD resType = new DWORD();
                public DWORD curSnatchNum = new DWORD();

                public PVPSnatchResContext()
                {
                }

                /// <summary>
                /// Writes resType then curSnatchNum. ReadFromMsg depends on this order to put each
                /// value into the right field.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(resType);
                    msg.Write<DWORD>(curSnatchNum);
                }

                /// <summary>
                /// Returns false if the base read fails. Otherwise it reads resType then
                /// curSnatchNum and returns true.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref resType);
                    msg.Read<DWORD>(ref curSnatchNum);
                    return true;
                }
                /// <summary>
                /// Builds a new PVPSnatchResContext from DeepClone copies of both fields.
                /// </summary>
                public PVPSnatchResContext DeepClone()
                {
                    return new PVPSnatchResContext()
                    {
                        resType = resType.DeepClone(),
                        curSnatchNum = curSnatchNum.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD record holding curScoreNum.
            /// </summary>
            public class ScoreChangeContext : ProtocolBase
            {
                public DWORD curScoreNum = new DWORD();

                public ScoreChangeContext()
                {
                }

                /// <summary>
                /// Writes curScoreNum alone.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(curScoreNum);
                }

                /// <summary>
                /// Reads curScoreNum after a successful base read, or returns false without
                /// reading.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref curScoreNum);
                    return true;
                }
                /// <summary>
                /// Returns a new ScoreChangeContext with curScoreNum deep-cloned.
                /// </summary>
                public ScoreChangeContext DeepClone()
                {
                    return new ScoreChangeContext()
                    {
                        curScoreNum = curScoreNum.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Record of a unit index and a unit count as two DWORDs. It has the same field names
            /// and order as KillUnitContext, so the two share a wire layout while staying separate
            /// types.
            /// </summary>
            public class UnitNumContext : ProtocolBase
            {
                public DWORD unitIndex = new DWORD();
                public DWORD unitNum = new DWORD();

                public UnitNumContext()
                {
                }

                /// <summary>
                /// Writes unitIndex then unitNum, matching the read order below.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(unitIndex);
                    msg.Write<DWORD>(unitNum);
                }

                /// <summary>
                /// Runs the base read, then reads unitIndex and unitNum in write order. It returns
                /// false only if the base read fails.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref unitIndex);
                    msg.Read<DWORD>(ref unitNum);
                    return true;
                }
                /// <summary>
                /// Copies both fields through DeepClone into a new UnitNumContext.
                /// </summary>
                public UnitNumContext DeepClone()
                {
                    return new UnitNumContext()
                    {
                        unitIndex = unitIndex.DeepClone(),
                        unitNum = unitNum.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Record of a building type and a building count as two DWORDs. It has the same shape
            /// as UpgradeBuildingContext, with buildingNum in the second position.
            /// </summary>
            public class BuildingNumContext : ProtocolBase
            {
                public DWORD buildingType = new DWORD();
                public DWORD buildingNum = new DWORD();

                public BuildingNumContext()
                {
                }

                /// <summary>
                /// Writes buildingType first and buildingNum second.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(buildingType);
                    msg.Write<DWORD>(buildingNum);
                }

                /// <summary>
                /// Stops with false on a failed base read. Otherwise it fills buildingType and then
                /// buildingNum and returns true.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref buildingType);
                    msg.Read<DWORD>(ref buildingNum);
                    return true;
                }
                /// <summary>
                /// Returns a new BuildingNumContext built from DeepClone copies of both fields.
                /// </summary>
                public BuildingNumContext DeepClone()
                {
                    return new BuildingNumContext()
                    {
                        buildingType = buildingType.DeepClone(),
                        buildingNum = buildingNum.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD record holding workerNum.
            /// </summary>
            public class WorkerNumContext : ProtocolBase
            {
                public DWORD workerNum = new DWORD();

                public WorkerNumContext()
                {
                }

                /// <summary>
                /// Only workerNum is written.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(workerNum);
                }

                /// <summary>
                /// Reads workerNum after the base read succeeds and returns true. Otherwise it
                /// returns false and leaves workerNum unchanged.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref workerNum);
                    return true;
                }
                /// <summary>
                /// Creates a new WorkerNumContext with workerNum deep-cloned.
                /// </summary>
                public WorkerNumContext DeepClone()
                {
                    return new WorkerNumContext()
                    {
                        workerNum = workerNum.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD record holding a times count, laid out like HeroEnhanceContext.
            /// </summary>
            public class PVPCampaignTimesContext : ProtocolBase
            {
                public DWORD times = new DWORD();

                public PVPCampaignTimesContext()
                {
                }

                /// <summary>
                /// Writes times alone.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(times);
                }

                /// <summary>
                /// Reads times after a successful base read, or returns false first.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref times);
                    return true;
                }
                /// <summary>
                /// Returns a new PVPCampaignTimesContext with times deep-cloned.
                /// </summary>
                public PVPCampaignTimesContext DeepClone()
                {
                    return new PVPCampaignTimesContext()
                    {
                        times = times.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD record whose one field is named times. The layout matches
            /// PVPCampaignTimesContext.
            /// </summary>
            public class PVPCampaignScoreContext : ProtocolBase
            {
                public DWORD times = new DWORD();

                public PVPCampaignScoreContext()
                {
                }

                /// <summary>
                /// Writes the times field as this record's only value.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(times);
                }

                /// <summary>
                /// Fills times after the base read and returns true. A failed base read returns
                /// false.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref times);
                    return true;
                }
                /// <summary>
                /// Builds a new PVPCampaignScoreContext from a DeepClone of times.
                /// </summary>
                public PVPCampaignScoreContext DeepClone()
                {
                    return new PVPCampaignScoreContext()
                    {
                        times = times.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD record holding heroNum.
            /// </summary>
            public class PVPCampaignWithHeroContext : ProtocolBase
            {
                public DWORD heroNum = new DWORD();

                public PVPCampaignWithHeroContext()
                {
                }

                /// <summary>
                /// Writes heroNum alone.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(heroNum);
                }

                /// <summary>
                /// Reads heroNum once the base read succeeds. Otherwise it returns false with
                /// heroNum unchanged.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref heroNum);
                    return true;
                }
                /// <summary>
                /// Returns a new PVPCampaignWithHeroContext with heroNum deep-cloned.
                /// </summary>
                public PVPCampaignWithHeroContext DeepClone()
                {
                    return new PVPCampaignWithHeroContext()
                    {
                        heroNum = heroNum.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD heroNum record. It has the same layout as PVPCampaignWithHeroContext
            /// but is a distinct type held in its own PARAM field.
            /// </summary>
            public class PVPCampaignWithEnvolveHeroContext : ProtocolBase
            {
                public DWORD heroNum = new DWORD();

                public PVPCampaignWithEnvolveHeroContext()
                {
                }

                /// <summary>
                /// Only heroNum is put on the message.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(heroNum);
                }

                /// <summary>
                /// Runs the base read and then reads heroNum. It returns false without reading if
                /// the base read fails.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref heroNum);
                    return true;
                }
                /// <summary>
                /// Creates a new PVPCampaignWithEnvolveHeroContext from a DeepClone of heroNum.
                /// </summary>
                public PVPCampaignWithEnvolveHeroContext DeepClone()
                {
                    return new PVPCampaignWithEnvolveHeroContext()
                    {
                        heroNum = heroNum.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD record holding population.
            /// </summary>
            public class PVPCampaignWithPopulationContext : ProtocolBase
            {
                public DWORD population = new DWORD();

                public PVPCampaignWithPopulationContext()
                {
                }

                /// <summary>
                /// Writes population as the record's only value.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(population);
                }

                /// <summary>
                /// Reads population after a successful base read, or returns false before reading.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref population);
                    return true;
                }
                /// <summary>
                /// Returns a new PVPCampaignWithPopulationContext with population deep-cloned.
                /// </summary>
                public PVPCampaignWithPopulationContext DeepClone()
                {
                    return new PVPCampaignWithPopulationContext()
                    {
                        population = population.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Record of campaignScore followed by times, both DWORDs. It has the same layout as
            /// PVPCampaignResultContext but is a separate type.
            /// </summary>
            public class PVPCampaignWithVendettaContext : ProtocolBase
            {
                public DWORD campaignScore = new DWORD();
                public DWORD times = new DWORD();

                public PVPCampaignWithVendettaContext()
                {
                }

                /// <summary>
                /// Writes campaignScore then times, the order the read below depends on.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(campaignScore);
                    msg.Write<DWORD>(times);
                }

                /// <summary>
                /// Returns false if the base read fails. Otherwise it reads campaignScore and then
                /// times and returns true.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref campaignScore);
                    msg.Read<DWORD>(ref times);
                    return true;
                }
                /// <summary>
                /// Builds a new PVPCampaignWithVendettaContext from DeepClone copies of both
                /// fields.
                /// </summary>
                public PVPCampaignWithVendettaContext DeepClone()
                {
                    return new PVPCampaignWithVendettaContext()
                    {
                        campaignScore = campaignScore.DeepClone(),
                        times = times.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD record holding equipNum.
            /// </summary>
            public class EquipHeroContext : ProtocolBase
            {
                public DWORD equipNum = new DWORD();

                public EquipHeroContext()
                {
                }

                /// <summary>
                /// Writes equipNum alone.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(equipNum);
                }

                /// <summary>
                /// Reads equipNum after the base read succeeds, or returns false without reading.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref equipNum);
                    return true;
                }
                /// <summary>
                /// Returns a new EquipHeroContext with equipNum deep-cloned.
                /// </summary>
                public EquipHeroContext DeepClone()
                {
                    return new EquipHeroContext()
                    {
                        equipNum = equipNum.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Record of a resource type and an amount as two DWORDs, with resType first.
            /// ResConsumeContext uses the same names and order.
            /// </summary>
            public class ResStorageContext : ProtocolBase
            {
                public DWORD resType = new DWORD();
                public DWORD resNum = new DWORD();

                public ResStorageContext()
                {
                }

                /// <summary>
                /// Writes resType and then resNum. Reversing only one side would, for example, read
                /// a type of 2 with an amount of 500 back as type 500 and amount 2.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(resType);
                    msg.Write<DWORD>(resNum);
                }

                /// <summary>
                /// Stops with false on a failed base read. Otherwise it reads resType and then
                /// resNum and returns true.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref resType);
                    msg.Read<DWORD>(ref resNum);
                    return true;
                }
                /// <summary>
                /// Copies resType and resNum through DeepClone into a new ResStorageContext.
                /// </summary>
                public ResStorageContext DeepClone()
                {
                    return new ResStorageContext()
                    {
                        resType = resType.DeepClone(),
                        resNum = resNum.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Two-DWORD resType/resNum record with the same layout as ResStorageContext, kept as a
            /// separate type for its own PARAM field.
            /// </summary>
            public class ResConsumeContext : ProtocolBase
            {
                public DWORD resType = new DWORD();
                public DWORD resNum = new DWORD();

                public ResConsumeContext()
                {
                }

                /// <summary>
                /// Writes resType first and resNum second.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(resType);
                    msg.Write<DWORD>(resNum);
                }

                /// <summary>
                /// Runs the base read, then fills resType and resNum in write order. It returns
                /// false only when the base read fails.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref resType);
                    msg.Read<DWORD>(ref resNum);
                    return true;
                }
                /// <summary>
                /// Returns a new ResConsumeContext from DeepClone copies of both fields.
                /// </summary>
                public ResConsumeContext DeepClone()
                {
                    return new ResConsumeContext()
                    {
                        resType = resType.DeepClone(),
                        resNum = resNum.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD record holding a times count.
            /// </summary>
            public class DefendSuccessContext : ProtocolBase
            {
                public DWORD times = new DWORD();

                public DefendSuccessContext()
                {
                }

                /// <summary>
                /// Writes times alone.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(times);
                }

                /// <summary>
                /// Reads times after a successful base read. Otherwise it returns false and leaves
                /// times unchanged.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref times);
                    return true;
                }
                /// <summary>
                /// Creates a new DefendSuccessContext with times deep-cloned.
                /// </summary>
                public DefendSuccessContext DeepClone()
                {
                    return new DefendSuccessContext()
                    {
                        times = times.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD num record with the GetHeroContext layout.
            /// </summary>
            public class KillHeroContext : ProtocolBase
            {
                public DWORD num = new DWORD();

                public KillHeroContext()
                {
                }

                /// <summary>
                /// Only num is written.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(num);
                }

                /// <summary>
                /// Reads num after the base read, or returns false when the base read fails.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref num);
                    return true;
                }
                /// <summary>
                /// Returns a new KillHeroContext with num deep-cloned.
                /// </summary>
                public KillHeroContext DeepClone()
                {
                    return new KillHeroContext()
                    {
                        num = num.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD num record that shares its layout with KillHeroContext.
            /// </summary>
            public class DestroyTowerContext : ProtocolBase
            {
                public DWORD num = new DWORD();

                public DestroyTowerContext()
                {
                }

                /// <summary>
                /// Writes num as the only value.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(num);
                }

                /// <summary>
                /// Fills num after a successful base read. A failed base read returns false first.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref num);
                    return true;
                }
                /// <summary>
                /// Builds a new DestroyTowerContext from a DeepClone of num.
                /// </summary>
                public DestroyTowerContext DeepClone()
                {
                    return new DestroyTowerContext()
                    {
                        num = num.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD num record, laid out like DestroyTowerContext.
            /// </summary>
            public class DestroyTrapContext : ProtocolBase
            {
                public DWORD num = new DWORD();

                public DestroyTrapContext()
                {
                }

                /// <summary>
                /// Writes num alone.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(num);
                }

                /// <summary>
                /// Reads num after the base read succeeds, or returns false without reading.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref num);
                    return true;
                }
                /// <summary>
                /// Returns a new DestroyTrapContext with num deep-cloned.
                /// </summary>
                public DestroyTrapContext DeepClone()
                {
                    return new DestroyTrapContext()
                    {
                        num = num.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD record holding level. UpgradeTrapContext and AddGiftPtContext use the
            /// same field name and layout.
            /// </summary>
            public class UpgradeTowerContext : ProtocolBase
            {
                public DWORD level = new DWORD();

                public UpgradeTowerContext()
                {
                }

                /// <summary>
                /// Writes level as this record's only value.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(level);
                }

                /// <summary>
                /// Reads level after a successful base read. Otherwise it returns false with level
                /// unchanged.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref level);
                    return true;
                }
                /// <summary>
                /// Creates a new UpgradeTowerContext from a DeepClone of level.
                /// </summary>
                public UpgradeTowerContext DeepClone()
                {
                    return new UpgradeTowerContext()
                    {
                        level = level.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD level record with the same layout as UpgradeTowerContext.
            /// </summary>
            public class UpgradeTrapContext : ProtocolBase
            {
                public DWORD level = new DWORD();

                public UpgradeTrapContext()
                {
                }

                /// <summary>
                /// Only level goes onto the message.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(level);
                }

                /// <summary>
                /// Runs the base read and then reads level. It reports false only if the base read
                /// fails.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref level);
                    return true;
                }
                /// <summary>
                /// Returns a new UpgradeTrapContext with level deep-cloned.
                /// </summary>
                public UpgradeTrapContext DeepClone()
                {
                    return new UpgradeTrapContext()
                    {
                        level = level.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Single-DWORD record whose one field is named level, laid out like the two Upgrade
            /// contexts above.
            /// </summary>
            public class AddGiftPtContext : ProtocolBase
            {
                public DWORD level = new DWORD();

                public AddGiftPtContext()
                {
                }

                /// <summary>
                /// Writes level alone.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(level);
                }

                /// <summary>
                /// Reads level after a successful base read, or returns false before reading.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<DWORD>(ref level);
                    return true;
                }
                /// <summary>
                /// Builds a new AddGiftPtContext from a DeepClone of level.
                /// </summary>
                public AddGiftPtContext DeepClone()
                {
                    return new AddGiftPtContext()
                    {
                        level = level.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// Unlike every other record in PARAM, it holds a WORD rather than a DWORD. Its Write
            /// and Read calls use the WORD type, and the peer must read a WORD here.
            /// </summary>
            public class FinishStarNum : ProtocolBase
            {
                public WORD num = new WORD();

                public FinishStarNum()
                {
                }

                /// <summary>
                /// Writes num with Write&lt;WORD&gt;. Changing num to a DWORD would alter the wire
                /// layout that the reader expects.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<WORD>(num);
                }

                /// <summary>
                /// Reads num as a WORD after a successful base read. A failed base read returns
                /// false and leaves num unchanged.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                        return false;
                    msg.Read<WORD>(ref num);
                    return true;
                }
                /// <summary>
                /// Returns a new FinishStarNum with its WORD num deep-cloned.
                /// </summary>
                public FinishStarNum DeepClone()
                {
                    return new FinishStarNum()
                    {
                        num = num.DeepClone(),
                    };
                }
            }

            /// <summary>
            /// None of these references has an initializer, so each is null in a fresh PARAM. Code
            /// must assign a context before writing through it or reading from it.
            /// </summary>
            public KillUnitContext killUnitContext;
            public UpgradeBuildingContext upgradeBuildingContext;
            public InstancePassContext instancePassContext;
            public UnitLvUpContext unitLvUpContext;
            public MaxPopulationContext maxPopulationContext;
            public CurPopulationContext curPopulationContext;
            public HeroEnhanceContext heroEnhanceContext;
            public PVPCampaignResultContext pvpCampaignResultContext;
            public ProduceEquipContext produceEquipContext;
            public HeroLvUpContext heroLvUpContext;
            public GetHeroContext getHeroContext;
            public ProduceHeroContext produceHeroContext;
            public BlackMarketDealContext blackMarketDealContext;
            public PlaceDefendArmyContext placeDefendArmyContext;
            public PVPSnatchResContext pvpSnatchResContext;
            public ScoreChangeContext scoreChangeContext;
            public UnitNumContext unitNumContext;
            public BuildingNumContext buildingNumContext;
            public WorkerNumContext workerNumContext;
            public PVPCampaignTimesContext pvpCampaignTimesContext;
            public PVPCampaignScoreContext pvpCampaignScoreContext;
            public PVPCampaignWithHeroContext pvpCampaignWithHeroContext;
            public PVPCampaignWithEnvolveHeroContext pvpCampaignWithEnvolveHeroContext;
            public PVPCampaignWithPopulationContext pvpCampaignWithPopulationContext;
            public PVPCampaignWithVendettaContext pvpCampaignWithVendettaContext;
            public EquipHeroContext equipHeroContext;
            public ResStorageContext resStorageContext;
            public ResConsumeContext resConsumeContext;
            public DefendSuccessContext defendSuccessContext;
            public KillHeroContext killHeroContext;
            public DestroyTowerContext destroyTowerContext;
            public DestroyTrapContext destroyTrapContext;
            public UpgradeTowerContext upgradeTowerContext;
            public UpgradeTrapContext upgradeTrapContext;
            public AddGiftPtContext addGiftPtContext;
            /// <summary>
            /// Unlike its siblings, this field's type lacks the Context suffix, and it is the one
            /// WORD-based record in the group.
            /// </summary>
            public FinishStarNum finishStarNum;
        }

        /// <summary>
        /// The type WORD is the only field of this class that WriteToMsg, ReadFromMsg and DeepClone
        /// touch.
        /// </summary>
        public WORD type = new WORD();

        /// <summary>
        /// Starts as a new PARAM in which every context reference is null. The methods below do not
        /// write, read or copy it.
        /// </summary>
        public PARAM body = new PARAM();

        public AchievementObjectParam()
        {
        }

        /// <summary>
        /// Puts the type WORD on the message by itself, and the body's contexts are not written by
        /// this method.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(type);
        }

        /// <summary>
        /// Reads the type WORD by ref and returns true. Unlike the nested contexts, it does not run
        /// the base ProtocolBase read first.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<WORD>(ref type);
            return true;
        }
        /// <summary>
        /// Returns a new instance with a deep-cloned type. The copy's body is the fresh PARAM from
        /// the field initializer, so its contexts are null.
        /// </summary>
        public AchievementObjectParam DeepClone()
        {
            return new AchievementObjectParam()
            {
                type = type.DeepClone(),
            };
        }
    }

    /// <summary>
    /// Condition record made of a DWORD index, a BYTE type and a ProtoTinyBinary payload.
    /// AchievementFinConObj has the identical layout but is a distinct type.
    /// </summary>
    public class AchievementAptConObj : ProtocolBase
    {
        public DWORD index = new DWORD();
        public BYTE type = new BYTE();
        /// <summary>
        /// The payload is held as raw binary, and this class does not interpret its content.
        /// </summary>
        public ProtoTinyBinary data = new ProtoTinyBinary();

        public AchievementAptConObj()
        {
        }

        /// <summary>
        /// Writes index, then type, then data. ReadFromMsg relies on this exact order.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(index);
            msg.Write<BYTE>(type);
            msg.Write<ProtoTinyBinary>(data);
        }

        /// <summary>
        /// Reads the three fields in write order without running the base ProtocolBase read, and
        /// returns true.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<DWORD>(ref index);
            msg.Read<BYTE>(ref type);
            msg.Read<ProtoTinyBinary>(ref data);
            return true;
        }
        /// <summary>
        /// Builds a new instance in which index, type and the binary data are each replaced by
        /// their own DeepClone result.
        /// </summary>
        public AchievementAptConObj DeepClone()
        {
            return new AchievementAptConObj()
            {
                index = index.DeepClone(),
                type = type.DeepClone(),
                data = data.DeepClone(),
            };
        }
    }

    /// <summary>
    /// Condition record with the same index, type and binary-payload layout as
    /// AchievementAptConObj, kept as a separate type.
    /// </summary>
    public class AchievementFinConObj : ProtocolBase
    {
        public DWORD index = new DWORD();
        public BYTE type = new BYTE();
        public ProtoTinyBinary data = new ProtoTinyBinary();

        public AchievementFinConObj()
        {
        }

        /// <summary>
        /// Writes index, type and then data, in the same order as AchievementAptConObj.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(index);
            msg.Write<BYTE>(type);
            msg.Write<ProtoTinyBinary>(data);
        }

        /// <summary>
        /// Reads index, type and data in write order, skips the base read, and returns true.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read<DWORD>(ref index);
            msg.Read<BYTE>(ref type);
            msg.Read<ProtoTinyBinary>(ref data);
            return true;
        }
        /// <summary>
        /// Returns a new AchievementFinConObj whose three fields come from their own DeepClone
        /// calls.
        /// </summary>
        public AchievementFinConObj DeepClone()
        {
            return new AchievementFinConObj()
            {
                index = index.DeepClone(),
                type = type.DeepClone(),
                data = data.DeepClone(),
            };
        }
    }
}
