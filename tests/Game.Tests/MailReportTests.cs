/*
 * Drives the running client through the HUD mail button's report list and checks what it shows
 * against the reports the server holds. The constructor opens the homeland base UI, runs a frame
 * and empties the received-message log. After that, any request a test then checks for was sent by
 * that test. OpenReports opens the list, and Row picks a row of a report grid by its position.
 * Dispose calls Player.Leave so the next test starts from the homeland.
 */
using System;
using GameServer;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The report list of the HUD's mail button: the defence and attack reports the stand-in keeps,
    /// each row's menu, a report deleted.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class MailReportTests : IDisposable
    {
        /// <summary>
        /// Shared client from the LiveGame collection; xUnit runs the classes of one collection one
        /// after another, so tests never drive it at the same time.
        /// </summary>
        private readonly LiveGame mGame;

        public MailReportTests(LiveGame game)
        {
            mGame = game;
            HomelandUIMnger.ShowHomelandBaseUI();
            game.RunFrames(1);
            game.Received.Clear();
        }

        public void Dispose()
        {
            Player.Leave(mGame);
        }

        private UI_MailList_Data OpenReports()
        {
            Assert.True(mGame.Click("ShowMailTypeUI"));
            // The list is checked only after two frames have run.
            mGame.RunFrames(2);
            UI_MailList_Data list = Player.Screen<UI_MailList_Data>(UI_Manager.UI_ObjectType.ResObject_MailList);
            Assert.True(list.gameObject.activeSelf);
            return list;
        }

        private static T Row<T>(UIGrid table, int index) where T : UnityEngine.Component
        {
            // Rows are counted in transform child order; GetChild throws for an index past the
            // last child, and a row lacking T gives null.
            return table.transform.GetChild(index).GetComponent<T>();
        }

        [Fact]
        public void TheMailButtonListsTheDefenceReportsThenTheAttackReports()
        {
            UI_MailList_Data list = OpenReports();

            // The defence tab comes first: the rival won his raid, took 100 gold and 50 crystal, and
            // 20 points.
            Assert.True(list.Update.Page_Def_Rp.activeSelf);
            UI_ReplayList_Update_Sub defence = Row<UI_ReplayList_Update_Sub>(list.UpdateDList.ReplayList_Table, 0);
            Assert.True(defence.gameObject.activeSelf);
            Assert.Equal(World.RivalName, defence.Player_name.text);
            Assert.True(defence.Result_Win.activeSelf);
            // The defence row shows points lost with a minus sign, while the attack row below
            // shows "+10".
            Assert.Equal("-20", defence.Star_Change.text);
            Assert.Equal("100", defence.Res1_Change.text);
            Assert.True(defence.Button_Revenge.collider.enabled);
            // The HUD's mail counter must show the same unread count the client keeps.
            Assert.Equal(GameManager.UserInfoMgr.newMailNum.ToString(), Player.Homeland.Info_count_label.text);

            Player.Click(mGame, defence.Button);
            // Clicking a row opens that tab's row menu rather than the report itself.
            Assert.True(list.UpdateDList.Menu_List_Denfence.activeSelf);

            Player.Click(mGame, list.Update.Button_Atk_Rp);
            Assert.True(list.Update.Page_Atk_Rp.activeSelf);
            UI_ReplayList_Update_Sub_A attack = Row<UI_ReplayList_Update_Sub_A>(list.UpdateAList.Replay_A_List_Table, 0);
            Assert.Equal(World.RivalName, attack.Player_name.text);
            Assert.Equal("+10", attack.Star_Change.text);
            Assert.Equal("200", attack.Res1_Change.text);

            Player.Click(mGame, list.Update.Button_esc);
            Assert.False(list.gameObject.activeSelf);
        }

        [Fact]
        public void AReportDeletedFromItsMenuIsGoneOnceTheListCloses()
        {
            // A new attack report, the newest, so the first row.
            P_MC_NewMail_Ntf report = new P_MC_NewMail_Ntf();
            // The report's id, 7101, is the value the delete request and the final check look for.
            MailInfo mail = World.Mail(7101, MailTypeEnum.MTE_ATTACK_CAMPAIGN, World.AttackReport(9, 30002, "Other", 2, 90, 3, 10, 5));
            // Raising sendTime by 60 makes this report later than the one World.Mail already
            // holds, which is why row 0 below is expected to be "Other".
            mail.sendTime.SetValue(mail.sendTime.GetValue() + 60);
            report.infos.Add(mail);
            mGame.Send(report);
            // Three frames let the client take in the new-mail notice before the list is opened.
            mGame.RunFrames(3);

            UI_MailList_Data list = OpenReports();
            Player.Click(mGame, list.Update.Button_Atk_Rp);
            UI_ReplayList_Update_Sub_A attack = Row<UI_ReplayList_Update_Sub_A>(list.UpdateAList.Replay_A_List_Table, 0);
            Assert.Equal("Other", attack.Player_name.text);
            Player.Click(mGame, attack.Button);
            Player.Click(mGame, list.UpdateAList.List_Attack_Button_Delete);
            // The delete request carries the chosen report's id as a ulong, so 7101ul is compared.
            Assert.Equal(7101ul, mGame.Request<P_CM_DeleteMail_Req>().id.GetValue());

            Player.Click(mGame, list.Update.Button_esc);
            // The check comes after closing the list, since the client's list for that type is
            // only expected to have lost the report by then.
            Assert.DoesNotContain(GameManager.UserInfoMgr.MailInfoList[(byte)MailTypeEnum.MTE_ATTACK_CAMPAIGN], mail => mail.id.GetValue() == 7101);
        }
    }
}
