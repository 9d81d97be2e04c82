using System.IO;
using Compress;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The compression dictionary: the server opens dictionaries, the client asks which it offers,
    /// downloads the one it lacks, keeps it on file and selects it.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class DictionaryTests
    {
        private readonly LiveGame mGame;

        public DictionaryTests(LiveGame game)
        {
            mGame = game;
        }

        [Fact]
        public void AnOfferedDictionaryTheClientLacksIsDownloadedKeptAndSelected()
        {
            DictInfo offered = GameServer.Replies.DictInfo();
            DictionaryBank bank = Singleton<DictionaryBank>.Instance;
            bank.deleteDict(offered.id);
            string file = DictionaryBank.GetDictFolder() + "/" + offered.file.GetValue();
            Assert.False(File.Exists(file));

            mGame.Received.Clear();
            P_GC_DictOpenState_Ntf open = new P_GC_DictOpenState_Ntf();
            open.isOpen.SetValue(1);
            mGame.Send(open);
            mGame.RunFrames(6);

            Assert.NotNull(mGame.Request<P_CG_QueryDictInfo_Req>());
            Assert.Equal(offered.id.index.GetValue(), mGame.Request<P_CG_DownloadDict_Ntf>().id.index.GetValue());
            Assert.Equal(GameServer.Replies.DictFile(), File.ReadAllBytes(file));
            Assert.NotNull(bank.findDict(offered.id));
            Assert.True(File.Exists(DictionaryBank.GetDictFolder() + "/DictList.dat"));
            Assert.Equal(offered.file.GetValue(), mGame.Request<P_CG_SelectDict_Req>().dicts[0].file.GetValue());

            // Known now, the dictionary is selected again without a download.
            mGame.Received.Clear();
            mGame.Send(open);
            mGame.RunFrames(6);
            Assert.Null(mGame.Request<P_CG_DownloadDict_Ntf>());
            Assert.NotNull(mGame.Request<P_CG_SelectDict_Req>());
        }
    }
}
