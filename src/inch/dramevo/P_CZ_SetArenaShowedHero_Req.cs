/*
 * Carries protocol message 784, whose body is one UnitIndex named heroUnitIndex. The field is
 * written and read at the same position, and a successful read passes the object to the command
 * factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_CZ_SetArenaShowedHero_Req : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 784;

    public inch.dramevo.UnitIndex heroUnitIndex = new inch.dramevo.UnitIndex();

     public P_CZ_SetArenaShowedHero_Req() : base(784,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {
          msg.Write(heroUnitIndex);          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          msg.Read( ref heroUnitIndex);          
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_CZ_SetArenaShowedHero_Req DeepClone()
      {
        P_CZ_SetArenaShowedHero_Req  newObj = new P_CZ_SetArenaShowedHero_Req();
        // Copied through DeepClone instead of by sharing the same reference.
        newObj.heroUnitIndex = heroUnitIndex.DeepClone();
        return newObj;
      }
  }
}
