/*
 * Carries a single CharacterBuff, whose own layout is left to the generic Write and Read.
 * ReadFromMsg fills it after a successful base read and then passes the object to CommandFactory,
 * and DeepClone copies it through CharacterBuff.DeepClone.
 */
namespace inch.dramevo
{
    public class P_ZC_UpdateCharacterBuff_Ntf : ProtocolBase
    {
        public const ushort PROTO_ID = 620;

        public CharacterBuff characterBuff = new CharacterBuff();

        public P_ZC_UpdateCharacterBuff_Ntf() : base(620, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<CharacterBuff>(characterBuff);
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (false == base.ReadFromMsg(msg))
            {
                return false;
            }
            // The value is passed by ref, so Read may fill the existing characterBuff or assign a
            // new object to the field.
            msg.Read<CharacterBuff>(ref characterBuff);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_UpdateCharacterBuff_Ntf DeepClone()
        {
            P_ZC_UpdateCharacterBuff_Ntf clone = new P_ZC_UpdateCharacterBuff_Ntf();
            clone.characterBuff = characterBuff.DeepClone();
            return clone;
        }
    }
}
