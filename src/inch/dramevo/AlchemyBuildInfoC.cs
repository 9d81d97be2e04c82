/*
 * Writes id, maxProduceNum and a byte-counted list of AlchemyBuildLvInfoC entries to a NetMsg, and
 * ReadFromMsg reads them back in the same order. Each entry goes through NetMsg's generic Write
 * and Read. DeepClone rebuilds the list entry by entry.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
   public class AlchemyBuildInfoC : ProtocolBase
    {
   public BYTE    id = new BYTE();
   public DWORD    maxProduceNum = new DWORD();
   public List<AlchemyBuildLvInfoC>    lvInfo = new List<AlchemyBuildLvInfoC>();
   public AlchemyBuildInfoC()
   {
   }
   public override void WriteToMsg(NetMsg msg)
   {
   msg.Write<BYTE>(id);
   msg.Write<DWORD>(maxProduceNum);
   // The count is sent as a single byte, so the list should hold at most 255 entries for the
   // reader's count to match.
   msg.Write( (byte)lvInfo.Count );
   for( int i = 0; i < lvInfo.Count; i++ )
   {
   msg.Write<AlchemyBuildLvInfoC>(lvInfo[i]);
   }
   }

   public override bool ReadFromMsg(NetMsg msg)
   {
   msg.Read<BYTE>(ref id);
   msg.Read<DWORD>(ref maxProduceNum);
   // Clearing first makes a second read replace the list rather than append to it.
   lvInfo.Clear();
   byte lvInfoLen = 0;
   msg.Read( ref lvInfoLen );
   for( int n = 0; n < lvInfoLen; n++ )
   {
   AlchemyBuildLvInfoC v = new AlchemyBuildLvInfoC();
   msg.Read<AlchemyBuildLvInfoC>(ref v);
   lvInfo.Add( v );
   }

   return true;
   }
   public AlchemyBuildInfoC DeepClone()
   {
   AlchemyBuildInfoC o = new AlchemyBuildInfoC();
     o.id = this.id.DeepClone(); 
     o.maxProduceNum = this.maxProduceNum.DeepClone(); 
   int lvInfoCount = lvInfo.Count;
   o.lvInfo.Clear();
   for (int i = 0; i < lvInfoCount; ++i)
   {
   // Each element is added through its own DeepClone.
   o.lvInfo.Add(lvInfo[i].DeepClone());
   }
   
   return o;
   }
    }
}
