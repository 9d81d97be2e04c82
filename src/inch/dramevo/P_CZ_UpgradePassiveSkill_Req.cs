/*
 * Carries a request with a DWORD hero instance ID and a WORD skill ID under ID 735. The hero is
 * named by a plain DWORD here, not by the HeroID type the other hero requests use. Both fields go
 * out and come back in the order heroInstanceID, skillID.
 */
namespace inch.dramevo
{
    public class P_CZ_UpgradePassiveSkill_Req : ProtocolBase 
    {
        public P_CZ_UpgradePassiveSkill_Req()
            : base(PROTO_ID, false) 
        {}

        public const ushort PROTO_ID = 735;
        public DWORD heroInstanceID = new DWORD();		// 英雄实例ID
        public WORD skillID = new WORD();		// 技能ID


        // 以下为重载
        public override void WriteToMsg(NetMsg msg) 
        {
            msg.Write(heroInstanceID);
            msg.Write(skillID);
        }
        public override bool ReadFromMsg(NetMsg msg) 
        {
            if (!base.ReadFromMsg(msg)) 
                return false;
            
            // Reading must keep the write order, heroInstanceID then skillID.
            msg.Read(ref heroInstanceID);
            msg.Read(ref skillID);

            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;    
        }
        
        public P_CZ_UpgradePassiveSkill_Req DeepClone()
        {
            P_CZ_UpgradePassiveSkill_Req c = new P_CZ_UpgradePassiveSkill_Req();

            // Each field is cloned rather than shared.
            c.heroInstanceID = this.heroInstanceID.DeepClone();
            c.skillID = this.skillID.DeepClone();

            return c;
        }
    }
}
