/*
 * Serializes a request naming a list of source equipment positions and one destination position,
 * under ID 737. The list goes out as a one-byte count followed by each entry, and the destination
 * follows it. ReadFromMsg rebuilds the list in that same order before handing the message to
 * CommandFactory.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
    public class P_CZ_EnhenceEquip_Req : ProtocolBase 
    {
        public P_CZ_EnhenceEquip_Req()
            : base(PROTO_ID, false) 
        {}

        public const ushort PROTO_ID = 737;
        public List<EquipPosData> srcEquipPos  = new List<EquipPosData>();      // <br>数组最大长度：服务端接收到的数组最大长度 <br>包括‘背包装备’或者‘已装备在装备栏的装备’ <br>装备位置 <br> <br>材料类型 <br> <br>强化类型 <br>材料类型，强化需求后面会改成强化类型！  <br> <br>包裹types : 背包装备	         装备：背包位置信息	强  化：背包位置信息	<br>已装备types : 装备栏正在装备的装备	装备：英雄ID，装备位置信息	强  化：英雄ID，装备位置信息	
        public EquipPosData destEquipPos = new EquipPosData();		// 合成装备位置或者强化的装备位置


        // 以下为重载
        public override void WriteToMsg(NetMsg msg) 
        {
            // The length prefix is a single byte, and ReadFromMsg reads exactly this byte to learn
            // how many EquipPosData entries follow.
            msg.Write((byte)srcEquipPos.Count);
            for(int i=0; i < srcEquipPos.Count; i++)
            {
                msg.Write(srcEquipPos[i]);
            }
            msg.Write(destEquipPos);
        }
        public override bool ReadFromMsg(NetMsg msg) 
        {
            if (!base.ReadFromMsg(msg)) 
                return false;
            
            // Clearing first makes a reused instance hold only this message's entries instead of
            // appending them to earlier ones.
            srcEquipPos.Clear();
            byte numsrcEquipPos = 0;
            msg.Read(ref numsrcEquipPos);
            for(int i=0; i < numsrcEquipPos; i++)
            {
                // A fresh EquipPosData for each entry keeps the list elements from sharing one
                // object.
                EquipPosData tmpVal = new EquipPosData();
                msg.Read(ref tmpVal);
                srcEquipPos.Add(tmpVal);
            }
            // The destination is read only after every list entry, matching its place in
            // WriteToMsg.
            msg.Read(ref destEquipPos);

            CommandFactory.getInstance().UpdateProcessCmd(this);

            return true;    
        }
        
        public P_CZ_EnhenceEquip_Req DeepClone()
        {
            P_CZ_EnhenceEquip_Req c = new P_CZ_EnhenceEquip_Req();

            int srcEquipPosCount = srcEquipPos.Count;
            c.srcEquipPos.Clear();
            for(int i=0; i < srcEquipPosCount; i++)
            {
                // Each entry is cloned on its own, so the copy's list holds its own EquipPosData
                // objects rather than this instance's.
                c.srcEquipPos.Add(this.srcEquipPos[i].DeepClone());
            }
            c.destEquipPos = this.destEquipPos.DeepClone();

            return c;
        }
    }
}
