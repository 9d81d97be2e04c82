/*
 * Carries a reply holding one WORD code under ID 728. ReadFromMsg reads that code after a
 * successful base read and then forwards the message to CommandFactory. DeepClone gives the copy
 * its own cloned code.
 */
namespace inch.dramevo
{
    public class P_ZC_BuyGoods_Ack : ProtocolBase 
    {
        public P_ZC_BuyGoods_Ack()
            : base(PROTO_ID, false) 
        {}

        public const ushort PROTO_ID = 728;
        public WORD code = new WORD();		// 数据定义


        // 以下为重载
        public override void WriteToMsg(NetMsg msg) 
        {
            msg.Write(code);
        }
        public override bool ReadFromMsg(NetMsg msg) 
        {
            if (!base.ReadFromMsg(msg)) 
                return false;
            
            // A false base read returns before this line, so the code is left unchanged.
            msg.Read(ref code);

            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;    
        }
        
        public P_ZC_BuyGoods_Ack DeepClone()
        {
            P_ZC_BuyGoods_Ack c = new P_ZC_BuyGoods_Ack();

            c.code = this.code.DeepClone();

            return c;
        }
    }
}
