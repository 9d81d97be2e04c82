using System;
using System.IO;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The resource patch: the config server offers a newer version, the login's update page
    /// downloads the patch, unpacks and applies it, and the game starts again on the patched data.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class PatchTests
    {
        private readonly LiveGame mGame;

        public PatchTests(LiveGame game)
        {
            mGame = game;
        }

        [Fact]
        public void ANewerVersionIsDownloadedAppliedAndTheGameRestartsOnIt()
        {
            // The patch: the data's file lists and a login text table whose row 26 reads otherwise.
            string streaming = Application.streamingAssetsPath;
            string work = Path.Combine(Path.GetTempPath(), "patch_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            File.WriteAllText(Path.Combine(work, "DatLocationCfg.txt"), "/Config/String_Login_en.dat\n");
            string table = Path.Combine(work, "String_Login_en.dat");
            File.Copy(streaming + "/Config/String_Login_en.dat", table);
            Version offered = new Version(Patcher.LocalVer.Major, Patcher.LocalVer.Minor, Patcher.LocalVer.Build + 1);
            Environment.SetEnvironmentVariable("GAME_PATCH_VERSION", offered.ToString());
            Environment.SetEnvironmentVariable("GAME_PATCH_FILES", "DependencyConfig.txt=" + streaming + "/DependencyConfig.txt;ResLocationCfg.txt="
                + streaming + "/ResLocationCfg.txt;DatLocationCfg.txt=" + work + "/DatLocationCfg.txt;Config/String_Login_en.dat=" + table);
            string[] patched = { "version.txt", "DependencyConfig.txt", "ResLocationCfg.txt", "DatLocationCfg.txt", "Config/String_Login_en.dat" };
            try
            {
                // The game starts again, as a new run of it: the login finds the newer version.
                Application.LoadLevel(0);
                UIButtonMessage_Plus upgrade = null;
                Assert.True(mGame.RunUntil(() => (upgrade = mGame.Button("DownloadGamePatch")) != null, 600));
                Player.Click(mGame, upgrade);

                // Downloaded, unpacked and applied, the game restarts on the patched data.
                Assert.True(mGame.RunUntil(() => ResourceLoader.getInstance().HasDatBeenUpdated("/Config/String_Login_en.dat"), 600));
                Assert.Equal(offered, Patcher.LocalVer);
                Assert.Equal(offered.ToString(), File.ReadAllText(Patcher.localDataRoot + "/version.txt"));
                Assert.False(Directory.Exists(Patcher.localPatchUncompressRoot));
            }
            finally
            {
                Environment.SetEnvironmentVariable("GAME_PATCH_VERSION", null);
                Environment.SetEnvironmentVariable("GAME_PATCH_FILES", null);
                Patcher.PatchServerAddr = null;
                foreach (string file in patched)
                {
                    File.Delete(Patcher.localDataRoot + "/" + file);
                }
                Directory.Delete(work, true);
                Patcher.FetchLocalVersion();
                ResourceLoader.getInstance().ResetDatLoc();
                ActiveDataReaders.Reset();
                LogInAgain();
            }
        }

        /// <summary>
        /// The zone is picked again and the game comes back into the homeland.
        /// </summary>
        private void LogInAgain()
        {
            Assert.True(mGame.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand
                && GameHomeland.gCtl != null && GameHomeland.gCtl.GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_Castle) != null, 3000));
        }
    }
}
