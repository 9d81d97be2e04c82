/*
 * Carries a list of CharacterBuff, sent as a one-byte count followed by each entry. ReadFromMsg
 * clears the list and reads exactly that many new entries before passing the object to
 * CommandFactory. DeepClone fills the new instance's list with clones of every entry.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
    public class P_ZC_BuffData_Ntf : ProtocolBase
    {
        public const ushort PROTO_ID = 628;

        public List<CharacterBuff> characterBuffs = new List<CharacterBuff>();

        public P_ZC_BuffData_Ntf() : base(628, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            // A single byte carries the count, so the list must hold no more than 255 buffs for
            // the reader to loop the right number of times.
            msg.Write((byte)characterBuffs.Count);
            for (int i = 0; i < characterBuffs.Count; ++i)
            {
                msg.Write<CharacterBuff>(characterBuffs[i]);
            }
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (false == base.ReadFromMsg(msg))
            {
                return false;
            }
            characterBuffs.Clear();
            byte count_characterBuffs = 0;
            msg.Read(ref count_characterBuffs);
            for (int i = 0; i < count_characterBuffs; ++i)
            {
                CharacterBuff info_characterBuffs = new CharacterBuff();
                msg.Read<CharacterBuff>(ref info_characterBuffs);
                characterBuffs.Add(info_characterBuffs);
            }
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_BuffData_Ntf DeepClone()
        {
            // The clone's list receives the results of CharacterBuff.DeepClone rather than the
            // original references.
            P_ZC_BuffData_Ntf clone = new P_ZC_BuffData_Ntf();
            int characterBuffs_count = characterBuffs.Count;
            clone.characterBuffs.Clear();
            for (int i = 0; i < characterBuffs_count; ++i)
            {
                clone.characterBuffs.Add(characterBuffs[i].DeepClone());
            }
            return clone;
        }
    }
}
