/*
 * Defines message 677, a request with no fields of its own. Reading runs only the base reader
 * before the instance is handed to the command factory, and a clone is a fresh empty instance.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 同盟领取贡献军队
    /// </summary>
    public class P_CM_TakeConfraternityContributeArmy_Req : ProtocolBase
    {
        public P_CM_TakeConfraternityContributeArmy_Req() : base(PROTO_ID, false)
        {
        }

        public const ushort PROTO_ID = 677;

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

        public P_CM_TakeConfraternityContributeArmy_Req DeepClone()
        {
            var cloneObj = new P_CM_TakeConfraternityContributeArmy_Req();
            return cloneObj;
        }

    }
}
