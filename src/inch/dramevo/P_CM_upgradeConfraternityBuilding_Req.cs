/*
 * Carries message 701 with two values, buildingType then level, which WriteToMsg and ReadFromMsg
 * handle in that same order. After a successful base read both fields are filled and the instance
 * goes to the command factory. DeepClone copies each field through its own DeepClone.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 建筑升级 #define MsgID MSG_upgradeConfraternityBuilding_Req 701
    /// </summary>
    public class P_CM_upgradeConfraternityBuilding_Req : ProtocolBase
    {
        public P_CM_upgradeConfraternityBuilding_Req() : base(PROTO_ID, false)
        {
        }

        public BYTE buildingType = new BYTE();

        public BYTE level = new BYTE();

        public const ushort PROTO_ID = 701;

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(buildingType);
            msg.Write(level);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // The read order must match the write order, or the two values would arrive swapped.
            msg.Read(ref buildingType);
            msg.Read(ref level);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CM_upgradeConfraternityBuilding_Req DeepClone()
        {
            return new P_CM_upgradeConfraternityBuilding_Req
            {
                buildingType = this.buildingType.DeepClone(), 
                level = this.level.DeepClone(), 
            };
        }

    }
}
