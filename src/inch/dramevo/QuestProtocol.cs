/*
 * Quest records and many small "context" records, each able to write itself to a NetMsg and read
 * itself back. Every class derives from ProtocolBase and overrides WriteToMsg and ReadFromMsg,
 * which handle the fields in declaration order. Because ReadFromMsg must consume the same order
 * WriteToMsg produced, the two methods of a class have to change together and match the peer.
 * Lists go on the wire as a short count followed by that many elements. Quest nests QuestObject,
 * and QuestConfigInfo and QuestInfo nest QuestObjectInfo. DeepClone builds a new instance of the
 * same class from the DeepClone of each field.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;

namespace inch.dramevo
{
	/// <summary>
	/// Holds two BYTE fields, a time_t, and then the nested param and data records. Quest keeps a
	/// list of these and sends each one through msg.Write&lt;QuestObject&gt;.
	/// </summary>
	public class QuestObject : ProtocolBase
	{
		public BYTE index = new BYTE();
		public BYTE finished = new BYTE();
		public time_t time = new time_t();
		public QuestObjectParam param = new QuestObjectParam();
		public QuestObjectData data = new QuestObjectData();
		public QuestObject()
		{
		}
		/// <summary>
		/// The wire order is index, finished, time, param, data. If a field is inserted or moved
		/// here without the same change in ReadFromMsg, every later read in the message shifts.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(index);
			msg.Write<BYTE>(finished);
			msg.Write<time_t>(time);
			msg.Write<QuestObjectParam>(param);
			msg.Write<QuestObjectData>(data);
		}
		/// <summary>
		/// Reads into the existing fields by ref, in the order they were written. The result is
		/// always true, whatever the reads did.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref index);
			msg.Read<BYTE>(ref finished);
			msg.Read<time_t>(ref time);
			msg.Read<QuestObjectParam>(ref param);
			msg.Read<QuestObjectData>(ref data);
	
			return true;
		}
		/// <summary>
		/// Returns a new QuestObject in which every field is the DeepClone of the matching field
		/// here. This instance is left unchanged.
		/// </summary>
		public QuestObject DeepClone()
		{
			return new QuestObject()
			{
				index = index.DeepClone(),
				finished = finished.DeepClone(),
				time = time.DeepClone(),
				param = param.DeepClone(),
				data = data.DeepClone()
			};
		}
	}
	/// <summary>
	/// Pairs a QuestObjectParam with a DescID. QuestConfigInfo and QuestInfo both send lists of
	/// these, one element after another.
	/// </summary>
	public class QuestObjectInfo : ProtocolBase
	{
		public QuestObjectParam param = new QuestObjectParam();
		public DescID desc = new DescID();
		public QuestObjectInfo()
		{
		}
		/// <summary>
		/// Each element in the list loops of QuestConfigInfo and QuestInfo occupies param followed
		/// by desc.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<QuestObjectParam>(param);
			msg.Write<DescID>(desc);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<QuestObjectParam>(ref param);
			msg.Read<DescID>(ref desc);
	
			return true;
		}
		/// <summary>
		/// The list clones in QuestConfigInfo and QuestInfo call this once per element, so every
		/// element of a cloned list is a new QuestObjectInfo.
		/// </summary>
		public QuestObjectInfo DeepClone()
		{
			return new QuestObjectInfo()
			{
				param = param.DeepClone(),
				desc = desc.DeepClone()
			};
		}
	}
	/// <summary>
	/// Holds id, name and desc, then a variable-length list of QuestObjectInfo, then awardTable.
	/// Because awardTable comes after the list, where it sits in the message depends on the element
	/// count.
	/// </summary>
	public class QuestConfigInfo : ProtocolBase
	{
		public QuestID id = new QuestID();
		public DescID name = new DescID();
		public DescID desc = new DescID();
		public List<QuestObjectInfo> objects = new List<QuestObjectInfo>();
		public DWORD awardTable = new DWORD();
		public QuestConfigInfo()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<QuestID>(id);
			msg.Write<DescID>(name);
			msg.Write<DescID>(desc);
			// The count is sent as a short before the elements so the reader knows how many to
			// read. For example, three objects write 3, then three param/desc records, then
			// awardTable.
			msg.Write((short)objects.Count);
			for(int i = 0; i < objects.Count; i++)
			{
				msg.Write<QuestObjectInfo>(objects[i]);
			}
			msg.Write<DWORD>(awardTable);
		}
		/// <summary>
		/// Reads the fixed head first, then the count, then that many elements, and awardTable
		/// last. This mirrors WriteToMsg step for step.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<QuestID>(ref id);
			msg.Read<DescID>(ref name);
			msg.Read<DescID>(ref desc);
			// The list is cleared first so that reading into a reused instance replaces the old
			// list rather than appending to it.
			objects.Clear();
			short objects_count = new short();
			// The count has to be read before the loop. A count of zero or below means the loop
			// never runs and the list stays empty.
			msg.Read(ref objects_count);
			for(int i = 0; i < objects_count; ++i)
			{
				// A new element is created on each pass, so every list entry is a separate object
				// rather than one instance added several times.
				QuestObjectInfo __objects__ = new QuestObjectInfo();
				msg.Read<QuestObjectInfo>(ref __objects__);
				objects.Add(__objects__);
			}
			msg.Read<DWORD>(ref awardTable);
	
			return true;
		}
		/// <summary>
		/// Copies field by field. The list is rebuilt by cloning each QuestObjectInfo in order, so
		/// the clone's list and its entries are new objects that this instance does not share.
		/// </summary>
		public QuestConfigInfo DeepClone()
		{
			QuestConfigInfo retClone = new QuestConfigInfo();
			retClone.id = id.DeepClone();
			retClone.name = name.DeepClone();
			retClone.desc = desc.DeepClone();
			int __objectsCount__ = objects.Count;
			retClone.objects.Clear();
			for (int i = 0; i < __objectsCount__; ++i)
			{
				retClone.objects.Add(objects[i].DeepClone());
			}
			retClone.awardTable = awardTable.DeepClone();
			return retClone;
		}
	}
	/// <summary>
	/// Holds id, two BYTE flags (finished and isTakeReward), a count-prefixed list of QuestObject,
	/// and time, which comes after the list on the wire.
	/// </summary>
	public class Quest : ProtocolBase
	{
		public QuestID id = new QuestID();
		public BYTE finished = new BYTE();
		public BYTE isTakeReward = new BYTE();
		public List<QuestObject> objects = new List<QuestObject>();
		public time_t time = new time_t();
		public Quest()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<QuestID>(id);
			msg.Write<BYTE>(finished);
			msg.Write<BYTE>(isTakeReward);
			// The short count goes first, then each QuestObject, then time. The reader therefore
			// has to finish the element loop before it can reach time.
			msg.Write((short)objects.Count);
			for(int i = 0; i < objects.Count; i++)
			{
				msg.Write<QuestObject>(objects[i]);
			}
			msg.Write<time_t>(time);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<QuestID>(ref id);
			msg.Read<BYTE>(ref finished);
			msg.Read<BYTE>(ref isTakeReward);
			// The list is emptied before refilling for the same reason as in QuestConfigInfo, so a
			// repeated read into this instance does not accumulate entries.
			objects.Clear();
			short objects_count = new short();
			// A count of 2, for example, runs the loop for i = 0 and i = 1 and adds two new
			// QuestObject instances, each read in turn.
			msg.Read(ref objects_count);
			for(int i = 0; i < objects_count; ++i)
			{
				QuestObject __objects__ = new QuestObject();
				msg.Read<QuestObject>(ref __objects__);
				objects.Add(__objects__);
			}
			msg.Read<time_t>(ref time);
	
			return true;
		}
		/// <summary>
		/// Rebuilds the list through QuestObject.DeepClone, one element at a time in the original
		/// order, and then clones the trailing time.
		/// </summary>
		public Quest DeepClone()
		{
			Quest retClone = new Quest();
			retClone.id = id.DeepClone();
			retClone.finished = finished.DeepClone();
			retClone.isTakeReward = isTakeReward.DeepClone();
			int __objectsCount__ = objects.Count;
			retClone.objects.Clear();
			for (int i = 0; i < __objectsCount__; ++i)
			{
				retClone.objects.Add(objects[i].DeepClone());
			}
			retClone.time = time.DeepClone();
			return retClone;
		}
	}
	/// <summary>
	/// Has the same parts as QuestConfigInfo plus a type BYTE and an icon DWORD before the list,
	/// and a previousQuest QuestID after awardTable.
	/// </summary>
	public class QuestInfo : ProtocolBase
	{
		public QuestID id = new QuestID();
		public BYTE type = new BYTE();
		public DescID name = new DescID();
		public DescID desc = new DescID();
		public DWORD icon = new DWORD();
		public List<QuestObjectInfo> objects = new List<QuestObjectInfo>();
		public DWORD awardTable = new DWORD();
		public QuestID previousQuest = new QuestID();
		public QuestInfo()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<QuestID>(id);
			msg.Write<BYTE>(type);
			msg.Write<DescID>(name);
			msg.Write<DescID>(desc);
			msg.Write<DWORD>(icon);
			// Here the count comes after icon, not directly after desc as in QuestConfigInfo. The
			// two layouts are not interchangeable even though they share field names.
			msg.Write((short)objects.Count);
			for(int i = 0; i < objects.Count; i++)
			{
				msg.Write<QuestObjectInfo>(objects[i]);
			}
			msg.Write<DWORD>(awardTable);
			msg.Write<QuestID>(previousQuest);
		}
		/// <summary>
		/// Reads id, type, name, desc, icon, the count, the elements, awardTable and previousQuest,
		/// matching WriteToMsg exactly.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<QuestID>(ref id);
			msg.Read<BYTE>(ref type);
			msg.Read<DescID>(ref name);
			msg.Read<DescID>(ref desc);
			msg.Read<DWORD>(ref icon);
			// Clearing before the loop keeps a reused QuestInfo from keeping elements from an
			// earlier read.
			objects.Clear();
			short objects_count = new short();
			msg.Read(ref objects_count);
			for(int i = 0; i < objects_count; ++i)
			{
				QuestObjectInfo __objects__ = new QuestObjectInfo();
				msg.Read<QuestObjectInfo>(ref __objects__);
				objects.Add(__objects__);
			}
			msg.Read<DWORD>(ref awardTable);
			// previousQuest is the last field on the wire. If an element read consumes the wrong
			// number of bytes, this field and awardTable are the first to receive shifted data.
			msg.Read<QuestID>(ref previousQuest);
	
			return true;
		}
		/// <summary>
		/// Copies the five fixed fields, rebuilds the list with a new clone of each
		/// QuestObjectInfo, and then copies the two trailing fields.
		/// </summary>
		public QuestInfo DeepClone()
		{
			QuestInfo retClone = new QuestInfo();
			retClone.id = id.DeepClone();
			retClone.type = type.DeepClone();
			retClone.name = name.DeepClone();
			retClone.desc = desc.DeepClone();
			retClone.icon = icon.DeepClone();
			int __objectsCount__ = objects.Count;
			retClone.objects.Clear();
			for (int i = 0; i < __objectsCount__; ++i)
			{
				retClone.objects.Add(objects[i].DeepClone());
			}
			retClone.awardTable = awardTable.DeepClone();
			retClone.previousQuest = previousQuest.DeepClone();
			return retClone;
		}
	}


	/// <summary>
	/// Sends two DWORDs, unitIndex then unitNum. UnitNumContext uses the same names, types and
	/// order, so the two encodings can only be told apart by which type the reader expects.
	/// </summary>
	public class KillUnitContext : ProtocolBase
	{
		public DWORD unitIndex = new DWORD();
		public DWORD unitNum = new DWORD();
		public KillUnitContext()
		{
		}
		/// <summary>
		/// Both fields are DWORD, so swapping these writes, or the reads below, would exchange the
		/// values without any error.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(unitIndex);
			msg.Write<DWORD>(unitNum);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref unitIndex);
			msg.Read<DWORD>(ref unitNum);
	
			return true;
		}
		/// <summary>
		/// Like every context clone here, this returns a new instance holding the DeepClone of each
		/// field.
		/// </summary>
		public KillUnitContext DeepClone()
		{
			return new KillUnitContext()
			{
				unitIndex = unitIndex.DeepClone(),
				unitNum = unitNum.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends buildingType then buildingLv, both DWORD. BuildingNumContext has the same two-DWORD
	/// shape with buildingType first.
	/// </summary>
	public class UpgradeBuildingContext : ProtocolBase
	{
		public DWORD buildingType = new DWORD();
		public DWORD buildingLv = new DWORD();
		public UpgradeBuildingContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(buildingType);
			msg.Write<DWORD>(buildingLv);
		}
		/// <summary>
		/// Must read buildingType before buildingLv to match WriteToMsg.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref buildingType);
			msg.Read<DWORD>(ref buildingLv);
	
			return true;
		}
		public UpgradeBuildingContext DeepClone()
		{
			return new UpgradeBuildingContext()
			{
				buildingType = buildingType.DeepClone(),
				buildingLv = buildingLv.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends instanceID then passTimes, both DWORD, in declaration order.
	/// </summary>
	public class InstancePassContext : ProtocolBase
	{
		public DWORD instanceID = new DWORD();
		public DWORD passTimes = new DWORD();
		public InstancePassContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(instanceID);
			msg.Write<DWORD>(passTimes);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref instanceID);
			msg.Read<DWORD>(ref passTimes);
	
			return true;
		}
		public InstancePassContext DeepClone()
		{
			return new InstancePassContext()
			{
				instanceID = instanceID.DeepClone(),
				passTimes = passTimes.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends unitIndex then unitLv. unitIndex is the first field here, just as it is in
	/// KillUnitContext and UnitNumContext.
	/// </summary>
	public class UnitLvUpContext : ProtocolBase
	{
		public DWORD unitIndex = new DWORD();
		public DWORD unitLv = new DWORD();
		public UnitLvUpContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(unitIndex);
			msg.Write<DWORD>(unitLv);
		}
		/// <summary>
		/// Reads unitIndex before unitLv. Both are DWORD, so a swapped order would go unnoticed.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref unitIndex);
			msg.Read<DWORD>(ref unitLv);
	
			return true;
		}
		public UnitLvUpContext DeepClone()
		{
			return new UnitLvUpContext()
			{
				unitIndex = unitIndex.DeepClone(),
				unitLv = unitLv.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends a single DWORD, curMaxPopulation. CurPopulationContext has the same one-DWORD layout.
	/// </summary>
	public class MaxPopulationContext : ProtocolBase
	{
		public DWORD curMaxPopulation = new DWORD();
		public MaxPopulationContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(curMaxPopulation);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref curMaxPopulation);
	
			return true;
		}
		public MaxPopulationContext DeepClone()
		{
			return new MaxPopulationContext()
			{
				curMaxPopulation = curMaxPopulation.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends a single DWORD, curPopulation. On the wire it is identical to MaxPopulationContext.
	/// </summary>
	public class CurPopulationContext : ProtocolBase
	{
		public DWORD curPopulation = new DWORD();
		public CurPopulationContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(curPopulation);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref curPopulation);
	
			return true;
		}
		public CurPopulationContext DeepClone()
		{
			return new CurPopulationContext()
			{
				curPopulation = curPopulation.DeepClone()
			};
		}
	}

	/// <summary>
	/// Sends one DWORD, times.
	/// </summary>
	public class HeroEnhanceContext : ProtocolBase
	{
		public DWORD times = new DWORD();
		public HeroEnhanceContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(times);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref times);
	
			return true;
		}
		public HeroEnhanceContext DeepClone()
		{
			return new HeroEnhanceContext()
			{
				times = times.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends campaignScore then times, both DWORD. PVPCampaignWithVendettaContext declares the same
	/// names, types and order.
	/// </summary>
	public class PVPCampaignResultContext : ProtocolBase
	{
		public DWORD campaignScore = new DWORD();
		public DWORD times = new DWORD();
		public PVPCampaignResultContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(campaignScore);
			msg.Write<DWORD>(times);
		}
		/// <summary>
		/// Reads campaignScore first and times second, the order WriteToMsg writes them.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref campaignScore);
			msg.Read<DWORD>(ref times);
	
			return true;
		}
		public PVPCampaignResultContext DeepClone()
		{
			return new PVPCampaignResultContext()
			{
				campaignScore = campaignScore.DeepClone(),
				times = times.DeepClone()
			};
		}
	}

	/// <summary>
	/// Sends equipType then times, both DWORD.
	/// </summary>
	public class ProduceEquipContext : ProtocolBase
	{
		public DWORD equipType = new DWORD();
		public DWORD times = new DWORD();
		public ProduceEquipContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(equipType);
			msg.Write<DWORD>(times);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref equipType);
			msg.Read<DWORD>(ref times);
	
			return true;
		}
		public ProduceEquipContext DeepClone()
		{
			return new ProduceEquipContext()
			{
				equipType = equipType.DeepClone(),
				times = times.DeepClone()
			};
		}
	}

	/// <summary>
	/// Sends one DWORD, heroLv.
	/// </summary>
	public class HeroLvUpContext : ProtocolBase
	{
		public DWORD heroLv = new DWORD();
		public HeroLvUpContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(heroLv);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref heroLv);
	
			return true;
		}
		public HeroLvUpContext DeepClone()
		{
			return new HeroLvUpContext()
			{
				heroLv = heroLv.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends one DWORD, num. ProduceHeroContext has exactly the same field.
	/// </summary>
	public class GetHeroContext : ProtocolBase
	{
		public DWORD num = new DWORD();
		public GetHeroContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(num);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref num);
	
			return true;
		}
		public GetHeroContext DeepClone()
		{
			return new GetHeroContext()
			{
				num = num.DeepClone()
			};
		}
	}
	/// <summary>
	/// Identical in layout to GetHeroContext: a single DWORD num.
	/// </summary>
	public class ProduceHeroContext : ProtocolBase
	{
		public DWORD num = new DWORD();
		public ProduceHeroContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(num);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref num);
	
			return true;
		}
		public ProduceHeroContext DeepClone()
		{
			return new ProduceHeroContext()
			{
				num = num.DeepClone()
			};
		}
	}

	/// <summary>
	/// Sends three DWORDs, the most fields of any context here. Writer and reader both use the
	/// order goodsType, goodsID, dealTimes.
	/// </summary>
	public class BlackMarketDealContext : ProtocolBase
	{
		public DWORD goodsType = new DWORD();
		public DWORD goodsID = new DWORD();
		public DWORD dealTimes = new DWORD();
		public BlackMarketDealContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(goodsType);
			msg.Write<DWORD>(goodsID);
			msg.Write<DWORD>(dealTimes);
		}
		/// <summary>
		/// Because all three fields are DWORD, the order is the only thing that keeps goodsID from
		/// being read as goodsType.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref goodsType);
			msg.Read<DWORD>(ref goodsID);
			msg.Read<DWORD>(ref dealTimes);
	
			return true;
		}
		/// <summary>
		/// Clones all three fields into a new instance.
		/// </summary>
		public BlackMarketDealContext DeepClone()
		{
			return new BlackMarketDealContext()
			{
				goodsType = goodsType.DeepClone(),
				goodsID = goodsID.DeepClone(),
				dealTimes = dealTimes.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends placePopulation before unitIndex, the reverse of KillUnitContext, where unitIndex
	/// comes first. Copying read code between the two would put the values in the wrong fields.
	/// </summary>
	public class PlaceDefendArmyContext : ProtocolBase
	{
		public DWORD placePopulation = new DWORD();
		public DWORD unitIndex = new DWORD();
		public PlaceDefendArmyContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(placePopulation);
			msg.Write<DWORD>(unitIndex);
		}
		/// <summary>
		/// Reads placePopulation and then unitIndex, matching WriteToMsg.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref placePopulation);
			msg.Read<DWORD>(ref unitIndex);
	
			return true;
		}
		public PlaceDefendArmyContext DeepClone()
		{
			return new PlaceDefendArmyContext()
			{
				placePopulation = placePopulation.DeepClone(),
				unitIndex = unitIndex.DeepClone()
			};
		}
	}

	/// <summary>
	/// Sends resType then curSnatchNum, both DWORD.
	/// </summary>
	public class PVPSnatchResContext : ProtocolBase
	{
		public DWORD resType = new DWORD();
		public DWORD curSnatchNum = new DWORD();
		public PVPSnatchResContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(resType);
			msg.Write<DWORD>(curSnatchNum);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref resType);
			msg.Read<DWORD>(ref curSnatchNum);
	
			return true;
		}
		public PVPSnatchResContext DeepClone()
		{
			return new PVPSnatchResContext()
			{
				resType = resType.DeepClone(),
				curSnatchNum = curSnatchNum.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends a single DWORD, curScoreNum.
	/// </summary>
	public class ScoreChangeContext : ProtocolBase
	{
		public DWORD curScoreNum = new DWORD();
		public ScoreChangeContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(curScoreNum);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref curScoreNum);
	
			return true;
		}
		public ScoreChangeContext DeepClone()
		{
			return new ScoreChangeContext()
			{
				curScoreNum = curScoreNum.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends unitIndex then unitNum. On the wire it is the same as KillUnitContext.
	/// </summary>
	public class UnitNumContext : ProtocolBase
	{
		public DWORD unitIndex = new DWORD();
		public DWORD unitNum = new DWORD();
		public UnitNumContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(unitIndex);
			msg.Write<DWORD>(unitNum);
		}
		/// <summary>
		/// Reads unitIndex first, then unitNum.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref unitIndex);
			msg.Read<DWORD>(ref unitNum);
	
			return true;
		}
		public UnitNumContext DeepClone()
		{
			return new UnitNumContext()
			{
				unitIndex = unitIndex.DeepClone(),
				unitNum = unitNum.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends buildingType then buildingNum, both DWORD. Its shape matches UpgradeBuildingContext.
	/// </summary>
	public class BuildingNumContext : ProtocolBase
	{
		public DWORD buildingType = new DWORD();
		public DWORD buildingNum = new DWORD();
		public BuildingNumContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(buildingType);
			msg.Write<DWORD>(buildingNum);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref buildingType);
			msg.Read<DWORD>(ref buildingNum);
	
			return true;
		}
		public BuildingNumContext DeepClone()
		{
			return new BuildingNumContext()
			{
				buildingType = buildingType.DeepClone(),
				buildingNum = buildingNum.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends one DWORD, workerNum.
	/// </summary>
	public class WorkerNumContext : ProtocolBase
	{
		public DWORD workerNum = new DWORD();
		public WorkerNumContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(workerNum);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref workerNum);
	
			return true;
		}
		public WorkerNumContext DeepClone()
		{
			return new WorkerNumContext()
			{
				workerNum = workerNum.DeepClone()
			};
		}
	}

	/// <summary>
	/// Sends one DWORD, times.
	/// </summary>
	public class PVPCampaignTimesContext : ProtocolBase
	{
		public DWORD times = new DWORD();
		public PVPCampaignTimesContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(times);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref times);
	
			return true;
		}
		public PVPCampaignTimesContext DeepClone()
		{
			return new PVPCampaignTimesContext()
			{
				times = times.DeepClone()
			};
		}
	}
	/// <summary>
	/// Its only field is a DWORD named times, as in PVPCampaignTimesContext, so the two encode
	/// identically.
	/// </summary>
	public class PVPCampaignScoreContext : ProtocolBase
	{
		public DWORD times = new DWORD();
		public PVPCampaignScoreContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(times);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref times);
	
			return true;
		}
		public PVPCampaignScoreContext DeepClone()
		{
			return new PVPCampaignScoreContext()
			{
				times = times.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends one DWORD, heroNum. PVPCampaignWithEnvolveHeroContext has the same field.
	/// </summary>
	public class PVPCampaignWithHeroContext : ProtocolBase
	{
		public DWORD heroNum = new DWORD();
		public PVPCampaignWithHeroContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(heroNum);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref heroNum);
	
			return true;
		}
		public PVPCampaignWithHeroContext DeepClone()
		{
			return new PVPCampaignWithHeroContext()
			{
				heroNum = heroNum.DeepClone()
			};
		}
	}
	/// <summary>
	/// Has the same single DWORD heroNum as PVPCampaignWithHeroContext.
	/// </summary>
	public class PVPCampaignWithEnvolveHeroContext : ProtocolBase
	{
		public DWORD heroNum = new DWORD();
		public PVPCampaignWithEnvolveHeroContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(heroNum);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref heroNum);
	
			return true;
		}
		public PVPCampaignWithEnvolveHeroContext DeepClone()
		{
			return new PVPCampaignWithEnvolveHeroContext()
			{
				heroNum = heroNum.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends one DWORD, population.
	/// </summary>
	public class PVPCampaignWithPopulationContext : ProtocolBase
	{
		public DWORD population = new DWORD();
		public PVPCampaignWithPopulationContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(population);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref population);
	
			return true;
		}
		public PVPCampaignWithPopulationContext DeepClone()
		{
			return new PVPCampaignWithPopulationContext()
			{
				population = population.DeepClone()
			};
		}
	}

	/// <summary>
	/// Sends campaignScore then times, both DWORD. The layout is the same as
	/// PVPCampaignResultContext.
	/// </summary>
	public class PVPCampaignWithVendettaContext : ProtocolBase
	{
		public DWORD campaignScore = new DWORD();
		public DWORD times = new DWORD();
		public PVPCampaignWithVendettaContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(campaignScore);
			msg.Write<DWORD>(times);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref campaignScore);
			msg.Read<DWORD>(ref times);
	
			return true;
		}
		public PVPCampaignWithVendettaContext DeepClone()
		{
			return new PVPCampaignWithVendettaContext()
			{
				campaignScore = campaignScore.DeepClone(),
				times = times.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends one DWORD, equipNum.
	/// </summary>
	public class EquipHeroContext : ProtocolBase
	{
		public DWORD equipNum = new DWORD();
		public EquipHeroContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(equipNum);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref equipNum);
	
			return true;
		}
		public EquipHeroContext DeepClone()
		{
			return new EquipHeroContext()
			{
				equipNum = equipNum.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends resType then resNum, both DWORD. ResConsumeContext has the same names, types and
	/// order.
	/// </summary>
	public class ResStorageContext : ProtocolBase
	{
		public DWORD resType = new DWORD();
		public DWORD resNum = new DWORD();
		public ResStorageContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(resType);
			msg.Write<DWORD>(resNum);
		}
		/// <summary>
		/// Reads resType before resNum, as WriteToMsg writes them.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref resType);
			msg.Read<DWORD>(ref resNum);
	
			return true;
		}
		public ResStorageContext DeepClone()
		{
			return new ResStorageContext()
			{
				resType = resType.DeepClone(),
				resNum = resNum.DeepClone()
			};
		}
	}
	/// <summary>
	/// On the wire it is identical to ResStorageContext: resType then resNum.
	/// </summary>
	public class ResConsumeContext : ProtocolBase
	{
		public DWORD resType = new DWORD();
		public DWORD resNum = new DWORD();
		public ResConsumeContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(resType);
			msg.Write<DWORD>(resNum);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref resType);
			msg.Read<DWORD>(ref resNum);
	
			return true;
		}
		public ResConsumeContext DeepClone()
		{
			return new ResConsumeContext()
			{
				resType = resType.DeepClone(),
				resNum = resNum.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends one DWORD, times.
	/// </summary>
	public class DefendSuccessContext : ProtocolBase
	{
		public DWORD times = new DWORD();
		public DefendSuccessContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(times);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref times);
	
			return true;
		}
		public DefendSuccessContext DeepClone()
		{
			return new DefendSuccessContext()
			{
				times = times.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends one DWORD, num. DestroyTowerContext and DestroyTrapContext share this layout.
	/// </summary>
	public class KillHeroContext : ProtocolBase
	{
		public DWORD num = new DWORD();
		public KillHeroContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(num);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref num);
	
			return true;
		}
		public KillHeroContext DeepClone()
		{
			return new KillHeroContext()
			{
				num = num.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends one DWORD, num, the same as KillHeroContext.
	/// </summary>
	public class DestroyTowerContext : ProtocolBase
	{
		public DWORD num = new DWORD();
		public DestroyTowerContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(num);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref num);
	
			return true;
		}
		public DestroyTowerContext DeepClone()
		{
			return new DestroyTowerContext()
			{
				num = num.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends one DWORD, num, the same as KillHeroContext and DestroyTowerContext.
	/// </summary>
	public class DestroyTrapContext : ProtocolBase
	{
		public DWORD num = new DWORD();
		public DestroyTrapContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(num);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref num);
	
			return true;
		}
		public DestroyTrapContext DeepClone()
		{
			return new DestroyTrapContext()
			{
				num = num.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends one DWORD, level. UpgradeTrapContext and AddGiftPtContext use the same field name and
	/// type.
	/// </summary>
	public class UpgradeTowerContext : ProtocolBase
	{
		public DWORD level = new DWORD();
		public UpgradeTowerContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(level);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref level);
	
			return true;
		}
		public UpgradeTowerContext DeepClone()
		{
			return new UpgradeTowerContext()
			{
				level = level.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends one DWORD, level, the same as UpgradeTowerContext.
	/// </summary>
	public class UpgradeTrapContext : ProtocolBase
	{
		public DWORD level = new DWORD();
		public UpgradeTrapContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(level);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref level);
	
			return true;
		}
		public UpgradeTrapContext DeepClone()
		{
			return new UpgradeTrapContext()
			{
				level = level.DeepClone()
			};
		}
	}
	/// <summary>
	/// Its only field is a DWORD named level, so it encodes exactly like UpgradeTowerContext.
	/// </summary>
	public class AddGiftPtContext : ProtocolBase
	{
		public DWORD level = new DWORD();
		public AddGiftPtContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(level);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref level);
	
			return true;
		}
		public AddGiftPtContext DeepClone()
		{
			return new AddGiftPtContext()
			{
				level = level.DeepClone()
			};
		}
	}
	/// <summary>
	/// Its count is a WORD, not a DWORD. From here on several contexts use WORD, and changing the
	/// type on only one side (Write or Read) would misalign the rest of the message.
	/// </summary>
	public class GamblingTimesContext : ProtocolBase
	{
		public WORD count = new WORD();
		public GamblingTimesContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(count);
		}
		/// <summary>
		/// Must read with Read&lt;WORD&gt; to match the Write&lt;WORD&gt; above.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<WORD>(ref count);
	
			return true;
		}
		public GamblingTimesContext DeepClone()
		{
			return new GamblingTimesContext()
			{
				count = count.DeepClone()
			};
		}
	}

	/// <summary>
	/// Sends a single WORD, count, the same layout as GamblingTimesContext.
	/// </summary>
	public class ResetPassiveSkillContext : ProtocolBase
	{
		public WORD count = new WORD();
		public ResetPassiveSkillContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(count);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<WORD>(ref count);
	
			return true;
		}
		public ResetPassiveSkillContext DeepClone()
		{
			return new ResetPassiveSkillContext()
			{
				count = count.DeepClone()
			};
		}
	}

	/// <summary>
	/// Sends a single WORD, count.
	/// </summary>
	public class ColonizeContext : ProtocolBase
	{
		public WORD count = new WORD();
		public ColonizeContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(count);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<WORD>(ref count);
	
			return true;
		}
		public ColonizeContext DeepClone()
		{
			return new ColonizeContext()
			{
				count = count.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends a single WORD, here named num rather than count.
	/// </summary>
	public class ReceiveAchievementContext : ProtocolBase
	{
		public WORD num = new WORD();
		public ReceiveAchievementContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(num);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<WORD>(ref num);
	
			return true;
		}
		public ReceiveAchievementContext DeepClone()
		{
			return new ReceiveAchievementContext()
			{
				num = num.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends a single WORD, count, the same as ColonizeContext.
	/// </summary>
	public class OverThrowColonizeContext : ProtocolBase
	{
		public WORD count = new WORD();
		public OverThrowColonizeContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(count);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<WORD>(ref count);
	
			return true;
		}
		public OverThrowColonizeContext DeepClone()
		{
			return new OverThrowColonizeContext()
			{
				count = count.DeepClone()
			};
		}
	}
	/// <summary>
	/// Mixes widths: a DWORD unitIndex followed by a WORD count. ReadFromMsg has to keep both the
	/// order and each field's type.
	/// </summary>
	public class EvolutionHeroContext : ProtocolBase
	{
		public DWORD unitIndex = new DWORD();
		public WORD count = new WORD();
		public EvolutionHeroContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(unitIndex);
			msg.Write<WORD>(count);
		}
		/// <summary>
		/// Reads the DWORD first and the WORD second. Reading them in the other order would split
		/// the bytes at the wrong place.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref unitIndex);
			msg.Read<WORD>(ref count);
	
			return true;
		}
		/// <summary>
		/// Clones both fields, the DWORD and the WORD, into a new instance.
		/// </summary>
		public EvolutionHeroContext DeepClone()
		{
			return new EvolutionHeroContext()
			{
				unitIndex = unitIndex.DeepClone(),
				count = count.DeepClone()
			};
		}
	}
	/// <summary>
	/// Sends a single WORD, count.
	/// </summary>
	public class LoginCountContext : ProtocolBase
	{
		public WORD count = new WORD();
		public LoginCountContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(count);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<WORD>(ref count);
	
			return true;
		}
		public LoginCountContext DeepClone()
		{
			return new LoginCountContext()
			{
				count = count.DeepClone()
			};
		}
	}

	/// <summary>
	/// Goes back to a DWORD num, unlike the WORD-based contexts just before it, so its reader must
	/// use Read&lt;DWORD&gt;.
	/// </summary>
	public class DiamondCashContext : ProtocolBase
	{
		public DWORD num = new DWORD();
		public DiamondCashContext()
		{
		}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(num);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref num);
	
			return true;
		}
		public DiamondCashContext DeepClone()
		{
			return new DiamondCashContext()
			{
				num = num.DeepClone()
			};
		}
	}
}
