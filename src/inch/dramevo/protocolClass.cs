/*
 * Defines message classes that each carry a fixed numeric id and a small set of fields, and move
 * those fields to and from a NetMsg. Each class passes its id to ProtocolBase in its constructor,
 * writes its fields in declared order in WriteToMsg, and reads them back in the same order in
 * ReadFromMsg once the base read has succeeded. Only after every field is read does ReadFromMsg
 * hand the object to the CommandFactory singleton through UpdateProcessCmd and return true. Lists
 * travel as a one-byte count followed by that many elements, and two classes send their payload
 * only when their error code is zero. DeepClone builds a fresh instance and copies every field
 * through that field's own DeepClone.
 */
using System.Collections.Generic;

namespace inch.dramevo
{    
    
    /// <summary>
    /// Carries one Hero record followed by an ErrorType, and both are written and read every time,
    /// whatever value the code holds.
    /// </summary>
    public class P_ZC_CreateHero_Ack : ProtocolBase
    {
        /// <summary>
        /// This is the number handed to ProtocolBase, and no two classes in this namespace share a
        /// value.
        /// </summary>
        public const ushort PROTO_ID = 141;

        /// <summary>
        /// Starts as an empty Hero, so ReadFromMsg has an instance to pass by ref and DeepClone has
        /// something to copy on a freshly built object.
        /// </summary>
        public Hero heroInfo = new Hero();
        public ErrorType code = new ErrorType();

        /// <summary>
        /// Hands PROTO_ID to the ProtocolBase constructor; every class here follows this same
        /// pattern with its own constant.
        /// </summary>
        public P_ZC_CreateHero_Ack()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            // The wire order is Hero, then ErrorType. ReadFromMsg must read in exactly this order,
            // or the code would be decoded from bytes that belong to the Hero.
            msg.Write<Hero>(heroInfo);
            msg.Write<ErrorType>(code);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            // The base read runs first. If it fails, the method returns false before touching any
            // field and without notifying CommandFactory.
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<Hero>(ref heroInfo);
            msg.Read<ErrorType>(ref code);


            // Dispatch happens only after both fields are filled, so the object passed to
            // UpdateProcessCmd is fully populated.
            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        /// <summary>
        /// Builds the copy through the constructor so the clone gets the same PROTO_ID, then sets
        /// each field to that field's DeepClone result instead of the original reference.
        /// </summary>
        public P_ZC_CreateHero_Ack DeepClone()
        {
            P_ZC_CreateHero_Ack clone = new P_ZC_CreateHero_Ack();
            clone.heroInfo = this.heroInfo.DeepClone();
            clone.code = this.code.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Has no payload. WriteToMsg writes no fields, and ReadFromMsg only checks the base read
    /// before dispatching.
    /// </summary>
    public class P_CZ_LoadHeroInfo_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 129;


        public P_CZ_LoadHeroInfo_Req()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        /// <summary>
        /// With no fields to copy, the clone is just a freshly constructed instance.
        /// </summary>
        public P_CZ_LoadHeroInfo_Req DeepClone()
        {
            P_CZ_LoadHeroInfo_Req clone = new P_CZ_LoadHeroInfo_Req();
            return  clone;
        }

    };
    /// <summary>
    /// The wire layout is one count byte, then that many Hero records, then the ErrorType.
    /// </summary>
    public class P_ZC_LoadHeroInfo_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 130;

        /// <summary>
        /// Holds 0 to 255 heroes on the wire, because WriteToMsg sends the count as a single byte.
        /// </summary>
        public List<Hero> vecHeroInfo = new List<Hero>();
        public ErrorType code = new ErrorType();

