/*
 * Carries a notification holding a list of DailyRecord entries under ID 353. On the wire the list
 * is a one-byte count followed by each record in list order. ReadFromMsg empties the list, reads
 * that many records into fresh objects, and forwards the message to CommandFactory. DeepClone
 * rebuilds the list from per-entry clones.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
    public class P_ZC_LoadDailyData_Ntf : ProtocolBase 
    {
        public P_ZC_LoadDailyData_Ntf()
            : base(PROTO_ID, false) 
        {}

        public const ushort PROTO_ID = 353;
        public List<DailyRecord> dailyRecord  = new List<DailyRecord>();      // [0-255]	unsigned char	 <br>每日限购情况	


        // 以下为重载
        public override void WriteToMsg(NetMsg msg) 
        {
            // The count is a single byte, the same prefix ReadFromMsg reads to know how many
            // records follow; an empty list writes just a 0.
            msg.Write((byte)dailyRecord.Count);
            for(int i=0; i < dailyRecord.Count; i++)
            {
                msg.Write(dailyRecord[i]);
            }
        }
        public override bool ReadFromMsg(NetMsg msg) 
        {
            if (!base.ReadFromMsg(msg)) 
                return false;
            
            // Clearing first keeps a reused instance from mixing old records with this message's
            // records.
            dailyRecord.Clear();
            byte numdailyRecord = 0;
            msg.Read(ref numdailyRecord);
            for(int i=0; i < numdailyRecord; i++)
            {
                // A new DailyRecord per entry keeps every list slot a distinct object.
                DailyRecord tmpVal = new DailyRecord();
                msg.Read(ref tmpVal);
                dailyRecord.Add(tmpVal);
            }

            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;    
        }
        
        public P_ZC_LoadDailyData_Ntf DeepClone()
        {
            P_ZC_LoadDailyData_Ntf c = new P_ZC_LoadDailyData_Ntf();

            int dailyRecordCount = dailyRecord.Count;
            c.dailyRecord.Clear();
            for(int i=0; i < dailyRecordCount; i++)
            {
                // Each record is cloned individually, so the copy never shares a DailyRecord with
                // this message.
                c.dailyRecord.Add(this.dailyRecord[i].DeepClone());
            }

            return c;
        }
    }
}
