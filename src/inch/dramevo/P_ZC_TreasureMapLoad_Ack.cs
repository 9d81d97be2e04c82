/*
 * Carries a reply holding one TreasureMap under ID 266. WriteToMsg writes the map as a single
 * value. ReadFromMsg reads it back after a successful base read and forwards the message to
 * CommandFactory.
 */
namespace inch.dramevo
{
    public class P_ZC_TreasureMapLoad_Ack : ProtocolBase 
    {
        public P_ZC_TreasureMapLoad_Ack()
            : base(PROTO_ID, false) 
        {}

        public const ushort PROTO_ID = 266;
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
            
            msg.Read(ref treasureMap);

            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;    
        }
        
        public P_ZC_TreasureMapLoad_Ack DeepClone()
        {
            P_ZC_TreasureMapLoad_Ack c = new P_ZC_TreasureMapLoad_Ack();

            // The map is cloned as a whole rather than shared with this message.
            c.treasureMap = this.treasureMap.DeepClone();

            return c;
        }
    }
}
