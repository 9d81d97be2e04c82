/*
 * Classes here are message records: each one writes its fields to a NetMsg, reads them back from
 * one, and makes a deep copy of itself. WriteToMsg writes the fields in declaration order, and
 * ReadFromMsg reads them in that same order, so the two methods must change together and the
 * sender and receiver must agree on the layout. A list goes on the wire as a one-byte count
 * followed by each entry. An entry that is itself a record writes its own fields, so records can
 * nest, as in SkillLibInfoC holding EffectItem, which holds ParamItem. DeepClone builds a new
 * instance by calling DeepClone on every field and on every list element, so a copy's lists are
 * new List objects.
 */
using UnityEngine;
using System.Collections.Generic;
namespace inch.dramevo
{
	/// <summary>
	/// Record of id, Path, Atlas, Sprite and a PosX/PosY pair; its layout on the wire is the six
	/// fields in declaration order.
	/// </summary>
	public class UI_InterfaceInfo : ProtocolBase
	{
		public DWORD id = new DWORD();
		public ProtoString Path = new ProtoString();
		public ProtoString Atlas = new ProtoString();
		public ProtoString Sprite = new ProtoString();
		public Float PosX = new Float();
		public Float PosY = new Float();
		public UI_InterfaceInfo() : base(){}
		/// <summary>
		/// Writes id, Path, Atlas, Sprite, PosX and PosY in that order. ReadFromMsg must consume
		/// exactly this sequence, so a field added here must be added at the same position there.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(Path);
			msg.Write(Atlas);
			msg.Write(Sprite);
			msg.Write(PosX);
			msg.Write(PosY);
		}
		/// <summary>
		/// Reads the fields back by ref in write order and returns true after the last one; no path
		/// in this method returns false.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref Path);
			msg.Read(ref Atlas);
			msg.Read(ref Sprite);
			msg.Read(ref PosX);
			msg.Read(ref PosY);
			return true;
		}
		/// <summary>
		/// Builds a new instance and sets each field from that field's own DeepClone, through an
		/// object initializer that replaces the defaults made by the field initializers.
		/// </summary>
		public UI_InterfaceInfo DeepClone(){
			return new UI_InterfaceInfo(){
			    id = id.DeepClone(),
			    Path = Path.DeepClone(),
			    Atlas = Atlas.DeepClone(),
			    Sprite = Sprite.DeepClone(),
			    PosX = PosX.DeepClone(),
			    PosY = PosY.DeepClone(),
			};
		}
	}
	/// <summary>
	/// Same fields, types and order as UI_InterfaceInfo, so its WriteToMsg makes the same sequence
	/// of Write calls; the two classes differ only in type.
	/// </summary>
	public class UI_IconInfo : ProtocolBase
	{
		public DWORD id = new DWORD();
		public ProtoString Path = new ProtoString();
		public ProtoString Atlas = new ProtoString();
		public ProtoString Sprite = new ProtoString();
		public Float PosX = new Float();
		public Float PosY = new Float();
		public UI_IconInfo() : base(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(Path);
			msg.Write(Atlas);
			msg.Write(Sprite);
			msg.Write(PosX);
			msg.Write(PosY);
		}
		/// <summary>
		/// Mirrors WriteToMsg field for field, because reading any field out of order would shift
		/// every field read after it.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref Path);
			msg.Read(ref Atlas);
			msg.Read(ref Sprite);
			msg.Read(ref PosX);
			msg.Read(ref PosY);
			return true;
		}
		public UI_IconInfo DeepClone(){
			return new UI_IconInfo(){
			    id = id.DeepClone(),
			    Path = Path.DeepClone(),
			    Atlas = Atlas.DeepClone(),
			    Sprite = Sprite.DeepClone(),
			    PosX = PosX.DeepClone(),
			    PosY = PosY.DeepClone(),
			};
		}
	}
	/// <summary>
	/// Tip entry made of two BYTE fields and a DWORD; UI_LoadingTipsInfo holds a list of these.
	/// </summary>
	public class LoadingTipsItem : ProtocolBase
	{
		public BYTE id = new BYTE();
		public BYTE possibility = new BYTE();
		public DWORD content = new DWORD();
		public LoadingTipsItem() : base(){}
		/// <summary>
		/// Order on the wire is id, possibility, content, and ReadFromMsg below reads them in the
		/// same order.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(possibility);
			msg.Write(content);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref possibility);
			msg.Read(ref content);
			return true;
		}
		public LoadingTipsItem DeepClone(){
			return new LoadingTipsItem(){
			    id = id.DeepClone(),
			    possibility = possibility.DeepClone(),
			    content = content.DeepClone(),
			};
		}
	}
	/// <summary>
	/// Groups LoadingTipsItem entries under one BYTE id.
	/// </summary>
	public class UI_LoadingTipsInfo : ProtocolBase
	{
		public BYTE id = new BYTE();
		/// <summary>
		/// Sent as one byte holding the count, then each item, so a reader yields between 0 and 255
		/// entries.
		/// </summary>
		public List<LoadingTipsItem> tips = new List<LoadingTipsItem>();
		public UI_LoadingTipsInfo() : base(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			// The count goes before the items so ReadFromMsg knows how many to read. For example,
			// three tips give id, the byte 3, then three item records, each with id, possibility
			// and content.
			msg.Write((byte)tips.Count);
			for(int i=0;i<tips.Count;++i) msg.Write(tips[i]);
		}
		/// <summary>
		/// Reads id, then the count byte, then that many items; a count of 0 leaves tips empty.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			// Cleared first, so reading into an instance that already holds tips replaces them
			// instead of appending to them.
			tips.Clear();
			byte tips_count = 0;
			msg.Read(ref tips_count);
			for(int i=0; i<tips_count; ++i){
				// A new item is made on each pass before the read, so the ref handed to Read is
				// never null and no two passes share the instance created here.
				LoadingTipsItem v = new LoadingTipsItem();
				msg.Read(ref v);
				tips.Add(v);
			}
			return true;
		}
		/// <summary>
		/// Copies id, then rebuilds tips from each item's DeepClone in order. Each item clone is a
		/// new LoadingTipsItem, so the copy does not hold the source's item objects.
		/// </summary>
		public UI_LoadingTipsInfo DeepClone(){
			UI_LoadingTipsInfo dest = new UI_LoadingTipsInfo();
			dest.id = id.DeepClone();
			int _tipsCount = tips.Count;
			dest.tips.Clear();
			for(int i=0; i<_tipsCount; ++i) dest.tips.Add(tips[i].DeepClone());
			return dest;
		}
	}
	/// <summary>
	/// Tip entry of id, three DWORD fields and guideMode, written and read in that order.
	/// </summary>
	public class InstanceTipsItem : ProtocolBase
	{
		public BYTE id = new BYTE();
		public DWORD title = new DWORD();
		public DWORD desc = new DWORD();
		public DWORD icon = new DWORD();
		public BYTE guideMode = new BYTE();
		public InstanceTipsItem() : base(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(title);
			msg.Write(desc);
			msg.Write(icon);
			msg.Write(guideMode);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref title);
			msg.Read(ref desc);
			msg.Read(ref icon);
			msg.Read(ref guideMode);
			return true;
		}
		public InstanceTipsItem DeepClone(){
			return new InstanceTipsItem(){
			    id = id.DeepClone(),
			    title = title.DeepClone(),
			    desc = desc.DeepClone(),
			    icon = icon.DeepClone(),
			    guideMode = guideMode.DeepClone(),
			};
		}
	}
	/// <summary>
	/// Same list scheme as UI_LoadingTipsInfo, but with InstanceTipsItem entries, each of which
	/// writes five fields.
	/// </summary>
	public class UI_InstanceTipsInfo : ProtocolBase
	{
		public BYTE id = new BYTE();
		public List<InstanceTipsItem> tips = new List<InstanceTipsItem>();
		public UI_InstanceTipsInfo() : base(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write((byte)tips.Count);
			for(int i=0;i<tips.Count;++i) msg.Write(tips[i]);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			// Clearing before the count is read keeps a reused instance from mixing old and new
			// entries.
			tips.Clear();
			byte tips_count = 0;
			msg.Read(ref tips_count);
			for(int i=0; i<tips_count; ++i){
				InstanceTipsItem v = new InstanceTipsItem();
				msg.Read(ref v);
				tips.Add(v);
			}
			return true;
		}
		public UI_InstanceTipsInfo DeepClone(){
			UI_InstanceTipsInfo dest = new UI_InstanceTipsInfo();
			dest.id = id.DeepClone();
			int _tipsCount = tips.Count;
			dest.tips.Clear();
			for(int i=0; i<_tipsCount; ++i) dest.tips.Add(tips[i].DeepClone());
			return dest;
		}
	}
	/// <summary>
	/// Pairs a DWORD id with a ProtoString; id is written before content and read back in the same
	/// order.
	/// </summary>
	public class TextInfo : ProtocolBase
	{
		public DWORD id = new DWORD();
		public ProtoString content = new ProtoString();
		public TextInfo() : base(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(content);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref content);
			return true;
		}
		public TextInfo DeepClone(){
			return new TextInfo(){
			    id = id.DeepClone(),
			    content = content.DeepClone(),
			};
		}
	}
	/// <summary>
	/// Four WORD fields, id first, in a fixed write and read order.
	/// </summary>
	public class UnitSFxC : ProtocolBase
	{
		public WORD id = new WORD();
		public WORD BirthSFX = new WORD();
		public WORD PickSFX = new WORD();
		public WORD DeathSFX = new WORD();
		public UnitSFxC() : base(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(BirthSFX);
			msg.Write(PickSFX);
			msg.Write(DeathSFX);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref BirthSFX);
			msg.Read(ref PickSFX);
			msg.Read(ref DeathSFX);
			return true;
		}
		public UnitSFxC DeepClone(){
			return new UnitSFxC(){
			    id = id.DeepClone(),
			    BirthSFX = BirthSFX.DeepClone(),
			    PickSFX = PickSFX.DeepClone(),
			    DeathSFX = DeathSFX.DeepClone(),
			};
		}
	}
	/// <summary>
	/// Two-field counterpart of UnitSFxC that carries only id and PickSFX.
	/// </summary>
	public class BuildingSFxC : ProtocolBase
	{
		public WORD id = new WORD();
		public WORD PickSFX = new WORD();
		public BuildingSFxC() : base(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(PickSFX);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref PickSFX);
			return true;
		}
		public BuildingSFxC DeepClone(){
			return new BuildingSFxC(){
			    id = id.DeepClone(),
			    PickSFX = PickSFX.DeepClone(),
			};
		}
	}
	/// <summary>
	/// Largest record here: twenty-one scalar fields, then GiftList, then LibId, all in declaration
	/// order on the wire.
	/// </summary>
	public class SkillInfoC : ProtocolBase
	{
		public WORD id = new WORD();
		public WORD Name = new WORD();
		public WORD Desc = new WORD();
		public WORD IconPath = new WORD();
		public BYTE AtkRange = new BYTE();
		public BYTE MaxLv = new BYTE();
		public BYTE PriVal = new BYTE();
		public BYTE EAngle = new BYTE();
		public BYTE EInvicible = new BYTE();
		public Float PreCD = new Float();
		public Float CoolDown = new Float();
		public BYTE OpType = new BYTE();
		public BYTE TargetType = new BYTE();
		public BYTE SkillType = new BYTE();
		public BYTE CastTiming = new BYTE();
		public Float MinRange = new Float();
		public Float MaxRange = new Float();
		public WORD RigidTime = new WORD();
		public BYTE AtkType = new BYTE();
		public BYTE AICastType = new BYTE();
		public BYTE GiftTemplate = new BYTE();
		/// <summary>
		/// Sits between GiftTemplate and LibId on the wire, as a one-byte count followed by
		/// GiftItem records.
		/// </summary>
		public List<GiftItem> GiftList = new List<GiftItem>();
		public WORD LibId = new WORD();
		public SkillInfoC() : base(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(Name);
			msg.Write(Desc);
			msg.Write(IconPath);
			msg.Write(AtkRange);
			msg.Write(MaxLv);
			msg.Write(PriVal);
			msg.Write(EAngle);
			msg.Write(EInvicible);
			msg.Write(PreCD);
			msg.Write(CoolDown);
			msg.Write(OpType);
			msg.Write(TargetType);
			msg.Write(SkillType);
			msg.Write(CastTiming);
			msg.Write(MinRange);
			msg.Write(MaxRange);
			msg.Write(RigidTime);
			msg.Write(AtkType);
			msg.Write(AICastType);
			msg.Write(GiftTemplate);
			// The list comes before LibId, so the reader must finish every gift entry before it
			// reaches LibId. For example, two gifts write GiftTemplate, the byte 2, two id/GiftID
			// pairs, then LibId.
			msg.Write((byte)GiftList.Count);
			for(int i=0;i<GiftList.Count;++i) msg.Write(GiftList[i]);
			msg.Write(LibId);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref Name);
			msg.Read(ref Desc);
			msg.Read(ref IconPath);
			msg.Read(ref AtkRange);
			msg.Read(ref MaxLv);
			msg.Read(ref PriVal);
			msg.Read(ref EAngle);
			msg.Read(ref EInvicible);
			msg.Read(ref PreCD);
			msg.Read(ref CoolDown);
			msg.Read(ref OpType);
			msg.Read(ref TargetType);
			msg.Read(ref SkillType);
			msg.Read(ref CastTiming);
			msg.Read(ref MinRange);
			msg.Read(ref MaxRange);
			msg.Read(ref RigidTime);
			msg.Read(ref AtkType);
			msg.Read(ref AICastType);
			msg.Read(ref GiftTemplate);
			// Cleared so a reused instance holds only the entries from this message.
			GiftList.Clear();
			byte GiftList_count = 0;
			msg.Read(ref GiftList_count);
			for(int i=0; i<GiftList_count; ++i){
				GiftItem v = new GiftItem();
				msg.Read(ref v);
				GiftList.Add(v);
			}
			// Read last, after the gift loop has consumed exactly GiftList_count entries, to match
			// the write order.
			msg.Read(ref LibId);
			return true;
		}
		/// <summary>
		/// Copies every scalar field through its DeepClone, rebuilds GiftList with a new GiftItem
		/// per entry, and sets LibId last. A field added to the class also needs a line here, or
		/// the copy keeps the field initializer's default.
		/// </summary>
		public SkillInfoC DeepClone(){
			SkillInfoC dest = new SkillInfoC();
			dest.id = id.DeepClone();
			dest.Name = Name.DeepClone();
			dest.Desc = Desc.DeepClone();
			dest.IconPath = IconPath.DeepClone();
			dest.AtkRange = AtkRange.DeepClone();
			dest.MaxLv = MaxLv.DeepClone();
			dest.PriVal = PriVal.DeepClone();
			dest.EAngle = EAngle.DeepClone();
			dest.EInvicible = EInvicible.DeepClone();
			dest.PreCD = PreCD.DeepClone();
			dest.CoolDown = CoolDown.DeepClone();
			dest.OpType = OpType.DeepClone();
			dest.TargetType = TargetType.DeepClone();
			dest.SkillType = SkillType.DeepClone();
			dest.CastTiming = CastTiming.DeepClone();
			dest.MinRange = MinRange.DeepClone();
			dest.MaxRange = MaxRange.DeepClone();
			dest.RigidTime = RigidTime.DeepClone();
			dest.AtkType = AtkType.DeepClone();
			dest.AICastType = AICastType.DeepClone();
			dest.GiftTemplate = GiftTemplate.DeepClone();
			int _GiftListCount = GiftList.Count;
			dest.GiftList.Clear();
			for(int i=0; i<_GiftListCount; ++i) dest.GiftList.Add(GiftList[i].DeepClone());
			dest.LibId = LibId.DeepClone();
			return dest;
		}
	}
	/// <summary>
	/// Eleven scalar fields, then two BYTE lists back to back, then LibId.
	/// </summary>
	public class BuffInfoC : ProtocolBase
	{
		public WORD id = new WORD();
		public WORD Name = new WORD();
		public WORD Desc = new WORD();
		public WORD IconPath = new WORD();
		public BYTE MaxLv = new BYTE();
		public BYTE PriVal = new BYTE();
		public Float LifeSpan = new Float();
		public Float Padding = new Float();
		public BYTE ActOnAwake = new BYTE();
		public BYTE IsAura = new BYTE();
		public BYTE ActTiming = new BYTE();
		public List<BYTE> CoverRule = new List<BYTE>();
		public List<BYTE> Immune = new List<BYTE>();
		public WORD LibId = new WORD();
		public BuffInfoC() : base(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(Name);
			msg.Write(Desc);
			msg.Write(IconPath);
			msg.Write(MaxLv);
			msg.Write(PriVal);
			msg.Write(LifeSpan);
			msg.Write(Padding);
			msg.Write(ActOnAwake);
			msg.Write(IsAura);
			msg.Write(ActTiming);
			// Each list carries its own count byte, so the two lists can differ in length. For
			// example, a CoverRule of two values and an empty Immune write ActTiming, 2, both
			// values, 0, then LibId.
			msg.Write((byte)CoverRule.Count);
			for(int i=0;i<CoverRule.Count;++i) msg.Write(CoverRule[i]);
			msg.Write((byte)Immune.Count);
			for(int i=0;i<Immune.Count;++i) msg.Write(Immune[i]);
			msg.Write(LibId);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref Name);
			msg.Read(ref Desc);
			msg.Read(ref IconPath);
			msg.Read(ref MaxLv);
			msg.Read(ref PriVal);
			msg.Read(ref LifeSpan);
			msg.Read(ref Padding);
			msg.Read(ref ActOnAwake);
			msg.Read(ref IsAura);
			msg.Read(ref ActTiming);
			// The two lists are read in the order they were written; swapping these two blocks
			// would put CoverRule's entries into Immune and the reverse.
			CoverRule.Clear();
			byte CoverRule_count = 0;
			msg.Read(ref CoverRule_count);
			for(int i=0; i<CoverRule_count; ++i){
				BYTE v = new BYTE();
				msg.Read(ref v);
				CoverRule.Add(v);
			}
			Immune.Clear();
			byte Immune_count = 0;
			msg.Read(ref Immune_count);
			for(int i=0; i<Immune_count; ++i){
				BYTE v = new BYTE();
				msg.Read(ref v);
				Immune.Add(v);
			}
			msg.Read(ref LibId);
			return true;
		}
		/// <summary>
		/// Rebuilds CoverRule and Immune separately, each from its own count, before copying LibId.
		/// </summary>
		public BuffInfoC DeepClone(){
			BuffInfoC dest = new BuffInfoC();
			dest.id = id.DeepClone();
			dest.Name = Name.DeepClone();
			dest.Desc = Desc.DeepClone();
			dest.IconPath = IconPath.DeepClone();
			dest.MaxLv = MaxLv.DeepClone();
			dest.PriVal = PriVal.DeepClone();
			dest.LifeSpan = LifeSpan.DeepClone();
			dest.Padding = Padding.DeepClone();
			dest.ActOnAwake = ActOnAwake.DeepClone();
			dest.IsAura = IsAura.DeepClone();
			dest.ActTiming = ActTiming.DeepClone();
			int _CoverRuleCount = CoverRule.Count;
			dest.CoverRule.Clear();
			for(int i=0; i<_CoverRuleCount; ++i) dest.CoverRule.Add(CoverRule[i].DeepClone());
			int _ImmuneCount = Immune.Count;
			dest.Immune.Clear();
			for(int i=0; i<_ImmuneCount; ++i) dest.Immune.Add(Immune[i].DeepClone());
			dest.LibId = LibId.DeepClone();
			return dest;
		}
	}
	/// <summary>
	/// Pair of BYTE fields, written and read as id then ConsumePt.
	/// </summary>
	public class SkillPtConsume : ProtocolBase
	{
		public BYTE id = new BYTE();
		public BYTE ConsumePt = new BYTE();
		public SkillPtConsume() : base(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(ConsumePt);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref ConsumePt);
			return true;
		}
		public SkillPtConsume DeepClone(){
			return new SkillPtConsume(){
			    id = id.DeepClone(),
			    ConsumePt = ConsumePt.DeepClone(),
			};
		}
	}
	/// <summary>
	/// One Float value keyed by a BYTE id; EffectItem keeps a list of these.
	/// </summary>
	public class ParamItem : ProtocolBase
	{
		public BYTE id = new BYTE();
		public Float Param = new Float();
		public ParamItem() : base(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(Param);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref Param);
			return true;
		}
		public ParamItem DeepClone(){
			return new ParamItem(){
			    id = id.DeepClone(),
			    Param = Param.DeepClone(),
			};
		}
	}
	/// <summary>
	/// Holds id and Type, followed by a counted list of ParamItem, so each EffectItem's length on
	/// the wire depends on its parameter count.
	/// </summary>
	public class EffectItem : ProtocolBase
	{
		public BYTE id = new BYTE();
		public BYTE Type = new BYTE();
		public List<ParamItem> EffectParamList = new List<ParamItem>();
		public EffectItem() : base(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(Type);
			// Count byte first, then each ParamItem writes its id and Param.
			msg.Write((byte)EffectParamList.Count);
			for(int i=0;i<EffectParamList.Count;++i) msg.Write(EffectParamList[i]);
		}
		/// <summary>
		/// A zero count leaves EffectParamList empty, and the read ends after Type and the count.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref Type);
			EffectParamList.Clear();
			byte EffectParamList_count = 0;
			msg.Read(ref EffectParamList_count);
			for(int i=0; i<EffectParamList_count; ++i){
				ParamItem v = new ParamItem();
				msg.Read(ref v);
				EffectParamList.Add(v);
			}
			return true;
		}
		/// <summary>
		/// Makes a new ParamItem for each entry through ParamItem.DeepClone, so the copy's
		/// parameters are separate objects.
		/// </summary>
		public EffectItem DeepClone(){
			EffectItem dest = new EffectItem();
			dest.id = id.DeepClone();
			dest.Type = Type.DeepClone();
			int _EffectParamListCount = EffectParamList.Count;
			dest.EffectParamList.Clear();
			for(int i=0; i<_EffectParamListCount; ++i) dest.EffectParamList.Add(EffectParamList[i].DeepClone());
			return dest;
		}
	}
	/// <summary>
	/// BYTE id with a WORD BuffID; SkillLibInfoC lists these.
	/// </summary>
	public class BuffListItem : ProtocolBase
	{
		public BYTE id = new BYTE();
		public WORD BuffID = new WORD();
		public BuffListItem() : base(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(BuffID);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref BuffID);
			return true;
		}
		public BuffListItem DeepClone(){
			return new BuffListItem(){
			    id = id.DeepClone(),
			    BuffID = BuffID.DeepClone(),
			};
		}
	}
	/// <summary>
	/// BYTE id with a WORD GiftID; SkillInfoC lists these.
	/// </summary>
	public class GiftItem : ProtocolBase
	{
		public BYTE id = new BYTE();
		public WORD GiftID = new WORD();
		public GiftItem() : base(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(GiftID);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref GiftID);
			return true;
		}
		public GiftItem DeepClone(){
			return new GiftItem(){
			    id = id.DeepClone(),
			    GiftID = GiftID.DeepClone(),
			};
		}
	}
	/// <summary>
	/// Holds two nested lists: BuffListItem entries, then EffectItem entries, each of which holds
	/// its own ParamItem list.
	/// </summary>
	public class SkillLibInfoC : ProtocolBase
	{
		public WORD id = new WORD();
		public BYTE IsAddBuff = new BYTE();
		public List<BuffListItem> BuffIDList = new List<BuffListItem>();
		public List<EffectItem> EffectList = new List<EffectItem>();
		public SkillLibInfoC() : base(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(IsAddBuff);
			// Layout for one buff and one effect with two params: id, IsAddBuff, 1, id/BuffID, 1,
			// then the effect's id, Type, 2 and two id/Param pairs.
			msg.Write((byte)BuffIDList.Count);
			for(int i=0;i<BuffIDList.Count;++i) msg.Write(BuffIDList[i]);
			msg.Write((byte)EffectList.Count);
			for(int i=0;i<EffectList.Count;++i) msg.Write(EffectList[i]);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref IsAddBuff);
			BuffIDList.Clear();
			byte BuffIDList_count = 0;
			msg.Read(ref BuffIDList_count);
			for(int i=0; i<BuffIDList_count; ++i){
				BuffListItem v = new BuffListItem();
				msg.Read(ref v);
				BuffIDList.Add(v);
			}
			// Effects are read only after every buff entry, because their count byte follows the
			// last buff record on the wire.
			EffectList.Clear();
			byte EffectList_count = 0;
			msg.Read(ref EffectList_count);
			for(int i=0; i<EffectList_count; ++i){
				EffectItem v = new EffectItem();
				msg.Read(ref v);
				EffectList.Add(v);
			}
			return true;
		}
		/// <summary>
		/// Rebuilds both lists from deep clones. EffectItem.DeepClone in turn rebuilds each
		/// parameter list, so the copy shares no EffectItem or ParamItem with the source.
		/// </summary>
		public SkillLibInfoC DeepClone(){
			SkillLibInfoC dest = new SkillLibInfoC();
			dest.id = id.DeepClone();
			dest.IsAddBuff = IsAddBuff.DeepClone();
			int _BuffIDListCount = BuffIDList.Count;
			dest.BuffIDList.Clear();
			for(int i=0; i<_BuffIDListCount; ++i) dest.BuffIDList.Add(BuffIDList[i].DeepClone());
			int _EffectListCount = EffectList.Count;
			dest.EffectList.Clear();
			for(int i=0; i<_EffectListCount; ++i) dest.EffectList.Add(EffectList[i].DeepClone());
			return dest;
		}
	}
	/// <summary>
	/// Same EffectItem list scheme as SkillLibInfoC without the buff fields: id, the count byte,
	/// then each effect.
	/// </summary>
	public class BuffLibInfoC : ProtocolBase
	{
		public WORD id = new WORD();
		public List<EffectItem> EffectList = new List<EffectItem>();
		public BuffLibInfoC() : base(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write((byte)EffectList.Count);
			for(int i=0;i<EffectList.Count;++i) msg.Write(EffectList[i]);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			EffectList.Clear();
			byte EffectList_count = 0;
			msg.Read(ref EffectList_count);
			for(int i=0; i<EffectList_count; ++i){
				EffectItem v = new EffectItem();
				msg.Read(ref v);
				EffectList.Add(v);
			}
			return true;
		}
		public BuffLibInfoC DeepClone(){
			BuffLibInfoC dest = new BuffLibInfoC();
			dest.id = id.DeepClone();
			int _EffectListCount = EffectList.Count;
			dest.EffectList.Clear();
			for(int i=0; i<_EffectListCount; ++i) dest.EffectList.Add(EffectList[i].DeepClone());
			return dest;
		}
	}
	/// <summary>
	/// Writes and reads id, SkillID and SkillLv in that order; UnitPassiveSkillInfoC holds a list
	/// of these.
	/// </summary>
	public class UnitPassiveSkillEleC : ProtocolBase
	{
		public WORD id = new WORD();
		public WORD SkillID = new WORD();
		public BYTE SkillLv = new BYTE();
		public UnitPassiveSkillEleC() : base(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(SkillID);
			msg.Write(SkillLv);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref SkillID);
			msg.Read(ref SkillLv);
			return true;
		}
		public UnitPassiveSkillEleC DeepClone(){
			return new UnitPassiveSkillEleC(){
			    id = id.DeepClone(),
			    SkillID = SkillID.DeepClone(),
			    SkillLv = SkillLv.DeepClone(),
			};
		}
	}
	/// <summary>
	/// A WORD id and a counted list of UnitPassiveSkillEleC.
	/// </summary>
	public class UnitPassiveSkillInfoC : ProtocolBase
	{
		public WORD id = new WORD();
		public List<UnitPassiveSkillEleC> SkillList = new List<UnitPassiveSkillEleC>();
		public UnitPassiveSkillInfoC() : base(){}
		/// <summary>
		/// Writes id, the count as one byte, then each element's id, SkillID and SkillLv.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write((byte)SkillList.Count);
			for(int i=0;i<SkillList.Count;++i) msg.Write(SkillList[i]);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			// Cleared before reading, so the list holds exactly SkillList_count entries
			// afterwards.
			SkillList.Clear();
			byte SkillList_count = 0;
			msg.Read(ref SkillList_count);
			for(int i=0; i<SkillList_count; ++i){
				UnitPassiveSkillEleC v = new UnitPassiveSkillEleC();
				msg.Read(ref v);
				SkillList.Add(v);
			}
			return true;
		}
		public UnitPassiveSkillInfoC DeepClone(){
			UnitPassiveSkillInfoC dest = new UnitPassiveSkillInfoC();
			dest.id = id.DeepClone();
			int _SkillListCount = SkillList.Count;
			dest.SkillList.Clear();
			for(int i=0; i<_SkillListCount; ++i) dest.SkillList.Add(SkillList[i].DeepClone());
			return dest;
		}
	}
	/// <summary>
	/// Three ProtoString fields after id, then a counted list of ProtoString values in SceneLMInfo.
	/// </summary>
	public class SceneInfo : ProtocolBase
	{
		public WORD id = new WORD();
		public ProtoString sceneName = new ProtoString();
		public ProtoString sceneObjName = new ProtoString();
		public ProtoString sceneCamName = new ProtoString();
		public List<ProtoString> SceneLMInfo = new List<ProtoString>();
		public SceneInfo() : base(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(sceneName);
			msg.Write(sceneObjName);
			msg.Write(sceneCamName);
			// As with the other lists, the count byte leads the strings; for example, two entries
			// write 2 and then both strings.
			msg.Write((byte)SceneLMInfo.Count);
			for(int i=0;i<SceneLMInfo.Count;++i) msg.Write(SceneLMInfo[i]);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref sceneName);
			msg.Read(ref sceneObjName);
			msg.Read(ref sceneCamName);
			SceneLMInfo.Clear();
			byte SceneLMInfo_count = 0;
			msg.Read(ref SceneLMInfo_count);
			for(int i=0; i<SceneLMInfo_count; ++i){
				ProtoString v = new ProtoString();
				msg.Read(ref v);
				SceneLMInfo.Add(v);
			}
			return true;
		}
		/// <summary>
		/// Copies the three names, then copies every SceneLMInfo entry through
		/// ProtoString.DeepClone into the copy's list.
		/// </summary>
		public SceneInfo DeepClone(){
			SceneInfo dest = new SceneInfo();
			dest.id = id.DeepClone();
			dest.sceneName = sceneName.DeepClone();
			dest.sceneObjName = sceneObjName.DeepClone();
			dest.sceneCamName = sceneCamName.DeepClone();
			int _SceneLMInfoCount = SceneLMInfo.Count;
			dest.SceneLMInfo.Clear();
			for(int i=0; i<_SceneLMInfoCount; ++i) dest.SceneLMInfo.Add(SceneLMInfo[i].DeepClone());
			return dest;
		}
	}

	/// <summary>
	/// Nine fields in declaration order with no lists; refreshTime is the only ProtoString among
	/// the numeric fields.
	/// </summary>
	public class RankStatusInfoC : ProtocolBase
	{
		public DWORD id = new DWORD();
		public WORD groupNameStrID = new WORD();
		public WORD descStrID = new WORD();
		public WORD rankDownLimit = new WORD();
		public WORD rankUpLimit = new WORD();
		public WORD iconId = new WORD();
		public BYTE refreshDay = new BYTE();
		public ProtoString refreshTime = new ProtoString();
		public DWORD reward = new DWORD();
		public RankStatusInfoC() : base(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(groupNameStrID);
			msg.Write(descStrID);
			msg.Write(rankDownLimit);
			msg.Write(rankUpLimit);
			msg.Write(iconId);
			msg.Write(refreshDay);
			msg.Write(refreshTime);
			msg.Write(reward);
		}
		/// <summary>
		/// Reads the nine fields back in write order and returns true without checking any value it
		/// read.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref groupNameStrID);
			msg.Read(ref descStrID);
			msg.Read(ref rankDownLimit);
			msg.Read(ref rankUpLimit);
			msg.Read(ref iconId);
			msg.Read(ref refreshDay);
			msg.Read(ref refreshTime);
			msg.Read(ref reward);
			return true;
		}
		/// <summary>
		/// Builds the copy in one object initializer, with each field set from its own DeepClone.
		/// </summary>
		public RankStatusInfoC DeepClone(){
			return new RankStatusInfoC(){
			    id = id.DeepClone(),
			    groupNameStrID = groupNameStrID.DeepClone(),
			    descStrID = descStrID.DeepClone(),
			    rankDownLimit = rankDownLimit.DeepClone(),
			    rankUpLimit = rankUpLimit.DeepClone(),
			    iconId = iconId.DeepClone(),
			    refreshDay = refreshDay.DeepClone(),
			    refreshTime = refreshTime.DeepClone(),
			    reward = reward.DeepClone(),
			};
		}
	}
}
