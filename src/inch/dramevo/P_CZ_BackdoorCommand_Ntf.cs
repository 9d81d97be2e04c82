/*
 * Defines one protocol message holding a commandType DWORD and a list of ProtoTinyBinary entries.
 * Reading takes the type first, then a one-byte count and that many entries, and then passes the
 * message to the CommandFactory singleton through UpdateProcessCmd. Writing emits the same layout.
 */
namespace inch.dramevo
{
    using System;
    using System.Collections.Generic;

    public class P_CZ_BackdoorCommand_Ntf : ProtocolBase
    {
        public P_CZ_BackdoorCommand_Ntf() : base(0x16b, false)
        {
            this.commandType = new DWORD();
            this.commandData = new List<ProtoTinyBinary>();
        }

        public P_CZ_BackdoorCommand_Ntf DeepClone()
        {
            // The clone gets commandType in the initializer, and its list is refilled with a
            // DeepClone of each entry.
            P_CZ_BackdoorCommand_Ntf _ntf = new P_CZ_BackdoorCommand_Ntf {
                commandType = this.commandType.DeepClone()
            };
            int count = this.commandData.Count;
            _ntf.commandData.Clear();
            for (int i = 0; i < count; i++)
            {
                _ntf.commandData.Add(this.commandData[i].DeepClone());
            }
            return _ntf;
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<DWORD>(ref this.commandType);
            this.commandData.Clear();
            byte b = 0;
            // The count is one byte, so 0 to 255 entries are read; a count of 0 leaves commandData
            // empty.
            msg.Read(ref b);
            for (int i = 0; i < b; i++)
            {
                ProtoTinyBinary item = new ProtoTinyBinary();
                msg.Read<ProtoTinyBinary>(ref item);
                this.commandData.Add(item);
            }
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(this.commandType);
            // Unlike the other list messages, the count here comes after commandType rather than
            // first.
            msg.Write((byte) this.commandData.Count);
            for (int i = 0; i < this.commandData.Count; i++)
            {
                msg.Write<ProtoTinyBinary>(this.commandData[i]);
            }
        }

        public DWORD commandType;

        public List<ProtoTinyBinary> commandData;

        public const ushort PROTO_ID = 0x16b;
    }
}
