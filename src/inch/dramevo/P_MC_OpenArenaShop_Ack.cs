/*
 * Carries protocol message 771, whose body is one DWORD named arenaPoint. The value is written and
 * read in the same position, and after a successful read the object is passed to the command
 * factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_MC_OpenArenaShop_Ack : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 771;

    public inch.dramevo.DWORD arenaPoint = new inch.dramevo.DWORD();

     public P_MC_OpenArenaShop_Ack() : base(771,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {
          msg.Write(arenaPoint);          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          msg.Read( ref arenaPoint);          
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_MC_OpenArenaShop_Ack DeepClone()
      {
        P_MC_OpenArenaShop_Ack  newObj = new P_MC_OpenArenaShop_Ack();
        // Copied through DeepClone rather than by reference.
        newObj.arenaPoint = arenaPoint.DeepClone();
        return newObj;
      }
  }
}
