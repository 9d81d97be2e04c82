/*
 * Carries protocol message 808, whose body is one WORD named code. It is written and read at the
 * same position, and once a read succeeds the object is passed to the command factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_ZC_SetArenaShowedHero_Ack : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 808;

    public inch.dramevo.WORD code = new inch.dramevo.WORD();

     public P_ZC_SetArenaShowedHero_Ack() : base(808,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {
          msg.Write(code);          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          msg.Read( ref code);          
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_ZC_SetArenaShowedHero_Ack DeepClone()
      {
        P_ZC_SetArenaShowedHero_Ack  newObj = new P_ZC_SetArenaShowedHero_Ack();
        // The field is copied through its DeepClone.
        newObj.code = code.DeepClone();
        return newObj;
      }
  }
}
