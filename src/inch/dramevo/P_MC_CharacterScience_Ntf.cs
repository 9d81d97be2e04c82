/*
 * Carries message 725, a list of CharacterScience entries sent as a one-byte count followed by
 * each entry. ReadFromMsg rebuilds the list from that layout after a successful base read and then
 * hands the instance to the command factory. DeepClone copies each entry through its own
 * DeepClone.
 */
namespace inch.dramevo
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 科技信息,#define MsgID MSG_CharacterScience_Ntf 725
    /// </summary>
    public class P_MC_CharacterScience_Ntf : ProtocolBase
    {
        public P_MC_CharacterScience_Ntf() : base(PROTO_ID, false)
        {
        }

        public List<CharacterScience> vecScience = new List<CharacterScience>();

        public const ushort PROTO_ID = 725;

        public override void WriteToMsg(NetMsg msg)
        {
            // The one-byte count limits the list to 255 entries for the count to match what
            // follows.
            msg.Write((byte) (vecScience.Count));
            for (int i = 0; i < vecScience.Count; i++)
            {
                msg.Write(vecScience[i]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Cleared first so a reused instance does not keep entries from a previous read. A
            // count of 0 yields an empty list.
            vecScience.Clear();
            byte count = 0;
            msg.Read(ref count);
            for (int i = 0; i< count; ++i)
            {
                CharacterScience o = new CharacterScience();
                msg.Read(ref o);
                vecScience.Add(o);
            }

            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_MC_CharacterScience_Ntf DeepClone()
        {
            var cloneObj = new P_MC_CharacterScience_Ntf();

            int count = this.vecScience.Count;
            cloneObj.vecScience.Clear();
            for (int i = 0; i < count;++i)
            {
                cloneObj.vecScience.Add(this.vecScience[i].DeepClone());
            }
            return cloneObj;
        }

    }
}
