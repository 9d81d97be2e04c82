/*
 * Carries message 727 with an id followed by a count, written and read in that order. Reading
 * returns false before touching either field if the base reader fails. Otherwise it ends by
 * handing the instance to the command factory.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 购买物品,#define MsgID MSG_BuyGoods_Req 727
    /// </summary>
    public class P_CZ_BuyGoods_Req : ProtocolBase
    {
        public P_CZ_BuyGoods_Req() : base(PROTO_ID, false)
        {
        }

        public DWORD id = new DWORD();

        public DWORD count = new DWORD();

        public const ushort PROTO_ID = 727;

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(count);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read(ref id);
            msg.Read(ref count);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_BuyGoods_Req DeepClone()
        {
            // Each field goes through its own DeepClone instead of being assigned directly.
            return new P_CZ_BuyGoods_Req
            {
                id = this.id.DeepClone(), 
                count = this.count.DeepClone(), 
            };
        }

    }
}
