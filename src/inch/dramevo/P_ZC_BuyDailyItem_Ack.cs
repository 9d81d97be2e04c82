/*
 * Carries a reply holding one WORD return code under ID 755. ReadFromMsg reads the code after a
 * successful base read and passes the message to CommandFactory. DeepClone copies only the code.
 */
namespace inch.dramevo
{
    public class P_ZC_BuyDailyItem_Ack : ProtocolBase 
    {
        public P_ZC_BuyDailyItem_Ack()
            : base(PROTO_ID, false) 
        {}

        public const ushort PROTO_ID = 755;
        /// <summary>
        /// The code is typed WORD, not ErrorType as in several other replies in this namespace.
        /// </summary>
        public WORD code = new WORD();		// 返回码


        // 以下为重载
        public override void WriteToMsg(NetMsg msg) 
        {
            msg.Write(code);
        }
        public override bool ReadFromMsg(NetMsg msg) 
        {
            if (!base.ReadFromMsg(msg)) 
                return false;
            
            msg.Read(ref code);

            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;    
        }
        
        public P_ZC_BuyDailyItem_Ack DeepClone()
        {
            P_ZC_BuyDailyItem_Ack c = new P_ZC_BuyDailyItem_Ack();

            c.code = this.code.DeepClone();

            return c;
        }
    }
}
