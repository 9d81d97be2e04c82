using System.IO;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    [Collection("Protocol")]
    public class NetMsgTests
    {
        private static GameZoneInfo Zone(uint handle, uint serial, ushort id, string desc)
        {
            GameZoneInfo zone = new GameZoneInfo();
            zone.managerHandle.SetValue(handle);
            zone.managerSerial.SetValue(serial);
            zone.zoneID.SetValue(id);
            zone.desc.SetValue(desc);
            return zone;
        }

        [Fact]
        public void LoginReplyWrittenAndReadBackFieldByField()
        {
            P_LC_PlatformLogin_Ack sent = new P_LC_PlatformLogin_Ack();
            sent.code.SetValue(0);
            sent.userID.SetValue(4000000001u);
            sent.username.SetValue("commander");
            sent.password.SetValue("5f4dcc3b5aa765d61d8327deb882cf99");
            sent.zones.Add(Zone(7, 70000, 1, "Northern Reach"));
            sent.zones.Add(Zone(8, 80000, 2, "Ödland — 东区"));

            NetMsg msg = new NetMsg();
            msg.ID = sent.GetProtoId();
            msg.Write(sent);

            ProtocolBase dispatched = null;
            CommandFactory.getInstance().registerProcessMessageCmd(P_LC_PlatformLogin_Ack.PROTO_ID, m => dispatched = m, CommandFactory.GROUP_LOGIN);
            P_LC_PlatformLogin_Ack got = new P_LC_PlatformLogin_Ack();
            Assert.True(got.ReadFromMsg(msg));

            Assert.Equal(msg.getSize(), msg.getReadPtr());
            Assert.Same(got, dispatched);
            Assert.Equal(0, got.code.GetValue());
            Assert.Equal(4000000001u, got.userID.GetValue());
            Assert.Equal("commander", got.username.GetValue());
            Assert.Equal("5f4dcc3b5aa765d61d8327deb882cf99", got.password.GetValue());
            Assert.Equal(2, got.zones.Count);
            for (int i = 0; i < 2; i++)
            {
                Assert.Equal(sent.zones[i].managerHandle.GetValue(), got.zones[i].managerHandle.GetValue());
                Assert.Equal(sent.zones[i].managerSerial.GetValue(), got.zones[i].managerSerial.GetValue());
                Assert.Equal(sent.zones[i].zoneID.GetValue(), got.zones[i].zoneID.GetValue());
                Assert.Equal(sent.zones[i].desc.GetValue(), got.zones[i].desc.GetValue());
            }
        }

        [Fact]
        public void ReadPastTheEndThrows()
        {
            NetMsg whole = new NetMsg();
            whole.Write(Zone(7, 70000, 1, "Northern Reach"));
            byte[] data = whole.getData();

            NetMsg cut = new NetMsg();
            cut.writeData(data, NetMsg.HEAD_SIZE, data.Length - NetMsg.HEAD_SIZE - 1);
            GameZoneInfo zone = new GameZoneInfo();
            Assert.Throws<EndOfStreamException>(() => cut.Read(ref zone));
        }
    }
}
