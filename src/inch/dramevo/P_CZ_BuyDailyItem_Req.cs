/*
 * Carries a request with a BYTE type and a WORD custom parameter under message ID 756. WriteToMsg
 * and ReadFromMsg handle the two fields in the same order. ReadFromMsg passes the filled message
 * to CommandFactory once the base read succeeds.
 */
namespace inch.dramevo
{
    public class P_CZ_BuyDailyItem_Req : ProtocolBase 
    {
        public P_CZ_BuyDailyItem_Req()
            : base(PROTO_ID, false) 
        {}

        public const ushort PROTO_ID = 756;
        public BYTE type = new BYTE();		// 类型
        public WORD custom = new WORD();		// 自定义参数


        // 以下为重载
        public override void WriteToMsg(NetMsg msg) 
        {
            msg.Write(type);
            msg.Write(custom);
        }
        public override bool ReadFromMsg(NetMsg msg) 
        {
            if (!base.ReadFromMsg(msg)) 
                return false;
            
            // Reads must follow the write order, type then custom, or each value lands in the
            // wrong field.
            msg.Read(ref type);
            msg.Read(ref custom);

            // This is reached only when the base read returned true and both fields have been
            // read.
            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;    
        }
        
        public P_CZ_BuyDailyItem_Req DeepClone()
        {
            P_CZ_BuyDailyItem_Req c = new P_CZ_BuyDailyItem_Req();

            c.type = this.type.DeepClone();
            c.custom = this.custom.DeepClone();

            return c;
        }
    }
}
