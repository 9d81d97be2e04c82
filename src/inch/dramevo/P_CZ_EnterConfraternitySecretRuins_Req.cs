/*
 * Carries message 713: a secret-ruins id followed by a list of hero ids. The wire layout is the
 * id, a one-byte hero count, then each hero id. ReadFromMsg mirrors that layout after a successful
 * base read and then hands the instance to the command factory. DeepClone copies the id and every
 * hero id through their own DeepClone methods.
 */
namespace inch.dramevo
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 占领秘境 #define MsgID MSG_EnterConfraternitySecretRuins_Req 713
    /// </summary>
    public class P_CZ_EnterConfraternitySecretRuins_Req : ProtocolBase
    {
        public P_CZ_EnterConfraternitySecretRuins_Req() : base(PROTO_ID, false)
        {
        }

        public ConfraternitySecretRuinsID id = new ConfraternitySecretRuinsID();

        public List<HeroID> vecHeroID = new List<HeroID>();

        public const ushort PROTO_ID = 713;

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            // The hero count is sent as one byte, so at most 255 hero ids can be described
            // correctly.
            msg.Write((byte) (vecHeroID.Count));
            for (int i = 0; i < vecHeroID.Count; i++)
            {
                msg.Write(vecHeroID[i]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read(ref id);
            // Old hero ids are dropped before reading. A count of 3 reads three ids, each into a
            // new HeroID.
            vecHeroID.Clear();
            byte count = 0;
            msg.Read(ref count);
            for (int i = 0; i< count; ++i)
            {
                HeroID o = new HeroID();
                msg.Read(ref o);
                vecHeroID.Add(o);
            }

            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_EnterConfraternitySecretRuins_Req DeepClone()
        {
            var cloneObj = new P_CZ_EnterConfraternitySecretRuins_Req();
            cloneObj.id = this.id.DeepClone();

            int count = this.vecHeroID.Count;
            cloneObj.vecHeroID.Clear();
            for (int i = 0; i < count;++i)
            {
                cloneObj.vecHeroID.Add(this.vecHeroID[i].DeepClone());
            }
            return cloneObj;
        }

    }
}
