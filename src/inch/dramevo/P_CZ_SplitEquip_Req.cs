/*
 * Carries a request with a WORD position and a DWORD identifier under ID 305. Both directions use
 * the order splitItemPos then splitID. A successful read ends by passing the message to
 * CommandFactory.
 */
namespace inch.dramevo
{
    public class P_CZ_SplitEquip_Req : ProtocolBase 
    {
        public P_CZ_SplitEquip_Req()
            : base(PROTO_ID, false) 
        {}

        public const ushort PROTO_ID = 305;
        public WORD splitItemPos = new WORD();		// 分解装备的位置
        public DWORD splitID = new DWORD();    // 分解物ID

        // 以下为重载
        public override void WriteToMsg(NetMsg msg) 
        {
            msg.Write(splitItemPos);
            msg.Write(splitID);
        }
        public override bool ReadFromMsg(NetMsg msg) 
        {
            if (!base.ReadFromMsg(msg)) 
                return false;
            
            // Reading in this order mirrors WriteToMsg; swapping the two lines would misread the
            // bytes.
            msg.Read(ref splitItemPos);
            msg.Read(ref splitID);

            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;    
        }
        
        public P_CZ_SplitEquip_Req DeepClone()
        {
            P_CZ_SplitEquip_Req c = new P_CZ_SplitEquip_Req();
            // Each field is replaced by its own clone, so the copy shares no field object with
            // this message.
            c.splitItemPos = this.splitItemPos.DeepClone();
            c.splitID = this.splitID.DeepClone();

            return c;
        }
    }
}
