/*
 * Defines a message holding one roleID DWORD and a reply whose body depends on its ErrorType code.
 * The reply always carries the code, and carries DefenderBaseData and DefenderLandData after it
 * only when the code's value is 0. Reader and writer apply the same test, so both sides agree on
 * the message length.
 */
namespace inch.dramevo
{
    public class P_CZ_WatchOtherLandInfo_Req : ProtocolBase
    {
        public P_CZ_WatchOtherLandInfo_Req() : base(0x8f, false)
        {
            this.roleID = new DWORD();
        }

        public P_CZ_WatchOtherLandInfo_Req DeepClone()
        {
            return new P_CZ_WatchOtherLandInfo_Req { 
                roleID = this.roleID.DeepClone()
            };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<DWORD>(ref this.roleID);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(this.roleID);
        }

        public DWORD roleID;

        public const ushort PROTO_ID = 0x8f;
    }

    public class P_ZC_WatchOtherLandInfo_Ack : ProtocolBase
    {
        public P_ZC_WatchOtherLandInfo_Ack() : base(0x8e, false)
        {
            this.code = new ErrorType();
            this.baseData = new DefenderBaseData();
            this.landData = new DefenderLandData();
        }

        public P_ZC_WatchOtherLandInfo_Ack DeepClone()
        {
            return new P_ZC_WatchOtherLandInfo_Ack { 
                code = this.code.DeepClone(), 
                baseData = this.baseData.DeepClone(), 
                landData = this.landData.DeepClone()
            };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<ErrorType>(ref this.code);
            // The two data blocks are present only when the code is 0. With code 3, for example,
            // nothing follows the code, and both fields keep what they held before, which on a
            // fresh instance is the objects made by the constructor.
            if (this.code.GetValue() == 0)
            {
                msg.Read<DefenderBaseData>(ref this.baseData);
            }
            if (this.code.GetValue() == 0)
            {
                msg.Read<DefenderLandData>(ref this.landData);
            }
            // The factory is notified in either case, so handlers must check code before using
            // baseData or landData.
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<ErrorType>(this.code);
            // Writing skips both data blocks for a non-zero code, so the output matches what
            // ReadFromMsg expects.
            if (this.code.GetValue() == 0)
            {
                msg.Write<DefenderBaseData>(this.baseData);
            }
            if (this.code.GetValue() == 0)
            {
                msg.Write<DefenderLandData>(this.landData);
            }
        }

        public ErrorType code;

        public DefenderBaseData baseData;

        public DefenderLandData landData;

        public const ushort PROTO_ID = 0x8e;
    }
}
