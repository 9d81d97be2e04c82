/*
 * Writes an id, a one-byte count and the RndItemLvInfoC entries to a NetMsg, and ReadFromMsg reads
 * them back in the same order. DeepClone builds a new instance from the id's and each entry's
 * DeepClone.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
   public class WishTreeBuildInfoC : ProtocolBase
    {
   public BYTE    id = new BYTE();
   public List<RndItemLvInfoC>    lvInfo = new List<RndItemLvInfoC>();
   public WishTreeBuildInfoC()
   {
   }
   public override void WriteToMsg(NetMsg msg)
   {
   msg.Write<BYTE>(id);
   // The count must fit in one byte, so at most 255 entries.
   msg.Write( (byte)lvInfo.Count );
   for( int i = 0; i < lvInfo.Count; i++ )
   {
   msg.Write<RndItemLvInfoC>(lvInfo[i]);
   }
   }

   public override bool ReadFromMsg(NetMsg msg)
   {
   msg.Read<BYTE>(ref id);
   // Clearing here lets the same object be read into more than once.
   lvInfo.Clear();
   byte lvInfoLen = 0;
   msg.Read( ref lvInfoLen );
   for( int n = 0; n < lvInfoLen; n++ )
   {
   RndItemLvInfoC v = new RndItemLvInfoC();
   msg.Read<RndItemLvInfoC>(ref v);
   lvInfo.Add( v );
   }

   return true;
   }
   public WishTreeBuildInfoC DeepClone()
   {
   WishTreeBuildInfoC o = new WishTreeBuildInfoC();
     o.id = this.id.DeepClone(); 
   int lvInfoCount = lvInfo.Count;
   o.lvInfo.Clear();
   for (int i = 0; i < lvInfoCount; ++i)
   {
   // Entries go through DeepClone, not just a copy of the reference.
   o.lvInfo.Add(lvInfo[i].DeepClone());
   }
   
   return o;
   }
    }
}
