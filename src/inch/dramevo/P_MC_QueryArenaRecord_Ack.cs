/*
 * Carries protocol message 781, whose only body is a list of ArenaRecordData sent as a one-byte
 * count followed by each record in order. ReadFromMsg replaces the list contents and dispatches
 * the object, and DeepClone copies every record.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_MC_QueryArenaRecord_Ack : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 781;

    public List<ArenaRecordData> records = new List<ArenaRecordData>();

     public P_MC_QueryArenaRecord_Ack() : base(781,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {
          // The record count is narrowed to a byte, so at most 255 records fit; an empty list
          // writes just the zero count.
          msg.Write((byte)(records.Count));
          for (int i = 0; i < records.Count; ++i)
          {
              msg.Write(records[i]);
          }          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          // Cleared so the list holds exactly the records given by the incoming count.
          records.Clear();
          byte nCountRecords = 0;
          msg.Read(ref nCountRecords);
          for (int i = 0; i < nCountRecords; ++i)
          {
              ArenaRecordData lvRecords = new ArenaRecordData();
              msg.Read(ref lvRecords);
              records.Add(lvRecords);
          }          
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_MC_QueryArenaRecord_Ack DeepClone()
      {
        P_MC_QueryArenaRecord_Ack  newObj = new P_MC_QueryArenaRecord_Ack();
        int countRecords = records.Count;
        newObj.records.Clear();
        for (int i = 0; i < countRecords; ++i)
        {
            newObj.records.Add(records[i].DeepClone());
        }
        return newObj;
      }
  }
}
