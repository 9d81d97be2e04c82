/*
 * Wraps one DWORD times value in a protocol record with a single-field write, read and deep copy.
 */
using UnityEngine;

namespace inch.dramevo
{
    public class SignInContext : ProtocolBase
    {

        /// <summary>
        /// Here times is a DWORD, while ApplyConfraternityContext and WineExchangeContext use WORD
        /// for a field of the same name.
        /// </summary>
        public DWORD times = new DWORD();

        public SignInContext()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(times);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref times);
            // Reports success unconditionally.
            return true;
        }

        public SignInContext DeepClone()
        {
            return new SignInContext
            {
                times = times.DeepClone(),
            };
        }
    };
}
