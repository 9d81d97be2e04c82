/*
 * Carries protocol message 801, whose body is two WORD fields, GoodsID then count. The write and
 * read sides must keep that order, since the fields sit back to back with nothing marking them; a
 * successful read passes the object to the command factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_CZ_BuyArenaGoods_Req : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 801;

    public inch.dramevo.WORD GoodsID = new inch.dramevo.WORD();
    public inch.dramevo.WORD count = new inch.dramevo.WORD();

     public P_CZ_BuyArenaGoods_Req() : base(801,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {
          msg.Write(GoodsID);
          msg.Write(count);          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          msg.Read( ref GoodsID);
          msg.Read( ref count);          
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_CZ_BuyArenaGoods_Req DeepClone()
      {
        P_CZ_BuyArenaGoods_Req  newObj = new P_CZ_BuyArenaGoods_Req();
        // Both fields are copied through their own DeepClone.
        newObj.GoodsID = GoodsID.DeepClone();
        newObj.count = count.DeepClone();
        return newObj;
      }
  }
}
