/*
 * Carries a request with a UnitIndex and a WORD count under ID 24, written and read in that field
 * order. If the base read fails, ReadFromMsg returns false without touching the fields. Otherwise
 * it forwards the populated message to CommandFactory.
 */
namespace inch.dramevo
{
    public class P_CZ_GMUpdateArmyNum_Req : ProtocolBase 
    {
        public P_CZ_GMUpdateArmyNum_Req()
            : base(PROTO_ID, false) 
        {}

        public const ushort PROTO_ID = 24;
        public UnitIndex unitIndex = new UnitIndex();  // 兵种信息
        public WORD unitNum = new WORD();		// 数量


        // 以下为重载
        public override void WriteToMsg(NetMsg msg) 
        {
            msg.Write(unitIndex);
            msg.Write(unitNum);
        }
        public override bool ReadFromMsg(NetMsg msg) 
        {
            if (!base.ReadFromMsg(msg)) 
                return false;
            
            // The order unitIndex then unitNum must match WriteToMsg exactly.
            msg.Read(ref unitIndex);
            msg.Read(ref unitNum);

            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;    
        }
        
        public P_CZ_GMUpdateArmyNum_Req DeepClone()
        {
            P_CZ_GMUpdateArmyNum_Req c = new P_CZ_GMUpdateArmyNum_Req();

            // Both fields are replaced by clones rather than shared with this message.
            c.unitIndex = this.unitIndex.DeepClone();
            c.unitNum = this.unitNum.DeepClone();

            return c;
        }
    }
}
