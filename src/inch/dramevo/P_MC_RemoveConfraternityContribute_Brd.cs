/*
 * Carries message 694 with one CharacterID, charID. It is written directly, read after a
 * successful base read, and cloned through its DeepClone. A successful read then passes the
 * instance to the command factory.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 移除贡献 #define MsgID MSG_RemoveConfraternityContribute_Brd 694
    /// </summary>
    public class P_MC_RemoveConfraternityContribute_Brd : ProtocolBase
    {
        public P_MC_RemoveConfraternityContribute_Brd() : base(PROTO_ID, false)
        {
        }

        public CharacterID charID = new CharacterID();

        public const ushort PROTO_ID = 694;

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(charID);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // If the base reader failed, charID is left as it was.
            msg.Read(ref charID);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_MC_RemoveConfraternityContribute_Brd DeepClone()
        {
            return new P_MC_RemoveConfraternityContribute_Brd
            {
                charID = this.charID.DeepClone(), 
            };
        }

    }
}
