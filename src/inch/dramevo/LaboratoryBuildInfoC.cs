/*
 * Sends an id and a list of LaboratoryBuildLvInfoC entries through a NetMsg. The list goes out as
 * a one-byte count followed by each entry, and ReadFromMsg reads that layout back. DeepClone
 * returns a new instance built from per-field DeepClone calls.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
   public class LaboratoryBuildInfoC : ProtocolBase
    {
   public BYTE    id = new BYTE();
   public List<LaboratoryBuildLvInfoC>    lvInfo = new List<LaboratoryBuildLvInfoC>();
   public LaboratoryBuildInfoC()
   {
   }
   public override void WriteToMsg(NetMsg msg)
   {
   msg.Write<BYTE>(id);
   // Only counts up to 255 fit in this byte, so longer lists cannot be announced correctly.
   msg.Write( (byte)lvInfo.Count );
   for( int i = 0; i < lvInfo.Count; i++ )
   {
   msg.Write<LaboratoryBuildLvInfoC>(lvInfo[i]);
   }
   }

   public override bool ReadFromMsg(NetMsg msg)
   {
   msg.Read<BYTE>(ref id);
   lvInfo.Clear();
   byte lvInfoLen = 0;
   msg.Read( ref lvInfoLen );
   // A count of zero leaves lvInfo empty.
   for( int n = 0; n < lvInfoLen; n++ )
   {
   LaboratoryBuildLvInfoC v = new LaboratoryBuildLvInfoC();
   msg.Read<LaboratoryBuildLvInfoC>(ref v);
   lvInfo.Add( v );
   }

   return true;
   }
   public LaboratoryBuildInfoC DeepClone()
   {
   LaboratoryBuildInfoC o = new LaboratoryBuildInfoC();
     o.id = this.id.DeepClone(); 
   int lvInfoCount = lvInfo.Count;
   o.lvInfo.Clear();
   for (int i = 0; i < lvInfoCount; ++i)
   {
   o.lvInfo.Add(lvInfo[i].DeepClone());
   }
   
   return o;
   }
    }
}
