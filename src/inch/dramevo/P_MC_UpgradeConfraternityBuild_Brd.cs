/*
 * Carries message 718 with one ConfraternityStation value, the same type as the list elements of
 * message 702. It is written whole, read after a successful base read, and cloned through its
 * DeepClone. A successful read then passes the instance to the command factory.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 盟会建筑升级广播，#define MsgID MSG_UpgradeConfraternityBuild_Brd 718
    /// </summary>
    public class P_MC_UpgradeConfraternityBuild_Brd : ProtocolBase
    {
        public P_MC_UpgradeConfraternityBuild_Brd() : base(PROTO_ID, false)
        {
        }

        public ConfraternityStation confraternityStation = new ConfraternityStation();

        public const ushort PROTO_ID = 718;

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(confraternityStation);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Passed by ref, so the reader may fill or replace confraternityStation.
            msg.Read(ref confraternityStation);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_MC_UpgradeConfraternityBuild_Brd DeepClone()
        {
            return new P_MC_UpgradeConfraternityBuild_Brd
            {
                confraternityStation = this.confraternityStation.DeepClone(), 
            };
        }

    }
}
