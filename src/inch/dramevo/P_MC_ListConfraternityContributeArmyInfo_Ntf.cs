/*
 * Carries message 667, a list of ConfraternityContributeArmyInfo entries sent as a one-byte count
 * followed by each entry. ReadFromMsg rebuilds the list from that layout after a successful base
 * read and then hands the instance to the command factory. DeepClone copies each entry through its
 * own DeepClone.
 */
namespace inch.dramevo
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 城市战 同盟交出伤兵 #define MsgID MSG_ListConfraternityContributeArmyInfo_Ntf 667
    /// </summary>
    public class P_MC_ListConfraternityContributeArmyInfo_Ntf : ProtocolBase
    {
        public P_MC_ListConfraternityContributeArmyInfo_Ntf() : base(PROTO_ID, false)
        {
        }

        public List<ConfraternityContributeArmyInfo> infos = new List<ConfraternityContributeArmyInfo>();

        public const ushort PROTO_ID = 667;

        public override void WriteToMsg(NetMsg msg)
        {
            // The count is a single byte, so only lists of up to 255 entries keep the count and
            // the entries in step.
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
            // Clearing keeps earlier contents out. A count byte of 2 produces exactly two fresh
            // entries.
            infos.Clear();
            byte count = 0;
            msg.Read(ref count);
            for (int i = 0; i< count; ++i)
            {
                ConfraternityContributeArmyInfo o = new ConfraternityContributeArmyInfo();
                msg.Read(ref o);
                infos.Add(o);
            }

            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_MC_ListConfraternityContributeArmyInfo_Ntf DeepClone()
        {
            var cloneObj = new P_MC_ListConfraternityContributeArmyInfo_Ntf();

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
