using System;
using System.Collections.Generic;
using System.Text;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The mail page of the chat screen: a mail the server sends, read, its attachment taken (once),
    /// then deleted. Each test's mail has its own id.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class MailTests : IDisposable
    {
        private readonly LiveGame mGame;

        public MailTests(LiveGame game)
        {
            mGame = game;
            Player.SetResources(game, 500, 5000, 3000);
            game.Received.Clear();
        }

        public void Dispose()
        {
            Player.Leave(mGame);
        }

        /// <summary>
        /// A normal mail (type 0) as the server keeps it: the sender's id, the sender's name, the
        /// title and the content, each ended by a zero byte, then the rewards (a count, each reward's
        /// type and amount).
        /// </summary>
        private static MailInfo Mail(ulong id, string title, RewardContentType reward, uint amount)
        {
            List<byte> data = new List<byte>(BitConverter.GetBytes(1u));
            foreach (string text in new[] { "Admin", title, "A gift for you" })
            {
                data.AddRange(Encoding.UTF8.GetBytes(text));
                data.Add(0);
            }
            data.Add(1);
            data.Add((byte)reward);
            data.AddRange(BitConverter.GetBytes(amount));
            MailInfo mail = new MailInfo();
            mail.id.SetValue(id);
            mail.receiverID.SetValue(GameServer.Replies.CharID);
            mail.data.SetValue(data);
            mail.sendTime.SetValue(GameManager.TimeMgr.GetNowTimeBaseOnServer());
            return mail;
        }

        /// <summary>
        /// The server pushes a new mail.
        /// </summary>
        private void SendMail(ulong id, string title, RewardContentType reward, uint amount)
        {
            P_MC_NewMail_Ntf newMail = new P_MC_NewMail_Ntf();
            newMail.infos.Add(Mail(id, title, reward, amount));
            mGame.Send(newMail);
            mGame.RunFrames(3);
        }

        private UI_Mail_Sub OpenMailRow(ulong id)
        {
            Player.Click(mGame, Player.Homeland.ChatButton);
            UI_Chat_Update chat = Player.Screen<UI_Chat_Data>(UI_Manager.UI_ObjectType.ResObject_Chat).chatUpdate;
            Player.Click(mGame, chat.Page3Button);
            foreach (UnityEngine.Transform row in chat.SystemGridObj.transform)
            {
                UI_Mail_Sub mail = row.GetComponent<UI_Mail_Sub>();
                if (mail != null && row.gameObject.activeSelf && mail.MailId == id)
                {
                    return mail;
                }
            }
            return null;
        }

        private static UI_Mail_Update MailScreen
        {
            get { return Player.Screen<UI_Mail_Data>(UI_Manager.UI_ObjectType.ResObject_Mail).MailUpdate; }
        }

        [Fact]
        public void AMailIsReadItsAttachmentTakenAndItIsDeleted()
        {
            // The stand-in's welcome mail, which the client loaded on entering the homeland: the
            // box list, then the normal box's mails.
            ulong id = GameServer.World.WelcomeMailID;
            UI_Mail_Sub row = OpenMailRow(id);
            Assert.Equal("Welcome", row.MailName.text);
            Assert.True(row.GiftIcon.gameObject.activeSelf);

            Player.Click(mGame, row.ButtonMail);
            Assert.Equal("Welcome", MailScreen.MailName.text);
            Assert.Equal((uint)id, mGame.Request<P_CM_SetMailReadFlag_Req>().vecReadMail[0].GetValue());

            Player.Click(mGame, MailScreen.TakeButton);
            Assert.Equal(id, mGame.Request<P_CM_GetAttachedItem_Req>().id.GetValue());
            Assert.Equal(500u + GameServer.World.WelcomeDiamonds, GameManager.UserInfoMgr.MyResources.Diamond);
            // Taken, the take button no longer takes a touch; a second take that gets through is
            // refused by the server and gives nothing.
            Assert.False(MailScreen.TakeButton.GetComponent<UnityEngine.BoxCollider>().enabled);
            mGame.Received.Clear();
            Player.Click(mGame, MailScreen.TakeButton);
            Assert.NotNull(mGame.Request<P_CM_GetAttachedItem_Req>());
            Assert.Equal(500u + GameServer.World.WelcomeDiamonds, GameManager.UserInfoMgr.MyResources.Diamond);

            Player.Click(mGame, MailScreen.CloseButton);
            Assert.True(row.ReceiveObj.activeSelf);
            // Read and taken, the mail is deleted without asking.
            Player.Click(mGame, row.ButtonDel);
            Assert.Equal(id, mGame.Request<P_CM_DeleteMail_Req>().id.GetValue());
            mGame.RunFrames(3);

            Assert.False(row.gameObject.activeSelf);
            Assert.DoesNotContain(MailCtrl.GetInstance().GetMailList(), mail => mail.MailID == id);
        }

        [Fact]
        public void AnUnreadMailIsDeletedOnlyOnceThePlayerAgrees()
        {
            SendMail(7003, "Gold", RewardContentType.RCT_GOLD, 1000);
            Player.Click(mGame, OpenMailRow(7003).ButtonDel);
            Assert.Null(mGame.Request<P_CM_DeleteMail_Req>());

            UI_ConfirmWnd_Update confirm = Player.Screen<UI_ConfirmWnd_Data>(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd).WndUpdate;
            Player.Click(mGame, confirm.YNWndYesBtn);
            Assert.Equal(7003ul, mGame.Request<P_CM_DeleteMail_Req>().id.GetValue());
            mGame.RunFrames(3);
            Assert.DoesNotContain(MailCtrl.GetInstance().GetMailList(), mail => mail.MailID == 7003);
        }
    }
}
