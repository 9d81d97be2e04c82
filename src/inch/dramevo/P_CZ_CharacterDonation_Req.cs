/*
 * Carries message 720 with a single id field. WriteToMsg writes it, ReadFromMsg reads it after a
 * successful base read and then passes the instance to the command factory, and DeepClone copies
 * it through the field's DeepClone.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 盟队贡献 #define MsgID MSG_CharacterDonation_Req 720
    /// </summary>
    public class P_CZ_CharacterDonation_Req : ProtocolBase
    {
        public P_CZ_CharacterDonation_Req() : base(PROTO_ID, false)
        {
        }

        public DWORD id = new DWORD();

        public const ushort PROTO_ID = 720;

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Only reached when the base reader succeeded.
            msg.Read(ref id);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_CharacterDonation_Req DeepClone()
        {
            return new P_CZ_CharacterDonation_Req
            {
                id = this.id.DeepClone(), 
            };
        }

    }
}
