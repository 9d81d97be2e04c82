/*
 * Request carrying two DWORD ids, a summoner and a summonee, under protocol id 211. WriteToMsg
 * puts them on the message in that order, and ReadFromMsg takes them back in the same order once
 * the base read succeeds, then hands itself to the command factory.
 */
using System.Xml.Serialization;
using inch.dramevo;
namespace inch.dramevo
{
    ///召唤物复活协议请求(#211)
    public class P_CZ_SpawnSummonee_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 211;

        public DWORD summonerID = new DWORD();
        public DWORD summoneeID = new DWORD();


        public P_CZ_SpawnSummonee_Req() : base(211, false)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(summonerID);
            msg.Write<DWORD>(summoneeID);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Must mirror the write order; swapping these reads would put the summoner id into
            // summoneeID and the reverse.
            msg.Read<DWORD>(ref summonerID);
            msg.Read<DWORD>(ref summoneeID);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_SpawnSummonee_Req DeepClone()
        {
            var result = new P_CZ_SpawnSummonee_Req();
            result.summonerID = summonerID.DeepClone();
            result.summoneeID = summoneeID.DeepClone();
            return result;
        }
    }
}
