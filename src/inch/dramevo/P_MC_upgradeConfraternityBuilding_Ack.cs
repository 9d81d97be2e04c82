/*
 * Carries message 700, whose body is a single code value. WriteToMsg writes it, ReadFromMsg reads
 * it after the base reader succeeds and then hands the instance to the command factory, and
 * DeepClone copies it.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 建筑升级 #define MsgID MSG_upgradeConfraternityBuilding_Ack 700
    /// </summary>
    public class P_MC_upgradeConfraternityBuilding_Ack : ProtocolBase
    {
        public P_MC_upgradeConfraternityBuilding_Ack() : base(PROTO_ID, false)
        {
        }

        public WORD code = new WORD();

        public const ushort PROTO_ID = 700;

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(code);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Reached only when the base reader returned true.
            msg.Read(ref code);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_MC_upgradeConfraternityBuilding_Ack DeepClone()
        {
            return new P_MC_upgradeConfraternityBuilding_Ack
            {
                code = this.code.DeepClone(), 
            };
        }

    }
}
