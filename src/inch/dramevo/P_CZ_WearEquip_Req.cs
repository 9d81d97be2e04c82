/*
 * Carries a request with a HeroID and a WORD bag position under ID 170, written and read in that
 * order. ReadFromMsg forwards the message to CommandFactory after both fields are read.
 */
namespace inch.dramevo
{
    public class P_CZ_WearEquip_Req : ProtocolBase 
    {
        public P_CZ_WearEquip_Req()
            : base(PROTO_ID, false) 
        {}

        public const ushort PROTO_ID = 170;
        public HeroID heroID = new HeroID();		// 英雄
        public WORD srcPos = new WORD();		// 装备包裹原位置


        // 以下为重载
        public override void WriteToMsg(NetMsg msg) 
        {
            msg.Write(heroID);
            msg.Write(srcPos);
        }
        public override bool ReadFromMsg(NetMsg msg) 
        {
            if (!base.ReadFromMsg(msg)) 
                return false;
            
            // The hero comes first, then the source position, matching WriteToMsg.
            msg.Read(ref heroID);
            msg.Read(ref srcPos);

            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;    
        }
        
        public P_CZ_WearEquip_Req DeepClone()
        {
            P_CZ_WearEquip_Req c = new P_CZ_WearEquip_Req();

            // Both fields are replaced by clones in the new instance.
            c.heroID = this.heroID.DeepClone();
            c.srcPos = this.srcPos.DeepClone();

            return c;
        }
    }
}
