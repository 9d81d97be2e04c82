/*
 * Defines six protocol messages. A purchase request carries a presentID and has a WORD code reply.
 * An empty load request has a reply listing vipPresent entries plus a vipDailyPresent and a WORD
 * code. An empty daily-take request has a WORD code reply. Every class reads its body after a
 * successful base read, passes itself to UpdateProcessCmd on the CommandFactory singleton, and
 * writes the same body in the same order in WriteToMsg. The replies here carry their code as a
 * plain WORD rather than the ErrorType used by the other messages.
 */
namespace inch.dramevo
{
    using System;
    using System.Collections.Generic;

    public class P_CZ_BuyVipPresent_Req : ProtocolBase
    {
        public P_CZ_BuyVipPresent_Req() : base(0x2f6, false)
        {
            this.presentID = new DWORD();
        }

        public P_CZ_BuyVipPresent_Req DeepClone()
        {
            return new P_CZ_BuyVipPresent_Req { 
                presentID = this.presentID.DeepClone()
            };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // presentID is the only field of the purchase request.
            msg.Read<DWORD>(ref this.presentID);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(this.presentID);
        }

        public DWORD presentID;

        public const ushort PROTO_ID = 0x2f6;
    }

    public class P_ZC_BuyVipPresent_Ack : ProtocolBase
    {
        public P_ZC_BuyVipPresent_Ack() : base(0x2f5, false)
        {
            // The reply code is a WORD, not an ErrorType.
            this.code = new WORD();
        }

        public P_ZC_BuyVipPresent_Ack DeepClone()
        {
            return new P_ZC_BuyVipPresent_Ack { 
                code = this.code.DeepClone()
            };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<WORD>(ref this.code);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(this.code);
        }

        public WORD code;

        public const ushort PROTO_ID = 0x2f5;
    }

    public class P_CZ_LoadVipPresentData_Req : ProtocolBase
    {
        public P_CZ_LoadVipPresentData_Req() : base(0x2f9, false)
        {
        }

        /// <summary>
        /// With no fields, a clone is just a new instance.
        /// </summary>
        public P_CZ_LoadVipPresentData_Req DeepClone()
        {
            return new P_CZ_LoadVipPresentData_Req();
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // The body is empty, so the message is dispatched as soon as the base read succeeds.
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        /// <summary>
        /// Nothing follows the header, so there is nothing to write.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
        }

        public const ushort PROTO_ID = 0x2f9;
    }

    public class P_ZC_LoadVipPresentData_Ack : ProtocolBase
    {
        public P_ZC_LoadVipPresentData_Ack() : base(0x2fa, false)
        {
            this.vecPresent = new List<vipPresent>();
            this.dailyPresent = new vipDailyPresent();
            this.code = new WORD();
        }

        public P_ZC_LoadVipPresentData_Ack DeepClone()
        {
            // The present list is rebuilt entry by entry with each vipPresent's DeepClone, then
            // the daily present and the code are cloned.
            P_ZC_LoadVipPresentData_Ack _ack = new P_ZC_LoadVipPresentData_Ack();
            int count = this.vecPresent.Count;
            _ack.vecPresent.Clear();
            for (int i = 0; i < count; i++)
            {
                _ack.vecPresent.Add(this.vecPresent[i].DeepClone());
            }
            _ack.dailyPresent = this.dailyPresent.DeepClone();
            _ack.code = this.code.DeepClone();
            return _ack;
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Clearing first keeps entries from a previous read out of the new list.
            this.vecPresent.Clear();
            byte b = 0;
            // A one-byte count precedes the presents, capping the list at 255 entries; a count of
            // 0 skips the loop and goes straight to dailyPresent.
            msg.Read(ref b);
            for (int i = 0; i < b; i++)
            {
                vipPresent item = new vipPresent();
                msg.Read<vipPresent>(ref item);
                this.vecPresent.Add(item);
            }
            // dailyPresent and code come after the list, so their position depends on how many
            // presents were read.
            msg.Read<vipDailyPresent>(ref this.dailyPresent);
            msg.Read<WORD>(ref this.code);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            // The count is written as one byte to match ReadFromMsg's single-byte count.
            msg.Write((byte) this.vecPresent.Count);
            for (int i = 0; i < this.vecPresent.Count; i++)
            {
                msg.Write<vipPresent>(this.vecPresent[i]);
            }
            msg.Write<vipDailyPresent>(this.dailyPresent);
            // code is written last, after dailyPresent, matching the read order.
            msg.Write<WORD>(this.code);
        }

        public List<vipPresent> vecPresent;

        public vipDailyPresent dailyPresent;

        public WORD code;

        public const ushort PROTO_ID = 0x2fa;
    }

    public class P_CZ_takeDailyVipPresent_Req : ProtocolBase
    {
        public P_CZ_takeDailyVipPresent_Req() : base(0x304, false)
        {
        }

        public P_CZ_takeDailyVipPresent_Req DeepClone()
        {
            return new P_CZ_takeDailyVipPresent_Req();
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Like the load request, this message has no body and is dispatched as soon as the
            // base read succeeds.
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
        }

        public const ushort PROTO_ID = 0x304;
    }

    public class P_ZC_takeDailyVipPresent_Ack : ProtocolBase
    {
        public P_ZC_takeDailyVipPresent_Ack() : base(0x305, false)
        {
            this.code = new WORD();
        }

        public P_ZC_takeDailyVipPresent_Ack DeepClone()
        {
            return new P_ZC_takeDailyVipPresent_Ack { 
                code = this.code.DeepClone()
            };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // The WORD code is the whole body of this reply.
            msg.Read<WORD>(ref this.code);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(this.code);
        }

        public WORD code;

        public const ushort PROTO_ID = 0x305;
    }
}
