/*
 * Carries a request with no payload under ID 265. WriteToMsg writes nothing, and ReadFromMsg only
 * runs the base read before passing the message to CommandFactory.
 */
namespace inch.dramevo
{
    public class P_CZ_TreasureMapLoad_Req : ProtocolBase 
    {
        public P_CZ_TreasureMapLoad_Req()
            : base(PROTO_ID, false) 
        {}

        public const ushort PROTO_ID = 265;


        // 以下为重载
        public override void WriteToMsg(NetMsg msg) 
        {
        }
        public override bool ReadFromMsg(NetMsg msg) 
        {
            if (!base.ReadFromMsg(msg)) 
                return false;
            
            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;    
        }
        
        public P_CZ_TreasureMapLoad_Req DeepClone()
        {
            // There are no fields to copy, so the clone is just a new instance whose constructor
            // has already set the ID.
            P_CZ_TreasureMapLoad_Req c = new P_CZ_TreasureMapLoad_Req();

            return c;
        }
    }
}
