/*
 * Wraps a single DWORD, presentID, that is written, read back and cloned through that value's own
 * Write, Read and DeepClone.
 */
namespace inch.dramevo
{
        public class vipPresent : ProtocolBase
        {
            public DWORD presentID = new DWORD();

            public override void WriteToMsg(NetMsg msg)
            {
                msg.Write<DWORD>(this.presentID);
            }

            public override bool ReadFromMsg(NetMsg msg)
            {
                msg.Read<DWORD>(ref this.presentID);
                return true;
            }

            public vipPresent DeepClone()
            {
                vipPresent _cloneClass = new vipPresent();
                _cloneClass.presentID = this.presentID.DeepClone();
                return _cloneClass;
            }
        }
}
