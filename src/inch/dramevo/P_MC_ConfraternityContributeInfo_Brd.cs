/*
 * Carries message 682 with a single ConfraternityContributeArmyInfo value, the same type as the
 * body of message 684. It is written whole, read after a successful base read, and cloned through
 * its DeepClone. A successful read then hands the instance to the command factory.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 向同盟成员广播贡献 #define MsgID MSG_ConfraternityContributeInfo_Brd 682
    /// </summary>
    public class P_MC_ConfraternityContributeInfo_Brd : ProtocolBase
    {
        public P_MC_ConfraternityContributeInfo_Brd() : base(PROTO_ID, false)
        {
        }

        public ConfraternityContributeArmyInfo info = new ConfraternityContributeArmyInfo();

        public const ushort PROTO_ID = 682;

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(info);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Skipped when the base reader fails.
            msg.Read(ref info);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_MC_ConfraternityContributeInfo_Brd DeepClone()
        {
            return new P_MC_ConfraternityContributeInfo_Brd
            {
                info = this.info.DeepClone(), 
            };
        }

    }
}
