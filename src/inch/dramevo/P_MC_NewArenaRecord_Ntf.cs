/*
 * Carries protocol message 785, whose body is one ArenaRecordData named record. That single field
 * is written and read at the same position, and a successful read hands the object to the command
 * factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_MC_NewArenaRecord_Ntf : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 785;

    public inch.dramevo.ArenaRecordData record = new inch.dramevo.ArenaRecordData();

     public P_MC_NewArenaRecord_Ntf() : base(785,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {
          msg.Write(record);          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          msg.Read( ref record);          
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_MC_NewArenaRecord_Ntf DeepClone()
      {
        P_MC_NewArenaRecord_Ntf  newObj = new P_MC_NewArenaRecord_Ntf();
        // The record is copied through its DeepClone, not by reference.
        newObj.record = record.DeepClone();
        return newObj;
      }
  }
}
