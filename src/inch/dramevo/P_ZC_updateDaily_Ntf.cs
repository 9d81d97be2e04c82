/*
 * Carries a notification holding a single DailyRecord under ID 477. The ID-353 notification sends
 * a count-prefixed list of the same type, while this one sends exactly one record with no count.
 * ReadFromMsg forwards the message to CommandFactory after the read.
 */
namespace inch.dramevo
{
    public class P_ZC_updateDaily_Ntf : ProtocolBase 
    {
        public P_ZC_updateDaily_Ntf()
            : base(PROTO_ID, false) 
        {}

        public const ushort PROTO_ID = 477;
        public DailyRecord dailyRecord = new DailyRecord();
       


        // 以下为重载
        public override void WriteToMsg(NetMsg msg) 
        {
            msg.Write(dailyRecord);
     
        }
        public override bool ReadFromMsg(NetMsg msg) 
        {
            if (!base.ReadFromMsg(msg)) 
                return false;
            
           
            // Only one record is read, so there is no count byte to consume first.
            msg.Read(ref dailyRecord);

            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;    
        }
        
        public P_ZC_updateDaily_Ntf DeepClone()
        {
            P_ZC_updateDaily_Ntf c = new P_ZC_updateDaily_Ntf();

            c.dailyRecord = this.dailyRecord.DeepClone();

            return c;
        }
    }
}
