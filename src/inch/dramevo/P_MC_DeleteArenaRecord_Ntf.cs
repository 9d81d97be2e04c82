/*
 * Carries protocol message 788, whose body is one DWORD named recordID; the value is written, read
 * back from the same place, and after a successful read the object is dispatched to the command
 * factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_MC_DeleteArenaRecord_Ntf : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 788;

    public inch.dramevo.DWORD recordID = new inch.dramevo.DWORD();

     public P_MC_DeleteArenaRecord_Ntf() : base(788,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {
          msg.Write(recordID);          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          msg.Read( ref recordID);          
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_MC_DeleteArenaRecord_Ntf DeepClone()
      {
        P_MC_DeleteArenaRecord_Ntf  newObj = new P_MC_DeleteArenaRecord_Ntf();
        // Copied through DeepClone instead of sharing the field.
        newObj.recordID = recordID.DeepClone();
        return newObj;
      }
  }
}