        public P_ZC_LoadHeroInfo_Ack()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            // The cast keeps only the low eight bits of Count, so the list must stay at 255
            // entries or fewer for the reader's count to match the entries that follow.
            msg.Write((byte)vecHeroInfo.Count);
			 for(int i=0;i< vecHeroInfo.Count;i++) {
                    msg.Write<Hero>(vecHeroInfo[i]);
                }
            msg.Write<ErrorType>(code);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            // Clearing first means a reused object ends up holding only the heroes from this
            // message, rather than adding them to an earlier read.
            vecHeroInfo.Clear();
            byte vecHeroInfo_size=0;
            // For example, a count byte of 3 makes the loop read three Hero records, after which
            // the next bytes are taken as the ErrorType. A count of 0 skips the loop and leaves
            // the list empty.
            msg.Read(ref vecHeroInfo_size);
            for (int i=0;i< vecHeroInfo_size;i++){
                // A new Hero on each pass keeps every list entry a separate object.
                Hero temp = new Hero();
                msg.Read<Hero>(ref temp);
                vecHeroInfo.Add(temp);
            }
            msg.Read<ErrorType>(ref code);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_ZC_LoadHeroInfo_Ack DeepClone()
        {
            P_ZC_LoadHeroInfo_Ack clone = new P_ZC_LoadHeroInfo_Ack();
			// The count is captured once. The clone's list starts empty and receives a DeepClone
			// of each element in the same order, so indexes match between the original and the
			// copy.
			int vecHeroInfo_size = this.vecHeroInfo.Count;
            clone.vecHeroInfo.Clear();
            for (int i=0;i< vecHeroInfo_size;i++){
                clone.vecHeroInfo.Add( this.vecHeroInfo[i].DeepClone());
            }
            clone.code = this.code.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Sends a single WORD, heroTypeIndex, and nothing else.
    /// </summary>
    public class P_CZ_EnhanceHero_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 110;

        public WORD heroTypeIndex = new WORD();

        public P_CZ_EnhanceHero_Req()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(heroTypeIndex);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            // This is the only field, so dispatch follows as soon as it is filled.
            msg.Read<WORD>(ref heroTypeIndex);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_CZ_EnhanceHero_Req DeepClone()
        {
            P_CZ_EnhanceHero_Req clone = new P_CZ_EnhanceHero_Req();
            clone.heroTypeIndex = this.heroTypeIndex.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Carries only an ErrorType, and nothing else in the layout depends on its value.
    /// </summary>
    public class P_ZC_EnhanceHero_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 108;

        public ErrorType code = new ErrorType();

        public P_ZC_EnhanceHero_Ack()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<ErrorType>(code);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<ErrorType>(ref code);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_ZC_EnhanceHero_Ack DeepClone()
        {
            P_ZC_EnhanceHero_Ack clone = new P_ZC_EnhanceHero_Ack();
            clone.code = this.code.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// The wire layout is WORD heroTypeIndex, BYTE UpLvNum, WORD curExp, in that order for both
    /// writing and reading.
    /// </summary>
    public class P_ZC_HeroLevelUp_Ntf : ProtocolBase
    {
        public const ushort PROTO_ID = 109;

        public WORD heroTypeIndex = new WORD();
        /// <summary>
        /// Sits between the two WORD fields, and the reader and writer must agree on this position
        /// for curExp to decode correctly.
        /// </summary>
        public BYTE UpLvNum = new BYTE();
        public WORD curExp = new WORD();

        public P_ZC_HeroLevelUp_Ntf()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(heroTypeIndex);
            msg.Write<BYTE>(UpLvNum);
            msg.Write<WORD>(curExp);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<WORD>(ref heroTypeIndex);
            msg.Read<BYTE>(ref UpLvNum);
            msg.Read<WORD>(ref curExp);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        /// <summary>
        /// Each of the three fields is copied through its own DeepClone.
        /// </summary>
        public P_ZC_HeroLevelUp_Ntf DeepClone()
        {
            P_ZC_HeroLevelUp_Ntf clone = new P_ZC_HeroLevelUp_Ntf();
            clone.heroTypeIndex = this.heroTypeIndex.DeepClone();
            clone.UpLvNum = this.UpLvNum.DeepClone();
            clone.curExp = this.curExp.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Sends only heroTypeIndex.
    /// </summary>
    public class P_CZ_EvolutionHero_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 121;

        public WORD heroTypeIndex = new WORD();

        public P_CZ_EvolutionHero_Req()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(heroTypeIndex);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<WORD>(ref heroTypeIndex);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_CZ_EvolutionHero_Req DeepClone()
        {
            P_CZ_EvolutionHero_Req clone = new P_CZ_EvolutionHero_Req();
            clone.heroTypeIndex = this.heroTypeIndex.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Carries two WORD indexes and an ErrorType. Both indexes are written even when the code is
    /// nonzero.
    /// </summary>
    public class P_ZC_EvolutionHero_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 122;

        public WORD heroTypeIndex = new WORD();
        public WORD newheroTypeIndex = new WORD();
        public ErrorType code = new ErrorType();

        public P_ZC_EvolutionHero_Ack()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(heroTypeIndex);
            msg.Write<WORD>(newheroTypeIndex);
            msg.Write<ErrorType>(code);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            // heroTypeIndex comes before newheroTypeIndex. Changing the order on one side only
            // would swap the two values on arrival without any read failing, since both are WORDs.
            msg.Read<WORD>(ref heroTypeIndex);
            msg.Read<WORD>(ref newheroTypeIndex);
            msg.Read<ErrorType>(ref code);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_ZC_EvolutionHero_Ack DeepClone()
        {
            P_ZC_EvolutionHero_Ack clone = new P_ZC_EvolutionHero_Ack();
            clone.heroTypeIndex = this.heroTypeIndex.DeepClone();
            clone.newheroTypeIndex = this.newheroTypeIndex.DeepClone();
            clone.code = this.code.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Pairs a WORD heroTypeIndex with a GiftAttr, written and read in that order.
    /// </summary>
    public class P_CZ_HeroGiftChange_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 127;

        public WORD heroTypeIndex = new WORD();
        public GiftAttr gift = new GiftAttr();

        public P_CZ_HeroGiftChange_Req()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(heroTypeIndex);
            msg.Write<GiftAttr>(gift);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<WORD>(ref heroTypeIndex);
            msg.Read<GiftAttr>(ref gift);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_CZ_HeroGiftChange_Req DeepClone()
        {
            P_CZ_HeroGiftChange_Req clone = new P_CZ_HeroGiftChange_Req();
            clone.heroTypeIndex = this.heroTypeIndex.DeepClone();
            clone.gift = this.gift.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Carries only an ErrorType.
    /// </summary>
    public class P_ZC_HeroGiftChange_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 128;

        public ErrorType code = new ErrorType();

        public P_ZC_HeroGiftChange_Ack()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<ErrorType>(code);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<ErrorType>(ref code);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_ZC_HeroGiftChange_Ack DeepClone()
        {
            P_ZC_HeroGiftChange_Ack clone = new P_ZC_HeroGiftChange_Ack();
            clone.code = this.code.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Sends only heroTypeIndex.
    /// </summary>
    public class P_CZ_HeroGiftClear_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 125;

        public WORD heroTypeIndex = new WORD();

        public P_CZ_HeroGiftClear_Req()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(heroTypeIndex);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<WORD>(ref heroTypeIndex);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_CZ_HeroGiftClear_Req DeepClone()
        {
            P_CZ_HeroGiftClear_Req clone = new P_CZ_HeroGiftClear_Req();
            clone.heroTypeIndex = this.heroTypeIndex.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// The layout is WORD heroTypeIndex, BYTE GiftPtNum, then ErrorType, and all three are sent
    /// regardless of the code's value.
    /// </summary>
    public class P_ZC_HeroGiftClear_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 126;

        public WORD heroTypeIndex = new WORD();
        public BYTE GiftPtNum = new BYTE();
        public ErrorType code = new ErrorType();

        public P_ZC_HeroGiftClear_Ack()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(heroTypeIndex);
            msg.Write<BYTE>(GiftPtNum);
            msg.Write<ErrorType>(code);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<WORD>(ref heroTypeIndex);
            msg.Read<BYTE>(ref GiftPtNum);
            msg.Read<ErrorType>(ref code);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_ZC_HeroGiftClear_Ack DeepClone()
        {
            P_ZC_HeroGiftClear_Ack clone = new P_ZC_HeroGiftClear_Ack();
            clone.heroTypeIndex = this.heroTypeIndex.DeepClone();
            clone.GiftPtNum = this.GiftPtNum.DeepClone();
            clone.code = this.code.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Has three fixed fields: WORD heroTypeIndex, then BYTE lockSlotID, then BYTE costType.
    /// </summary>
    public class P_CZ_HeroPassiveSkillReset_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 152;

        public WORD heroTypeIndex = new WORD();
        public BYTE lockSlotID = new BYTE();
        public BYTE costType = new BYTE();

        public P_CZ_HeroPassiveSkillReset_Req()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(heroTypeIndex);
            msg.Write<BYTE>(lockSlotID);
            msg.Write<BYTE>(costType);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<WORD>(ref heroTypeIndex);
            // lockSlotID and costType are both BYTE, so reading them in reversed order would
            // decode cleanly but silently swap their meanings.
            msg.Read<BYTE>(ref lockSlotID);
            msg.Read<BYTE>(ref costType);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_CZ_HeroPassiveSkillReset_Req DeepClone()
        {
            P_CZ_HeroPassiveSkillReset_Req clone = new P_CZ_HeroPassiveSkillReset_Req();
            clone.heroTypeIndex = this.heroTypeIndex.DeepClone();
            clone.lockSlotID = this.lockSlotID.DeepClone();
            clone.costType = this.costType.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Mixes a fixed field, a counted list and an error code: WORD heroTypeIndex, one count byte,
    /// that many LeadershipAttr entries, then ErrorType.
    /// </summary>
    public class P_ZC_HeroPassiveSkillReset_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 151;

        public WORD heroTypeIndex = new WORD();
        public List<LeadershipAttr> PSkillVec = new List<LeadershipAttr>();
        public ErrorType code = new ErrorType();

        public P_ZC_HeroPassiveSkillReset_Ack()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(heroTypeIndex);
            // The same one-byte count rule applies here, so PSkillVec must stay at 255 entries or
            // fewer.
            msg.Write((byte)PSkillVec.Count);
			 for(int i=0;i< PSkillVec.Count;i++) {
                    msg.Write<LeadershipAttr>(PSkillVec[i]);
                }
            msg.Write<ErrorType>(code);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            // heroTypeIndex must be read before the list because the writer puts it ahead of the
            // count byte.
            msg.Read<WORD>(ref heroTypeIndex);
            // Emptied before the count is read, so entries from an earlier decode into this object
            // don't remain.
            PSkillVec.Clear();
            byte PSkillVec_size=0;
            // For example, heroTypeIndex followed by a count of 2 gives two LeadershipAttr reads,
            // and then the ErrorType is read.
            msg.Read(ref PSkillVec_size);
            for (int i=0;i< PSkillVec_size;i++){
                LeadershipAttr temp = new LeadershipAttr();
                msg.Read<LeadershipAttr>(ref temp);
                PSkillVec.Add(temp);
            }
            msg.Read<ErrorType>(ref code);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        /// <summary>
        /// Each entry of the clone's list is the DeepClone result of the matching original entry
        /// rather than the same reference, and heroTypeIndex and code are copied the same way.
        /// </summary>
        public P_ZC_HeroPassiveSkillReset_Ack DeepClone()
        {
            P_ZC_HeroPassiveSkillReset_Ack clone = new P_ZC_HeroPassiveSkillReset_Ack();
            clone.heroTypeIndex = this.heroTypeIndex.DeepClone();
			int PSkillVec_size = this.PSkillVec.Count;
            clone.PSkillVec.Clear();
            for (int i=0;i< PSkillVec_size;i++){
                clone.PSkillVec.Add( this.PSkillVec[i].DeepClone());
            }
            clone.code = this.code.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Sends heroTypeIndex followed by the BYTE isVerify. Nothing in this class limits isVerify's
    /// value.
    /// </summary>
    public class P_CZ_HeroVerifyPassiveSkillReset_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 310;

        public WORD heroTypeIndex = new WORD();
        public BYTE isVerify = new BYTE();

        public P_CZ_HeroVerifyPassiveSkillReset_Req()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(heroTypeIndex);
            msg.Write<BYTE>(isVerify);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<WORD>(ref heroTypeIndex);
            msg.Read<BYTE>(ref isVerify);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_CZ_HeroVerifyPassiveSkillReset_Req DeepClone()
        {
            P_CZ_HeroVerifyPassiveSkillReset_Req clone = new P_CZ_HeroVerifyPassiveSkillReset_Req();
            clone.heroTypeIndex = this.heroTypeIndex.DeepClone();
            clone.isVerify = this.isVerify.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Carries a heroTypeIndex ahead of an ErrorType, and both are always sent.
    /// </summary>
    public class P_ZC_HeroVerifyPassiveSkillReset_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 311;

        public WORD heroTypeIndex = new WORD();
        public ErrorType code = new ErrorType();

        public P_ZC_HeroVerifyPassiveSkillReset_Ack()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(heroTypeIndex);
            msg.Write<ErrorType>(code);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<WORD>(ref heroTypeIndex);
            msg.Read<ErrorType>(ref code);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_ZC_HeroVerifyPassiveSkillReset_Ack DeepClone()
        {
            P_ZC_HeroVerifyPassiveSkillReset_Ack clone = new P_ZC_HeroVerifyPassiveSkillReset_Ack();
            clone.heroTypeIndex = this.heroTypeIndex.DeepClone();
            clone.code = this.code.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Sends a DWORD instID before a WORD heroIndex, so the reader must take the DWORD first.
    /// </summary>
    public class P_CZ_ConstructHero_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 106;

        public DWORD instID = new DWORD();
        public WORD heroIndex = new WORD();

        public P_CZ_ConstructHero_Req()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(instID);
            msg.Write<WORD>(heroIndex);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<DWORD>(ref instID);
            msg.Read<WORD>(ref heroIndex);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_CZ_ConstructHero_Req DeepClone()
        {
            P_CZ_ConstructHero_Req clone = new P_CZ_ConstructHero_Req();
            clone.instID = this.instID.DeepClone();
            clone.heroIndex = this.heroIndex.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Unlike most messages here, its layout depends on the error code: ErrorType comes first, and
    /// heroIndex follows only when the code is zero.
    /// </summary>
    public class P_ZC_ConstructHero_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 131;

        public ErrorType code = new ErrorType();
        public WORD heroIndex = new WORD();

        public P_ZC_ConstructHero_Ack()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            // code must be written first, because the reader needs its value to decide whether a
            // heroIndex follows.
            msg.Write<ErrorType>(code);
            // For example, code 0 sends the ErrorType and then heroIndex. Any other value sends
            // the ErrorType alone, so heroIndex is not on the wire at all.
            if ( code.GetValue() == 0 )
            {
                msg.Write<WORD>(heroIndex);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<ErrorType>(ref code);
            // Mirrors the writer's test. When the code is nonzero, heroIndex keeps the value it
            // had before this read, which is a default WORD on a freshly built object.
            if ( code.GetValue() == 0 )
            {
                msg.Read<WORD>(ref heroIndex);
            }


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        /// <summary>
        /// Copies heroIndex even when code is nonzero, so the clone carries whatever value the
        /// original holds in that field.
        /// </summary>
        public P_ZC_ConstructHero_Ack DeepClone()
        {
            P_ZC_ConstructHero_Ack clone = new P_ZC_ConstructHero_Ack();
            clone.code = this.code.DeepClone();
            clone.heroIndex = this.heroIndex.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Carries one full Hero record and nothing else.
    /// </summary>
    public class P_ZC_HeroInfoChange_Ntf : ProtocolBase
    {
        public const ushort PROTO_ID = 520;

        public Hero heroInfo = new Hero();

        public P_ZC_HeroInfoChange_Ntf()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<Hero>(heroInfo);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<Hero>(ref heroInfo);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_ZC_HeroInfoChange_Ntf DeepClone()
        {
            P_ZC_HeroInfoChange_Ntf clone = new P_ZC_HeroInfoChange_Ntf();
            clone.heroInfo = this.heroInfo.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Identifies its hero with a DWORD heroID, unlike the WORD heroTypeIndex used by several other
    /// requests here.
    /// </summary>
    public class P_CZ_UpgradeStarLevel_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 501;

        public DWORD heroID = new DWORD();

        public P_CZ_UpgradeStarLevel_Req()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(heroID);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<DWORD>(ref heroID);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_CZ_UpgradeStarLevel_Req DeepClone()
        {
            P_CZ_UpgradeStarLevel_Req clone = new P_CZ_UpgradeStarLevel_Req();
            clone.heroID = this.heroID.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Carries only an ErrorType.
    /// </summary>
    public class P_ZC_UpgradeStarLevel_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 500;

        public ErrorType code = new ErrorType();

        public P_ZC_UpgradeStarLevel_Ack()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<ErrorType>(code);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<ErrorType>(ref code);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_ZC_UpgradeStarLevel_Ack DeepClone()
        {
            P_ZC_UpgradeStarLevel_Ack clone = new P_ZC_UpgradeStarLevel_Ack();
            clone.code = this.code.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Uses the same layout as P_CZ_UpgradeStarLevel_Req, a single DWORD heroID, under its own
    /// PROTO_ID.
    /// </summary>
    public class P_CZ_UpgradeActiveSkill_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 747;

        public DWORD heroID = new DWORD();

        public P_CZ_UpgradeActiveSkill_Req()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(heroID);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<DWORD>(ref heroID);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_CZ_UpgradeActiveSkill_Req DeepClone()
        {
            P_CZ_UpgradeActiveSkill_Req clone = new P_CZ_UpgradeActiveSkill_Req();
            clone.heroID = this.heroID.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Uses the same single-ErrorType layout as the other plain acknowledgements.
    /// </summary>
    public class P_ZC_UpgradeActiveSkill_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 748;

        public ErrorType code = new ErrorType();

        public P_ZC_UpgradeActiveSkill_Ack()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<ErrorType>(code);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<ErrorType>(ref code);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_ZC_UpgradeActiveSkill_Ack DeepClone()
        {
            P_ZC_UpgradeActiveSkill_Ack clone = new P_ZC_UpgradeActiveSkill_Ack();
            clone.code = this.code.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Sends one SessionHandle, zoneHandle, and nothing else.
    /// </summary>
    public class P_CG_EnterHomeland_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 26;

        public SessionHandle zoneHandle = new SessionHandle();

        public P_CG_EnterHomeland_Req()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<SessionHandle>(zoneHandle);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<SessionHandle>(ref zoneHandle);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_CG_EnterHomeland_Req DeepClone()
        {
            P_CG_EnterHomeland_Req clone = new P_CG_EnterHomeland_Req();
            clone.zoneHandle = this.zoneHandle.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// The layout is ErrorType, followed only when the code is zero by a HomelandInfo, a count
    /// byte, and that many LandInfo entries.
    /// </summary>
    public class P_GC_EnterHomeland_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 28;

        public ErrorType code = new ErrorType();
        public HomelandInfo info = new HomelandInfo();
        public List<LandInfo> vecLandInfo = new List<LandInfo>();

        public P_GC_EnterHomeland_Ack()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            // Written first so the reader can test its value before deciding whether anything else
            // follows.
            msg.Write<ErrorType>(code);
            if ( code.GetValue() == 0 )
            {
                msg.Write<HomelandInfo>(info);
            }
            // This second test repeats the first with the same condition, so info and the list are
            // sent together or not at all.
            if ( code.GetValue() == 0 )
            {
                // vecLandInfo must stay at 255 entries or fewer because its count is a single
                // byte.
                msg.Write((byte)vecLandInfo.Count);
			 for(int i=0;i< vecLandInfo.Count;i++) {
                    msg.Write<LandInfo>(vecLandInfo[i]);
                }
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<ErrorType>(ref code);
            if ( code.GetValue() == 0 )
            {
                msg.Read<HomelandInfo>(ref info);
            }
            // When the code is nonzero, the list is neither cleared nor read, so it keeps whatever
            // it held before. info likewise keeps its previous value.
            if ( code.GetValue() == 0 )
            {
                vecLandInfo.Clear();
                byte vecLandInfo_size=0;
                // For example, code 0, then a HomelandInfo, then a count of 4 produces four
                // LandInfo reads.
                msg.Read(ref vecLandInfo_size);
                for (int i=0;i< vecLandInfo_size;i++){
                    LandInfo temp = new LandInfo();
                    msg.Read<LandInfo>(ref temp);
                    vecLandInfo.Add(temp);
                }
            }


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_GC_EnterHomeland_Ack DeepClone()
        {
            // Copies info and every LandInfo whatever the code, so a clone of a reply with a
            // nonzero code carries the original's earlier or default values.
            P_GC_EnterHomeland_Ack clone = new P_GC_EnterHomeland_Ack();
            clone.code = this.code.DeepClone();
            clone.info = this.info.DeepClone();
			int vecLandInfo_size = this.vecLandInfo.Count;
            clone.vecLandInfo.Clear();
            for (int i=0;i< vecLandInfo_size;i++){
                clone.vecLandInfo.Add( this.vecLandInfo[i].DeepClone());
            }
            return  clone;
        }

    };
    /// <summary>
    /// Carries no fields, so a successful read does nothing beyond the base check and the dispatch.
    /// </summary>
    public class P_MC_CampaignEnd_Ntf : ProtocolBase
    {
        public const ushort PROTO_ID = 308;


        public P_MC_CampaignEnd_Ntf()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_MC_CampaignEnd_Ntf DeepClone()
        {
            P_MC_CampaignEnd_Ntf clone = new P_MC_CampaignEnd_Ntf();
            return  clone;
        }

    };
    /// <summary>
    /// Consists solely of a one-byte count and that many ArmyInfo entries, so at most 255 armies
    /// fit.
    /// </summary>
    public class P_ZC_LoadArmyInfo_Ntf : ProtocolBase
    {
        public const ushort PROTO_ID = 16;

        public List<ArmyInfo> vecArmyInfo = new List<ArmyInfo>();

        public P_ZC_LoadArmyInfo_Ntf()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((byte)vecArmyInfo.Count);
			 for(int i=0;i< vecArmyInfo.Count;i++) {
                    msg.Write<ArmyInfo>(vecArmyInfo[i]);
                }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            // Cleared first so only this message's armies remain after the read.
            vecArmyInfo.Clear();
            byte vecArmyInfo_size=0;
            msg.Read(ref vecArmyInfo_size);
            for (int i=0;i< vecArmyInfo_size;i++){
                ArmyInfo temp = new ArmyInfo();
                msg.Read<ArmyInfo>(ref temp);
                vecArmyInfo.Add(temp);
            }


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        /// <summary>
        /// Each ArmyInfo is cloned individually into the new list, in the original order.
        /// </summary>
        public P_ZC_LoadArmyInfo_Ntf DeepClone()
        {
            P_ZC_LoadArmyInfo_Ntf clone = new P_ZC_LoadArmyInfo_Ntf();
			int vecArmyInfo_size = this.vecArmyInfo.Count;
            clone.vecArmyInfo.Clear();
            for (int i=0;i< vecArmyInfo_size;i++){
                clone.vecArmyInfo.Add( this.vecArmyInfo[i].DeepClone());
            }
            return  clone;
        }

    };
    /// <summary>
    /// Sends a BYTE landID followed by a counted list of UnitDefendInfo entries.
    /// </summary>
    public class P_CZ_SaveDefendArmy_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 67;

        public BYTE landID = new BYTE();
        public List<UnitDefendInfo> vecUnitDefendInfo = new List<UnitDefendInfo>();

        public P_CZ_SaveDefendArmy_Req()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<BYTE>(landID);
            // The count is a single byte, so at most 255 UnitDefendInfo entries can be sent.
            msg.Write((byte)vecUnitDefendInfo.Count);
			 for(int i=0;i< vecUnitDefendInfo.Count;i++) {
                    msg.Write<UnitDefendInfo>(vecUnitDefendInfo[i]);
                }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            // landID comes before the count byte. Reading the list first would take landID's byte
            // as the count.
            msg.Read<BYTE>(ref landID);
            vecUnitDefendInfo.Clear();
            byte vecUnitDefendInfo_size=0;
            msg.Read(ref vecUnitDefendInfo_size);
            for (int i=0;i< vecUnitDefendInfo_size;i++){
                UnitDefendInfo temp = new UnitDefendInfo();
                msg.Read<UnitDefendInfo>(ref temp);
                vecUnitDefendInfo.Add(temp);
            }


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        /// <summary>
        /// landID is copied first, then each UnitDefendInfo through its DeepClone, keeping the
        /// original order.
        /// </summary>
        public P_CZ_SaveDefendArmy_Req DeepClone()
        {
            P_CZ_SaveDefendArmy_Req clone = new P_CZ_SaveDefendArmy_Req();
            clone.landID = this.landID.DeepClone();
			int vecUnitDefendInfo_size = this.vecUnitDefendInfo.Count;
            clone.vecUnitDefendInfo.Clear();
            for (int i=0;i< vecUnitDefendInfo_size;i++){
                clone.vecUnitDefendInfo.Add( this.vecUnitDefendInfo[i].DeepClone());
            }
            return  clone;
        }

    };
    /// <summary>
    /// Carries only an ErrorType.
    /// </summary>
    public class P_ZC_SaveDefendArmy_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 66;

        public ErrorType code = new ErrorType();

        public P_ZC_SaveDefendArmy_Ack()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<ErrorType>(code);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            msg.Read<ErrorType>(ref code);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_ZC_SaveDefendArmy_Ack DeepClone()
        {
            P_ZC_SaveDefendArmy_Ack clone = new P_ZC_SaveDefendArmy_Ack();
            clone.code = this.code.DeepClone();
            return  clone;
        }

    };
    /// <summary>
    /// Sends only the BYTE landID, the same field that P_CZ_SaveDefendArmy_Req puts before its
    /// list.
    /// </summary>
    public class P_CZ_LoadDefendArmy_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 20;

        public BYTE landID = new BYTE();

        public P_CZ_LoadDefendArmy_Req()
            : base(PROTO_ID)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<BYTE>(landID);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }

            // This is the single field, and dispatch follows once it is read.
            msg.Read<BYTE>(ref landID);


            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;
        }

        public P_CZ_LoadDefendArmy_Req DeepClone()
        {
            P_CZ_LoadDefendArmy_Req clone = new P_CZ_LoadDefendArmy_Req();
            clone.landID = this.landID.DeepClone();
            return  clone;
        }

    };
}
