/*
 * Carries a notification with a single time_t deadline under ID 539. WriteToMsg writes only the
 * deadline. ReadFromMsg reads it back after a successful base read, then forwards the message to
 * CommandFactory.
 */
namespace inch.dramevo
{
    public class P_MC_CharacterContributeArmyData_Ntf : ProtocolBase 
    {
        public P_MC_CharacterContributeArmyData_Ntf()
            : base(PROTO_ID, false) 
        {}

        public const ushort PROTO_ID = 539;
        public time_t deadline = new time_t();		// 截止时间


        // 以下为重载
        public override void WriteToMsg(NetMsg msg) 
        {
            msg.Write(deadline);
        }
        public override bool ReadFromMsg(NetMsg msg) 
        {
            if (!base.ReadFromMsg(msg)) 
                return false;
            
            // A failed base read returns false before the deadline field is read.
            msg.Read(ref deadline);

            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;    
        }
        
        public P_MC_CharacterContributeArmyData_Ntf DeepClone()
        {
            P_MC_CharacterContributeArmyData_Ntf c = new P_MC_CharacterContributeArmyData_Ntf();

            // The deadline is replaced by its own clone rather than shared with this message.
            c.deadline = this.deadline.DeepClone();

            return c;
        }
    }
}
