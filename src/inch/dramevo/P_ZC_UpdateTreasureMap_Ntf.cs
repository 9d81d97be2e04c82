/*
 * Carries a notification holding one TreasureMap under ID 267, the same payload type as the reply
 * with ID 266. ReadFromMsg reads the map after a successful base read and forwards the message to
 * CommandFactory. DeepClone gives the copy its own cloned map.
 */
namespace inch.dramevo
{
    public class P_ZC_UpdateTreasureMap_Ntf : ProtocolBase 
    {
        public P_ZC_UpdateTreasureMap_Ntf()
            : base(PROTO_ID, false) 
        {}

        public const ushort PROTO_ID = 267;
        public TreasureMap treasureMap = new TreasureMap();		// 奇遇地图


        // 以下为重载
        public override void WriteToMsg(NetMsg msg) 
        {
            msg.Write(treasureMap);
        }
        public override bool ReadFromMsg(NetMsg msg) 
        {
            if (!base.ReadFromMsg(msg)) 
                return false;
            
            // Reached only when the base read returns true.
            msg.Read(ref treasureMap);

            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;    
        }
        
        public P_ZC_UpdateTreasureMap_Ntf DeepClone()
        {
            P_ZC_UpdateTreasureMap_Ntf c = new P_ZC_UpdateTreasureMap_Ntf();

            c.treasureMap = this.treasureMap.DeepClone();

            return c;
        }
    }
}
