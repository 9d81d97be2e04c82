using System;
using System.IO;
using inch.dramevo;
using UnityEngine;
using Xunit;

// The engine stand-in's folders, the readers' tables and the managers are shared by the whole
// process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// A config table as the game ships it: Config/ArenaParamInfo.dat under the packaged data folder
    /// (streamingAssetsPath), a little-endian row count and then the rows as ArenaParamInfo writes
    /// them, read back through the reader's getInstance.
    /// </summary>
    public class ConfigTableTests : IDisposable
    {
        private readonly string mRoot;
        private readonly string[] mFolders = { Application.dataPath, Application.persistentDataPath, Application.temporaryCachePath, Application.streamingAssetsPath };

        public ConfigTableTests()
        {
            mRoot = Path.Combine(Path.GetTempPath(), "GameTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(mRoot, "Config"));
            EngineHost.SetFolders(mRoot, Path.Combine(mRoot, "persistent"), Path.Combine(mRoot, "cache"), mRoot);
            ResourceLoader.getInstance().ResetDatLoc();
            new ArenaParamInfo_Reader().Reset();
        }

        public void Dispose()
        {
            new ArenaParamInfo_Reader().Reset();
            Directory.Delete(mRoot, true);
            // The live game's folders back, for the tests that run after.
            EngineHost.SetFolders(mFolders[0], mFolders[1], mFolders[2], mFolders[3]);
            ResourceLoader.getInstance().ResetDatLoc();
        }

        private static ArenaParamInfo Row(ushort id, uint value)
        {
            ArenaParamInfo row = new ArenaParamInfo();
            row.id.SetValue(id);
            row.value.SetValue(value);
            return row;
        }

        private void WriteTable(params ArenaParamInfo[] rows)
        {
            NetMsg msg = new NetMsg();
            foreach (ArenaParamInfo row in rows)
            {
                row.WriteToMsg(msg);
            }
            byte[] data = msg.getData();
            using (FileStream fs = File.Create(Path.Combine(mRoot, "Config", "ArenaParamInfo.dat")))
            {
                fs.Write(BitConverter.GetBytes(rows.Length), 0, 4);
                fs.Write(data, NetMsg.HEAD_SIZE, data.Length - NetMsg.HEAD_SIZE);
            }
        }

        [Fact]
        public void RowsAreReadBackByKey()
        {
            WriteTable(Row(2, 5), Row(4, 600), Row(6, 3600));

            ArenaParamInfo_Reader reader = ArenaParamInfo_Reader.getInstance();

            Assert.Equal(3, reader.getCount());
            Assert.Equal(600u, reader.getInfo(4).value.GetValue());
            Assert.Equal(3600u, reader.getInfo(6).value.GetValue());
            Assert.Null(reader.getInfo(5));
        }

        [Fact]
        public void MissingFileLeavesTheTableUnloaded()
        {
            ArenaParamInfo_Reader reader = ArenaParamInfo_Reader.getInstance();

            Assert.NotNull(reader);
            Assert.Null(reader.getData());
        }

        [Fact]
        public void DuplicateKeyStopsTheLoadAtThatRow()
        {
            WriteTable(Row(2, 5), Row(4, 600), Row(2, 7), Row(6, 3600));

            ArenaParamInfo_Reader reader = ArenaParamInfo_Reader.getInstance();

            Assert.Equal(2, reader.getCount());
            Assert.Equal(5u, reader.getInfo(2).value.GetValue());
            Assert.Null(reader.getInfo(6));
        }
    }
}
