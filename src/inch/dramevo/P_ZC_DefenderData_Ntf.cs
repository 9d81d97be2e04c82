/*
 * Defines a notification carrying a DefenderBaseData followed by a DefenderExtraData. They are
 * read after a successful base read, and the message is then passed to UpdateProcessCmd on the
 * CommandFactory singleton.
 */
namespace inch.dramevo
{
    public class P_ZC_DefenderData_Ntf : ProtocolBase
    {
        public P_ZC_DefenderData_Ntf() : base(0x72, false)
        {
            this.baseData = new DefenderBaseData();
            this.extraData = new DefenderExtraData();
        }

        public P_ZC_DefenderData_Ntf DeepClone()
        {
            // Both structures are cloned through their own DeepClone into a new instance.
            return new P_ZC_DefenderData_Ntf { 
                baseData = this.baseData.DeepClone(), 
                extraData = this.extraData.DeepClone()
            };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // baseData is read before extraData, and WriteToMsg writes them in that same order;
            // the two methods must stay in step.
            msg.Read<DefenderBaseData>(ref this.baseData);
            msg.Read<DefenderExtraData>(ref this.extraData);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DefenderBaseData>(this.baseData);
            msg.Write<DefenderExtraData>(this.extraData);
        }

        public DefenderBaseData baseData;

        public DefenderExtraData extraData;

        public const ushort PROTO_ID = 0x72;
    }
}
