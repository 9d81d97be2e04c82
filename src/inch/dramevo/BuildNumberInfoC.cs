/*
 * Writes an id followed by a one-byte count and that many BuildingNumberLvInfoC entries to a
 * NetMsg, and reads them back in the same layout. DeepClone copies the id and each entry through
 * their DeepClone methods.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
   public class BuildNumberInfoC : ProtocolBase
    {
   public BYTE    id = new BYTE();
   public List<BuildingNumberLvInfoC>    lvInfo = new List<BuildingNumberLvInfoC>();
   public BuildNumberInfoC()
   {
   }
   public override void WriteToMsg(NetMsg msg)
   {
   msg.Write<BYTE>(id);
   // The single-byte count limits the list to 255 entries if reader and writer are to agree.
   msg.Write( (byte)lvInfo.Count );
   for( int i = 0; i < lvInfo.Count; i++ )
   {
   msg.Write<BuildingNumberLvInfoC>(lvInfo[i]);
   }
   }

   public override bool ReadFromMsg(NetMsg msg)
   {
   msg.Read<BYTE>(ref id);
   // Emptying the list first keeps entries from an earlier read out of the result.
   lvInfo.Clear();
   byte lvInfoLen = 0;
   msg.Read( ref lvInfoLen );
   for( int n = 0; n < lvInfoLen; n++ )
   {
   BuildingNumberLvInfoC v = new BuildingNumberLvInfoC();
   msg.Read<BuildingNumberLvInfoC>(ref v);
   lvInfo.Add( v );
   }

   return true;
   }
   public BuildNumberInfoC DeepClone()
   {
   BuildNumberInfoC o = new BuildNumberInfoC();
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
