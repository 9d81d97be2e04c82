/*
 * Carries a request with a DWORD identifier and a HeroID under ID 190. The identifier is written
 * and read before the hero. A successful read forwards the filled message to CommandFactory.
 */
namespace inch.dramevo
{
    public class P_CZ_UpgradeExclusiveEquip_Req : ProtocolBase 
    {
        public P_CZ_UpgradeExclusiveEquip_Req()
            : base(PROTO_ID, false) 
        {}

        public const ushort PROTO_ID = 190;
        public DWORD equipSynthID = new DWORD();		// 进阶装备合成物ID
        public HeroID heroID = new HeroID();		// 英雄


        // 以下为重载
        public override void WriteToMsg(NetMsg msg) 
        {
            msg.Write(equipSynthID);
            msg.Write(heroID);
        }
        public override bool ReadFromMsg(NetMsg msg) 
        {
            if (!base.ReadFromMsg(msg)) 
                return false;
            
            // Here the order is equipSynthID then heroID, unlike the take-off and wear requests in
            // this namespace, which put heroID first.
            msg.Read(ref equipSynthID);
            msg.Read(ref heroID);

            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;    
        }
        
        public P_CZ_UpgradeExclusiveEquip_Req DeepClone()
        {
            P_CZ_UpgradeExclusiveEquip_Req c = new P_CZ_UpgradeExclusiveEquip_Req();

            // Both fields are replaced by their own clones.
            c.equipSynthID = this.equipSynthID.DeepClone();
            c.heroID = this.heroID.DeepClone();

            return c;
        }
    }
}
