/*
 * Drives the zone chat through the homeland's screens. OpenChat returns to the homeland base UI,
 * clicks the chat button and hands back the chat screen, while Item and Broadcast build the
 * server's zone broadcasts that the tests push in with Send. The tests check the request a send
 * produces, the rows the chat grid shows and the list ChatCtrl keeps. Every OpenChat call sits
 * inside a try whose finally shows the homeland base UI again, so a failed assert still leaves the
 * next test on the homeland.
 */
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The zone chat as a player uses it: the homeland's chat button, the chat screen's input and
    /// send button, the zone's broadcasts shown as rows.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class ChatTests
    {
        private readonly LiveGame mGame;

        public ChatTests(LiveGame game)
        {
            mGame = game;
        }

        [Fact]
        public void APlayerSendsToTheZoneAndSeesWhatOthersSendWithTheirSharedHero()
        {
            try
            {
                UI_Chat_Data chat = OpenChat();
                chat.chatUpdate.PlayerInput.value = "Hello, zone";
                Assert.True(mGame.Click("SendPlayerMessage"));
                mGame.RunFrames(2);

                P_CZ_ZoneChat_Req sent = mGame.Request<P_CZ_ZoneChat_Req>();
                Assert.Equal("Hello, zone", sent.content.text.GetValue());
                Assert.Equal((byte)ChatDataItemType.CDIT_NORMAL, sent.content.dataItems[0].type.GetValue());
                // A send empties the input; a null value counts as empty here.
                Assert.Equal(string.Empty, chat.chatUpdate.PlayerInput.value ?? string.Empty);
                // The zone hears it: the server's broadcast shows the player's own row, with a name.
                Transform rows = chat.chatUpdate.GlobalGridObj.transform;
                // Waits until the newest row, the grid's last child, shows the text, since the row
                // comes from the server's broadcast rather than from the send itself.
                Assert.True(mGame.RunUntil(() => rows.childCount > 0 && rows.GetChild(rows.childCount - 1).GetComponent<UI_Chat_Update_Sub>().ChatLabel.text == "Hello, zone"));
                Assert.NotEmpty(rows.GetChild(rows.childCount - 1).GetComponent<UI_Chat_Update_Sub>().PlayerName.text);

                // A hero item with unit 2041 at level 1 is what the row's hero name is later
                // checked against.
                ChatDataItem hero = Item(ChatDataItemType.CDIT_HERO);
                hero.body.hero = new ChatDataItem.BODY._Hero();
                hero.body.hero.unitIndex.SetValue(2041);
                hero.body.hero.unitLevel.SetValue(1);
                mGame.Send(Broadcast("Other", "See my hero", hero));
                Assert.True(mGame.RunUntil(() => rows.childCount > 0 && rows.GetChild(rows.childCount - 1).GetComponent<UI_Chat_Update_Sub>().ChatLabel.text == "See my hero"));

                UI_Chat_Update_Sub row = rows.GetChild(rows.childCount - 1).GetComponent<UI_Chat_Update_Sub>();
                Assert.Equal("Other", row.PlayerName.text);
                Assert.Equal("See my hero", row.ChatLabel.text);
                Assert.Equal(ChatDataItemType.CDIT_HERO, row.ChatType);
                // A hero row shows the unit's name from the UI manager's lookup for 2041.
                Assert.Equal(UI_Manager.getInstance().Get_UnitInfo_UnitName(2041), row.HeroNameLabel.text);
                Assert.Equal("HeroDetailInfoOpen", row.HeroButton.functionName);
                // ChatCtrl keeps the message as well, its newest entry last.
                List<GlobalChatData> kept = ChatCtrl.GetInstance().GetGlobalChatList();
                Assert.Equal("See my hero", kept[kept.Count - 1].msg.content.text.GetValue());
            }
            finally
            {
                HomelandUIMnger.ShowHomelandBaseUI();
            }
        }

        [Fact]
        public void AnEmptyMessageIsNotSentAndOneOver300BytesIsRefused()
        {
            try
            {
                UI_Chat_Data chat = OpenChat();
                // Cleared after opening, so the Null check below covers both the empty send and
                // the overlong one.
                mGame.Received.Clear();

                chat.chatUpdate.PlayerInput.value = string.Empty;
                Assert.True(mGame.Click("SendPlayerMessage"));
                // 101 three-byte characters are 303 bytes.
                chat.chatUpdate.PlayerInput.value = new string('\u00e9', 100) + new string('\u4e2d', 101);
                Assert.True(mGame.Click("SendPlayerMessage"));
                mGame.RunFrames(2);
                Assert.Null(mGame.Request<P_CZ_ZoneChat_Req>());
                Assert.Equal("Message too long", mGame.ErrorMessage());

                // 100 three-byte characters are 300 bytes: sent.
                string longest = new string('\u4e2d', 100);
                chat.chatUpdate.PlayerInput.value = longest;
                Assert.True(mGame.Click("SendPlayerMessage"));
                mGame.RunFrames(2);
                Assert.Equal(longest, mGame.Request<P_CZ_ZoneChat_Req>().content.text.GetValue());
            }
            finally
            {
                HomelandUIMnger.ShowHomelandBaseUI();
            }
        }

        [Fact]
        public void WhileTheChatIsClosedTheBubbleShowsAndOnlyTheLast64MessagesAreKeptAndShown()
        {
            HomelandUIMnger.ShowHomelandBaseUI();
            mGame.RunFrames(1);
            UI_HomeLand_Data home = (UI_HomeLand_Data)HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_HomeLand);
            for (int i = 1; i <= 65; i++)
            {
                mGame.Send(Broadcast("Talker", "line " + i, Item(ChatDataItemType.CDIT_NORMAL)));
            }
            List<GlobalChatData> kept = ChatCtrl.GetInstance().GetGlobalChatList();
            Assert.True(mGame.RunUntil(() => kept.Count > 0 && kept[kept.Count - 1].msg.content.text.GetValue() == "line 65"));
            Assert.Equal(UI_Chat_Data.MaxChatCount, kept.Count);
            Assert.Equal("line 2", kept[0].msg.content.text.GetValue());
            // The bubble on the homeland screen is shown while the chat screen is closed.
            Assert.True(home.Update_Interface.ChatBubbleObj.activeSelf);

            try
            {
                UI_Chat_Data chat = OpenChat();
                // Opening the chat turns the bubble off.
                Assert.False(home.Update_Interface.ChatBubbleObj.activeSelf);
                List<UI_Chat_Update_Sub> rows = new List<UI_Chat_Update_Sub>();
                // The grid's children are read in order, so the first is the oldest row and the
                // last the newest.
                foreach (Transform child in chat.chatUpdate.GlobalGridObj.transform)
                {
                    rows.Add(child.GetComponent<UI_Chat_Update_Sub>());
                }
                Assert.Equal(UI_Chat_Data.MaxChatCount, rows.Count);
                Assert.Equal("line 2", rows[0].ChatLabel.text);
                Assert.Equal("line 65", rows[rows.Count - 1].ChatLabel.text);
            }
            finally
            {
                HomelandUIMnger.ShowHomelandBaseUI();
            }
        }

        private UI_Chat_Data OpenChat()
        {
            // Starting from the homeland base UI puts the chat button in reach; one frame lets it
            // appear before the click.
            HomelandUIMnger.ShowHomelandBaseUI();
            mGame.RunFrames(1);
            Assert.True(mGame.Click("ShowChatUI"));
            // Rows destroyed on the way (the oldest, past 64) go at the end of the frame.
            mGame.RunFrames(2);
            // The chat screen's data is cast from the homeland UI manager's lookup and must be
            // active.
            UI_Chat_Data chat = (UI_Chat_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Chat);
            Assert.True(chat.gameObject.activeSelf);
            return chat;
        }

        private static ChatDataItem Item(ChatDataItemType type)
        {
            ChatDataItem item = new ChatDataItem();
            item.type.SetValue((byte)type);
            if (type == ChatDataItemType.CDIT_NORMAL)
            {
                // Only a plain text item gets a body; other types are left for the caller to fill,
                // as the hero test does.
                item.body.normal = new ChatDataItem.BODY._Normal();
            }
            return item;
        }

        private static P_ZC_ZoneChat_Brd Broadcast(string nickname, string text, ChatDataItem item)
        {
            // The sender's name goes in the brief data, and the text and one data item go in the
            // content, the same fields the sent request carries.
            P_ZC_ZoneChat_Brd brd = new P_ZC_ZoneChat_Brd();
            brd.briefData.nickname.SetValue(nickname);
            brd.content.text.SetValue(text);
            brd.content.dataItems.Add(item);
            return brd;
        }
    }
}
