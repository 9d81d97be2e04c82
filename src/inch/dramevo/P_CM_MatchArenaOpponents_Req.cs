/*
 * Defines protocol message 782, which has no body fields: writing adds nothing, and reading is the
 * base class read followed by handing the object to the command factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_CM_MatchArenaOpponents_Req : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 782;

     public P_CM_MatchArenaOpponents_Req() : base(782,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          // Dispatch happens only when the base read succeeds.
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_CM_MatchArenaOpponents_Req DeepClone()
      {
        P_CM_MatchArenaOpponents_Req  newObj = new P_CM_MatchArenaOpponents_Req();
        return newObj;
      }
  }
}
