/*
 * Carries a reply holding one ErrorType code under ID 25. WriteToMsg writes only that code.
 * ReadFromMsg reads it back after a successful base read and then forwards the message to
 * CommandFactory.
 */
namespace inch.dramevo
{
    public class P_ZC_GMUpdateArmyNum_Ack : ProtocolBase 
    {
        public P_ZC_GMUpdateArmyNum_Ack()
            : base(PROTO_ID, false) 
        {}

        public const ushort PROTO_ID = 25;
        public ErrorType code = new ErrorType();		// 服务器回复信息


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
        
        public P_ZC_GMUpdateArmyNum_Ack DeepClone()
        {
            P_ZC_GMUpdateArmyNum_Ack c = new P_ZC_GMUpdateArmyNum_Ack();

            // The code is cloned, not shared, so the copy is separate from this message.
            c.code = this.code.DeepClone();

            return c;
        }
    }
}
