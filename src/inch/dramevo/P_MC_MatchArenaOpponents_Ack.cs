/*
 * Carries protocol message 776: a WORD code followed by a list of ArenaOpponentBirefData written
 * as a one-byte count plus each entry. Reading and writing use the same field order, and a
 * completed read dispatches the object to the command factory; DeepClone copies the code and every
 * opponent.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_MC_MatchArenaOpponents_Ack : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 776;

    public inch.dramevo.WORD code = new inch.dramevo.WORD();
    public List<ArenaOpponentBirefData> opponents = new List<ArenaOpponentBirefData>();

     public P_MC_MatchArenaOpponents_Ack() : base(776,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {
          msg.Write(code);
          // The list length goes out as one byte, so it must not exceed 255; two opponents write
          // the count 2, then both entries.
          msg.Write((byte)(opponents.Count));
          for (int i = 0; i < opponents.Count; ++i)
          {
              msg.Write(opponents[i]);
          }          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          msg.Read( ref code);
          // Cleared before filling so repeated reads into one instance do not append to earlier
          // opponents.
          opponents.Clear();
          byte nCountOpponents = 0;
          msg.Read(ref nCountOpponents);
          for (int i = 0; i < nCountOpponents; ++i)
          {
              ArenaOpponentBirefData lvOpponents = new ArenaOpponentBirefData();
              msg.Read(ref lvOpponents);
              opponents.Add(lvOpponents);
          }          
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_MC_MatchArenaOpponents_Ack DeepClone()
      {
        P_MC_MatchArenaOpponents_Ack  newObj = new P_MC_MatchArenaOpponents_Ack();
        newObj.code = code.DeepClone();
        int countOpponents = opponents.Count;
        newObj.opponents.Clear();
        for (int i = 0; i < countOpponents; ++i)
        {
            newObj.opponents.Add(opponents[i].DeepClone());
        }
        return newObj;
      }
  }
}
