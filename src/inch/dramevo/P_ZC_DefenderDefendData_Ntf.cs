/*
 * Defines a notification made of a DefenderDefendData and a DefendeHeroData. They are decoded in
 * that order once the base read succeeds, and the message is then handed to the CommandFactory
 * singleton through UpdateProcessCmd.
 */
namespace inch.dramevo
{
    public class P_ZC_DefenderDefendData_Ntf : ProtocolBase
    {
        public P_ZC_DefenderDefendData_Ntf() : base(0x15, false)
        {
            this.defendeData = new DefenderDefendData();
            this.heroData = new DefendeHeroData();
        }

        public P_ZC_DefenderDefendData_Ntf DeepClone()
        {
            // Builds a new instance from clones of both fields.
            return new P_ZC_DefenderDefendData_Ntf { 
                defendeData = this.defendeData.DeepClone(), 
                heroData = this.heroData.DeepClone()
            };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // The defend data comes first on the wire, and WriteToMsg uses the same order;
            // reordering one side alone would misread the hero data.
            msg.Read<DefenderDefendData>(ref this.defendeData);
            msg.Read<DefendeHeroData>(ref this.heroData);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DefenderDefendData>(this.defendeData);
            msg.Write<DefendeHeroData>(this.heroData);
        }

        public DefenderDefendData defendeData;

        public DefendeHeroData heroData;

        public const ushort PROTO_ID = 0x15;
    }
}
