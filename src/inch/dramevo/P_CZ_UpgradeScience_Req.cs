/*
 * Carries message 729 with scienceType then level, written and read in that fixed order. A
 * successful read ends by passing the instance to the command factory. DeepClone copies each field
 * through its own DeepClone.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 科技升级,#define MsgID MSG_UpgradeScience_Req 729
    /// </summary>
    public class P_CZ_UpgradeScience_Req : ProtocolBase
    {
        public P_CZ_UpgradeScience_Req() : base(PROTO_ID, false)
        {
        }

        public BYTE scienceType = new BYTE();

        public BYTE level = new BYTE();

        public const ushort PROTO_ID = 729;

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(scienceType);
            msg.Write(level);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Must stay in the same order as WriteToMsg, or scienceType and level would swap.
            msg.Read(ref scienceType);
            msg.Read(ref level);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_UpgradeScience_Req DeepClone()
        {
            return new P_CZ_UpgradeScience_Req
            {
                scienceType = this.scienceType.DeepClone(), 
                level = this.level.DeepClone(), 
            };
        }

    }
}
