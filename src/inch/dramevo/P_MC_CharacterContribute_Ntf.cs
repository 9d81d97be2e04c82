/*
 * Carries message 717, whose body is a single compound value, confraternityCharacterContribute.
 * WriteToMsg writes it whole, ReadFromMsg reads it after the base reader succeeds and then hands
 * the instance to the command factory, and DeepClone copies it through the value's DeepClone.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 每日盟队贡献,#define MsgID MSG_CharacterContribute_Ntf 717
    /// </summary>
    public class P_MC_CharacterContribute_Ntf : ProtocolBase
    {
        public P_MC_CharacterContribute_Ntf() : base(PROTO_ID, false)
        {
        }

        public ConfraternityCharacterContribute confraternityCharacterContribute = new ConfraternityCharacterContribute();

        public const ushort PROTO_ID = 717;

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(confraternityCharacterContribute);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Passed by ref, so the reader may fill the existing object or replace it.
            msg.Read(ref confraternityCharacterContribute);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_MC_CharacterContribute_Ntf DeepClone()
        {
            return new P_MC_CharacterContribute_Ntf
            {
                confraternityCharacterContribute = this.confraternityCharacterContribute.DeepClone(), 
            };
        }

    }
}
