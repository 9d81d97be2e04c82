/*
 * Carries a request holding one DWORD identifier under ID 144. ReadFromMsg reads only that field
 * after a successful base read, then passes the message to CommandFactory.
 */
namespace inch.dramevo
{
    public class P_CZ_SynthesizeEquip_Req : ProtocolBase 
    {
        public P_CZ_SynthesizeEquip_Req()
            : base(PROTO_ID, false) 
        {}

        public const ushort PROTO_ID = 144;
        public DWORD equipSynthID = new DWORD();		// 合成物ID


        // 以下为重载
        public override void WriteToMsg(NetMsg msg) 
        {
            msg.Write(equipSynthID);
        }
        public override bool ReadFromMsg(NetMsg msg) 
        {
            // A false base read ends the method before equipSynthID is read or the message is
            // forwarded.
            if (!base.ReadFromMsg(msg)) 
                return false;
            
            msg.Read(ref equipSynthID);

            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;    
        }
        
        public P_CZ_SynthesizeEquip_Req DeepClone()
        {
            P_CZ_SynthesizeEquip_Req c = new P_CZ_SynthesizeEquip_Req();

            // The only field is cloned rather than shared.
            c.equipSynthID = this.equipSynthID.DeepClone();

            return c;
        }
    }
}
