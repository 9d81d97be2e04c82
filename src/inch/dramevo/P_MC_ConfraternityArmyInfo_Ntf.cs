/*
 * Carries message 684, whose body is one ConfraternityContributeArmyInfo value. It is written
 * whole, read after a successful base read, and cloned through its DeepClone. A successful read
 * then passes the instance to the command factory.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 更新同盟军队信息
    /// </summary>
    public class P_MC_ConfraternityArmyInfo_Ntf : ProtocolBase
    {
        public P_MC_ConfraternityArmyInfo_Ntf() : base(PROTO_ID, false)
        {
        }

        public ConfraternityContributeArmyInfo info = new ConfraternityContributeArmyInfo();

        public const ushort PROTO_ID = 684;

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
            // Reached only when the base reader returned true.
            msg.Read(ref info);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_MC_ConfraternityArmyInfo_Ntf DeepClone()
        {
            return new P_MC_ConfraternityArmyInfo_Ntf
            {
                info = this.info.DeepClone(), 
            };
        }

    }
}
