/*
 * Carries message 723 with one field, itemType. It is written directly, read only after the base
 * reader succeeds, and cloned through its own DeepClone. A successful read then hands the instance
 * to the command factory.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 把元宝换成盟会血战的“招兵符（蓝色）”/“炼丹炉（紫色）”/“宝石鉴定卷轴”,#define MsgID MSG_UseConfraternityTreasureMap_Req 723
    /// </summary>
    public class P_CZ_UseConfraternityTreasureMap_Req : ProtocolBase
    {
        public P_CZ_UseConfraternityTreasureMap_Req() : base(PROTO_ID, false)
        {
        }

        public DWORD itemType = new DWORD();

        public const ushort PROTO_ID = 723;

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(itemType);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Skipped entirely when the base read failed.
            msg.Read(ref itemType);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_UseConfraternityTreasureMap_Req DeepClone()
        {
            return new P_CZ_UseConfraternityTreasureMap_Req
            {
                itemType = this.itemType.DeepClone(), 
            };
        }

    }
}
