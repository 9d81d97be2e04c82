/*
 * Defines protocol message 807, which has no body: WriteToMsg writes nothing, and ReadFromMsg runs
 * the base read and then passes the object to the command factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_CM_OpenArenaShop_Req : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 807;

     public P_CM_OpenArenaShop_Req() : base(807,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          // This line is reached only after the base read returns true.
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_CM_OpenArenaShop_Req DeepClone()
      {
        P_CM_OpenArenaShop_Req  newObj = new P_CM_OpenArenaShop_Req();
        return newObj;
      }
  }
}
