/*
 * Wraps a single WORD level in a protocol record that serializes only that field and can be
 * deep-copied.
 */
using UnityEngine;

namespace inch.dramevo
{
    public class HeroSKillContext : ProtocolBase
    {

        public WORD level = new WORD();

        public HeroSKillContext()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(level);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref level);
            // No check is made on the level value here; the result is always true.
            return true;
        }

        public HeroSKillContext DeepClone()
        {
            return new HeroSKillContext
            {
                level = level.DeepClone(),
            };
        }
    };
}
