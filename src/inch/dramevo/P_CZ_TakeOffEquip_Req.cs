/*
 * Carries a request with a HeroID and a WORD position under ID 302, serialized hero first and
 * position second. ReadFromMsg mirrors that order. It forwards the message to CommandFactory only
 * after a successful base read.
 */
namespace inch.dramevo
{
    public class P_CZ_TakeOffEquip_Req : ProtocolBase 
    {
        public P_CZ_TakeOffEquip_Req()
            : base(PROTO_ID, false) 
        {}

        public const ushort PROTO_ID = 302;
        public HeroID heroID = new HeroID();		// 英雄
        public WORD equipPos = new WORD();		// 装备原位置


        // 以下为重载
        public override void WriteToMsg(NetMsg msg) 
        {
            msg.Write(heroID);
            msg.Write(equipPos);
        }
        public override bool ReadFromMsg(NetMsg msg) 
        {
            if (!base.ReadFromMsg(msg)) 
                return false;
            
            // The hero must be read before the position to match WriteToMsg.
            msg.Read(ref heroID);
            msg.Read(ref equipPos);

            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;    
        }
        
        public P_CZ_TakeOffEquip_Req DeepClone()
        {
            P_CZ_TakeOffEquip_Req c = new P_CZ_TakeOffEquip_Req();

            // Both fields are cloned, so changing the copy's fields leaves this message's fields
            // in place.
            c.heroID = this.heroID.DeepClone();
            c.equipPos = this.equipPos.DeepClone();

            return c;
        }
    }
}
