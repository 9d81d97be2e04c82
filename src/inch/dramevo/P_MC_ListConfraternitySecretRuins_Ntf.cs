/*
 * Carries message 707, a list of ConfraternitySecretRuins entries sent as a one-byte count
 * followed by each entry. ReadFromMsg rebuilds the list from that layout after a successful base
 * read and then passes the instance to the command factory. DeepClone copies each entry through
 * its own DeepClone.
 */
namespace inch.dramevo
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 同盟秘境列表 #define MsgID MSG_ListConfraternitySecretRuins_Ntf 707
    /// </summary>
    public class P_MC_ListConfraternitySecretRuins_Ntf : ProtocolBase
    {
        public P_MC_ListConfraternitySecretRuins_Ntf() : base(PROTO_ID, false)
        {
        }

        public List<ConfraternitySecretRuins> infos = new List<ConfraternitySecretRuins>();

        public const ushort PROTO_ID = 707;

        public override void WriteToMsg(NetMsg msg)
        {
            // The list must stay at 255 entries or fewer for the one-byte count to describe it.
            msg.Write((byte) (infos.Count));
            for (int i = 0; i < infos.Count; i++)
            {
                msg.Write(infos[i]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Prior entries are dropped before reading. A count of 0 leaves the list empty.
            infos.Clear();
            byte count = 0;
            msg.Read(ref count);
            for (int i = 0; i< count; ++i)
            {
                ConfraternitySecretRuins o = new ConfraternitySecretRuins();
                msg.Read(ref o);
                infos.Add(o);
            }

            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_MC_ListConfraternitySecretRuins_Ntf DeepClone()
        {
            var cloneObj = new P_MC_ListConfraternitySecretRuins_Ntf();

            int count = this.infos.Count;
            cloneObj.infos.Clear();
            for (int i = 0; i < count;++i)
            {
                cloneObj.infos.Add(this.infos[i].DeepClone());
            }
            return cloneObj;
        }

    }
}
