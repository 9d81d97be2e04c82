/*
 * Carries message 674: a character id followed by a list of contribution items. The wire layout is
 * the id, a one-byte item count, then each item. ReadFromMsg reads that same sequence after the
 * base reader succeeds and finishes by passing the instance to the command factory. DeepClone
 * copies the id and each item through their own DeepClone methods.
 */
namespace inch.dramevo
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 同盟捐献军队
    /// </summary>
    public class P_CZ_ConfraternityContributeArmy_Req : ProtocolBase
    {
        public P_CZ_ConfraternityContributeArmy_Req() : base(PROTO_ID, false)
        {
        }

        public CharacterID charID = new CharacterID();

        public List<ConfraternityContributeArmyItem> items = new List<ConfraternityContributeArmyItem>();

        public const ushort PROTO_ID = 674;

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(charID);
            // One byte holds the count, so at most 255 items fit. The id has to precede it because
            // ReadFromMsg reads the id first.
            msg.Write((byte) (items.Count));
            for (int i = 0; i < items.Count; i++)
            {
                msg.Write(items[i]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read(ref charID);
            // The list is cleared before refilling. A count byte of 2 yields exactly two new
            // items, each read into a freshly built object.
            items.Clear();
            byte count = 0;
            msg.Read(ref count);
            for (int i = 0; i< count; ++i)
            {
                ConfraternityContributeArmyItem o = new ConfraternityContributeArmyItem();
                msg.Read(ref o);
                items.Add(o);
            }

            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_ConfraternityContributeArmy_Req DeepClone()
        {
            var cloneObj = new P_CZ_ConfraternityContributeArmy_Req();
            cloneObj.charID = this.charID.DeepClone();

            int count = this.items.Count;
            cloneObj.items.Clear();
            for (int i = 0; i < count;++i)
            {
                cloneObj.items.Add(this.items[i].DeepClone());
            }
            return cloneObj;
        }

    }
}
