/*
 * Defines protocol message 780, which has no body fields, so the whole read is the base read plus
 * a dispatch to the command factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_CM_QueryArenaRecord_Req : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 780;

     public P_CM_QueryArenaRecord_Req() : base(780,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          // A failed base read returns false at once, and the object is never dispatched.
          if (!base.ReadFromMsg(msg))
              return false;
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_CM_QueryArenaRecord_Req DeepClone()
      {
        P_CM_QueryArenaRecord_Req  newObj = new P_CM_QueryArenaRecord_Req();
        return newObj;
      }
  }
}
