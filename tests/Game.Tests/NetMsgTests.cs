/*
 * Writes protocol structures into a NetMsg and reads them back, checking that every field comes
 * through unchanged. The first test also checks that reading uses up exactly the bytes that were
 * written. The second test shows that a message one byte short throws instead of giving a partial
 * result.
 */
using System.IO;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    public class NetMsgTests
    {
        /// <summary>
        /// Builds a zone record with all four fields set, so the written message has a known,
        /// non-empty body.
        /// </summary>
        private static GameZoneInfo Zone(uint handle, uint serial, ushort id, string desc)
        {
            GameZoneInfo zone = new GameZoneInfo();
            zone.managerHandle.SetValue(handle);
            zone.managerSerial.SetValue(serial);
            zone.zoneID.SetValue(id);
            zone.desc.SetValue(desc);
            return zone;
        }

        private static ProtoString Text(string value)
        {
            ProtoString text = new ProtoString();
            text.SetValue(value);
            return text;
        }

        [Fact]
        public void SceneRowWrittenAndReadBackFieldByField()
        {
            SceneInfo sent = new SceneInfo();
            sent.id.SetValue(301);
            sent.sceneName.SetValue("Login");
            // Text with non-ASCII characters checks that multi-byte characters survive, and the
            // empty string on the next line checks the zero-length case.
            sent.sceneObjName.SetValue("Ödland — 东区");
            sent.sceneCamName.SetValue(string.Empty);
            sent.SceneLMInfo.Add(Text("LightmapFar-0"));
            sent.SceneLMInfo.Add(Text("LightmapFar-1"));

            NetMsg msg = new NetMsg();
            msg.Write(sent);
            SceneInfo got = new SceneInfo();
            Assert.True(got.ReadFromMsg(msg));

            // A read pointer equal to the size means the read used every byte written and left
            // none over.
            Assert.Equal(msg.getSize(), msg.getReadPtr());
            Assert.Equal((ushort)301, got.id.GetValue());
            Assert.Equal("Login", got.sceneName.GetValue());
            Assert.Equal("Ödland — 东区", got.sceneObjName.GetValue());
            Assert.Equal(string.Empty, got.sceneCamName.GetValue());
            Assert.Equal(2, got.SceneLMInfo.Count);
            Assert.Equal("LightmapFar-0", got.SceneLMInfo[0].GetValue());
            Assert.Equal("LightmapFar-1", got.SceneLMInfo[1].GetValue());
        }

        [Fact]
        public void ReadPastTheEndThrows()
        {
            NetMsg whole = new NetMsg();
            whole.Write(Zone(7, 70000, 1, "Northern Reach"));
            byte[] data = whole.getData();

            NetMsg cut = new NetMsg();
            // Copies the body without the header and without its last byte, so the final field is
            // cut short.
            cut.writeData(data, NetMsg.HEAD_SIZE, data.Length - NetMsg.HEAD_SIZE - 1);
            GameZoneInfo zone = new GameZoneInfo();
            Assert.Throws<EndOfStreamException>(() => cut.Read(ref zone));
        }
    }
}
