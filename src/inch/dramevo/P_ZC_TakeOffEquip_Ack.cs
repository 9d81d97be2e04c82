/*
 * Carries a reply holding one WORD code under ID 300. ReadFromMsg reads the code after a
 * successful base read and hands the message to CommandFactory. DeepClone gives the copy its own
 * cloned code.
 */
namespace inch.dramevo
{
    public class P_ZC_TakeOffEquip_Ack : ProtocolBase 
    {
        public P_ZC_TakeOffEquip_Ack()
            : base(PROTO_ID, false) 
        {}

        public const ushort PROTO_ID = 300;
        /// <summary>
        /// The code is typed WORD here, not ErrorType.
        /// </summary>
        public WORD code = new WORD();		// 错误码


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
        
        public P_ZC_TakeOffEquip_Ack DeepClone()
        {
            P_ZC_TakeOffEquip_Ack c = new P_ZC_TakeOffEquip_Ack();

            c.code = this.code.DeepClone();

            return c;
        }
    }
}
