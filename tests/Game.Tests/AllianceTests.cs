using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The alliance as a player uses it: the homeland's building list, the alliance building, the
    /// alliance list, search, founding and main screens, and the troops donated to an ally's
    /// request. The stand-in server answers (its fixed world's alliances Knights and Rogues); a test
    /// answers only the refusals it tries.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class AllianceTests
    {
        /// <summary>
        /// The unit index that the donation, request and raid tests count and look for among units
        /// and request items.
        /// </summary>
        private const ushort Soldier = GameServer.World.AllySoldier;
        /// <summary>
        /// The founding item's id: NewRun waits until the bag holds one, founding spends it (count
        /// 0), and a refused founding keeps it (count 1).
        /// </summary>
        private const uint FoundingItem = 1002;
        /// <summary>
        /// The treasure map's id, passed as DoUseTreasureMap's argument and expected back as the
        /// request's itemType; using it drops its count to 0.
        /// </summary>
        private const uint TreasureMap = 9001;

        /// <summary>
        /// One game for the whole collection, so state left by one test is seen by the next; each
        /// test undoes what it changes in its finally block.
        /// </summary>
        private readonly LiveGame mGame;

        /// <summary>
        /// xUnit hands in the collection's shared game; nothing is set up here because each test
        /// puts the alliance state in place itself.
        /// </summary>
        public AllianceTests(LiveGame game)
        {
            mGame = game;
        }

        [Fact]
        public void APlayerSearchesAnAllianceByNameJoinsItAndSeesItsScreen()
        {
            // The try/finally brings the homeland base screen back even when an assert fails, so
            // the next test's navigation still starts from the homeland.
            try
            {
                // With the world's alliances reset, the list holds exactly two alliances; the
                // asserts below rely on that count and on Rogues being at index 1.
                NotInAlliance();
                UI_Alliance_List_Data list = OpenAllianceBuilding<UI_Alliance_List_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_List);
                // Opening the list screen sends the list request at once; its answer comes over
                // later frames, hence the RunUntil on the list's count.
                Assert.NotNull(mGame.Request<P_CM_ListConfraternity_Req>());
                Assert.True(mGame.RunUntil(() => list.Update.Alliance_date_List.Count == 2));
                Assert.Equal("Rogues", list.Update.Alliance_date_List[1].name);

                // Click returns false when it finds no shown button for that function name, so
                // asserting it catches a button that is missing or hidden.
                Assert.True(mGame.Click("ShowSearchUI"));
                // Two frames give the screen opened by the click time to show before Shown checks
                // that it is active.
                mGame.RunFrames(2);
                UI_Alliance_Search_Data search = Shown<UI_Alliance_Search_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_Search);
                // Sets the input's value as typing would, before the search button reads it.
                search.Update.Input_Obj.value = "Rogues";
                Assert.True(mGame.Click("SearchFun"));
                mGame.RunFrames(2);
                // The query request carries the name exactly as it was put in the input.
                Assert.Equal("Rogues", mGame.Request<P_CM_QueryConfraternity_Req>().name.GetValue());
                // The Join button shows only once the query's answer has filled the page, so the
                // waits come before the text checks.
                Assert.True(mGame.RunUntil(() => search.Update.Button_Join.gameObject.activeSelf));
                Assert.Equal("We fight", search.Update.AllianceBroadCast.text);
                // Members over the limit: Rogues starts with two of twenty.
                Assert.Equal("2/20", search.Update.Alliance_Member.text);

                // Rogues take anyone: the alliance's notices, then the member list the client asks for.
                Assert.True(mGame.Click("JoinFun"));
                // The member list request is the last step of joining, so once it is seen the join
                // request has already gone and can be checked.
                Assert.True(mGame.RunUntil(() => mGame.Request<P_CM_ListConfraternityMember_Req>() != null));
                Assert.Equal(GameServer.World.RoguesID, mGame.Request<P_CM_JoinConfraternity_Req>().id.GetValue());
                // Relies on the engine object's overloaded == null, which holds once the search
                // screen's object is destroyed on joining.
                Assert.True(mGame.RunUntil(() => search == null));

                UI_Alliance_Main_Data main = null;
                // The assignment inside the condition keeps the last looked-up main screen for the
                // asserts after the wait.
                Assert.True(mGame.RunUntil(() => (main = HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Alliance_Main) as UI_Alliance_Main_Data) != null
                    && main.gameObject.activeSelf));
                Assert.True(GameManager.UserInfoMgr.GetUserAllianceInfo().hasConfraternity);
                Assert.Equal("Rogues", main.Update.AllianceName.text);
                Assert.Equal("Welcome", main.Update.AllianceBroadCast.text);
                // Joining raises Rogues from two members to three.
                Assert.Equal("3/20", main.Update.Alliance_Member.text);
                Assert.Contains(main.Update.Alliance_date_List, m => m.Player_name == "Boss" && m.Player_Job == "Leader");
            }
            finally
            {
                // Shown again even if the join went wrong, so the next test does not start on an
                // alliance screen.
                HomelandUIMnger.ShowHomelandBaseUI();
            }
        }

        [Fact]
        public void APlayerWithTheFoundingItemFoundsAnAllianceAndLeadsIt()
        {
            try
            {
                // A new run puts the founding item back in the bag; founding needs it.
                NewRun();
                UI_Alliance_List_Data list = OpenAllianceBuilding<UI_Alliance_List_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_List);
                // Frames for the list's answer before the founding form is opened from it.
                mGame.RunFrames(2);

                // One click on the join type opens the alliance to all.
                UI_Alliance_Create_Data create = OpenFoundingForm();
                // The form's join type starts as approve-each-applicant; one ChangeType click
                // turns it to Free, which the request must carry.
                Assert.True(mGame.Click("ChangeType"));
                Assert.True(mGame.Click("Create"));
                mGame.RunFrames(2);
                // The name comes from OpenFoundingForm; the icon was never changed, so it goes as
                // 1.
                P_CM_CreateConfraternity_Req request = mGame.Request<P_CM_CreateConfraternity_Req>();
                Assert.Equal("Dragons", request.name.GetValue());
                Assert.Equal(1u, request.icon.GetValue());
                Assert.Equal((byte)UI_Type_AllianceType.Free, request.autoJoin.GetValue());
                // By the time the member list is asked for, the intro and notice have gone as
                // their own modify requests, which are checked next.
                Assert.True(mGame.RunUntil(() => mGame.Request<P_CM_ListConfraternityMember_Req>() != null));
                Assert.Equal("Fire", mGame.Request<P_CM_ModifyConfraternityDesc_Req>().desc.GetValue());
                Assert.Equal("Meet at dawn", mGame.Request<P_CM_ModifyConfraternityNotice_Req>().notice.GetValue());

                UI_Alliance_Main_Data main = null;
                Assert.True(mGame.RunUntil(() => (main = HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Alliance_Main) as UI_Alliance_Main_Data) != null
                    && main.gameObject.activeSelf));
                UserInfoManager.UserAllianceInfo alliance = GameManager.UserInfoMgr.GetUserAllianceInfo();
                Assert.True(alliance.hasConfraternity);
                // The alliance id the world gave the new alliance is the one the client keeps.
                Assert.Equal(GameServer.Replies.World.AllianceID, alliance.briefInfo.id.GetValue());
                // The founder's gradation is AG_PRESIDENT, which the member row shows as Leader.
                Assert.Equal((int)AllianceGradation.AG_PRESIDENT, GameManager.UserInfoMgr.GetUserGradation());
                Assert.Equal("Dragons", main.Update.AllianceName.text);
                Assert.Equal("Meet at dawn", main.Update.AllianceBroadCast.text);
                // A new alliance holds only its founder: 1 of 20.
                Assert.Equal("1/20", main.Update.Alliance_Member.text);
                Assert.Contains(main.Update.Alliance_date_List, m => m.Player_name == GameServer.Replies.World.PlayerName && m.Player_Job == "Leader");
                // The founding item is spent.
                Assert.Equal(0u, GameManager.UserInfoMgr.getUserItemCount(FoundingItem));

                // The new alliance's land holds its castle only.
                OpenAllianceLand();
                // A new alliance's land has the castle at level 1 and no donation hall, unlike
                // Rogues' land, whose hall starts at level 1.
                Assert.Equal(1, GameHomeland.gCtl.GetAllianceBuildingByType(ConfraternityStationType.CST_CITY).Level);
                Assert.Null(GameHomeland.gCtl.GetAllianceBuildingByType(ConfraternityStationType.CST_DONATION));
            }
            finally
            {
                HomelandUIMnger.ShowHomelandBaseUI();
                // The land was entered, so the fade back to the homeland has to run before the
                // next test.
                LeaveAllianceLand();
            }
        }

        [Fact]
        public void ALeaderTakesInTheApplicantThenPromotesAndKicksHim()
        {
            try
            {
                // Founds Dragons and waits for its main screen with the founder alone.
                UI_Alliance_Main_Data main = FoundDragons();
                // Opens the applicants list; the world's Dragons get Wanderer as an applicant,
                // found at row 0.
                Assert.True(mGame.Click("JoinAllianceFun"));
                mGame.RunFrames(2);
                UI_Alliance_PalyerList_Data applicants = Shown<UI_Alliance_PalyerList_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_PalyerList);
                Assert.Equal("Wanderer", applicants.Update.Alliance_date_List[0].Player_name);

                // ApplyFun with the applicant's id accepts him: the reply request carries accept 1
                // and the member count goes to 2.
                Assert.True(mGame.Click("ApplyFun", (int)GameServer.World.ApplicantID));
                Assert.True(mGame.RunUntil(() => main.Update.Alliance_Member.text == "2/20"));
                Assert.Equal((byte)1, mGame.Request<P_CM_ReplyJoinConfraternity_Req>().accept.GetValue());
                // The accepted applicant leaves the applicant list.
                Assert.Empty(applicants.Update.Alliance_date_List);
                // Closes the list by sending OnClick to the close button's object directly,
                // reaching that button's handler.
                applicants.Update.Button_Close.gameObject.SendMessage("OnClick");
                mGame.RunFrames(2);

                // His row's menu: an officer, then out.
                Assert.True(mGame.Click("MainItemFun", 1));
                Assert.True(mGame.Click("ChangeGradationFun", (int)GameServer.World.ApplicantID));
                mGame.RunFrames(1);
                // The first job choice makes him Deputy, shown in his row once the answer has
                // come.
                main.Update.JobList_1.gameObject.SendMessage("OnClick");
                Assert.True(mGame.RunUntil(() => main.Update.Alliance_date_List.Exists(m => m.Player_name == "Wanderer" && m.Player_Job == "Deputy")));
                Assert.True(mGame.Click("MainItemFun", 1));
                // Kicking takes the count back to 1 of 20 and his row away.
                Assert.True(mGame.Click("KickMember", (int)GameServer.World.ApplicantID));
                Assert.True(mGame.RunUntil(() => main.Update.Alliance_Member.text == "1/20"));
                Assert.DoesNotContain(main.Update.Alliance_date_List, m => m.Player_name == "Wanderer");
            }
            finally
            {
                HomelandUIMnger.ShowHomelandBaseUI();
            }
        }

        [Fact]
        public void ALeaderHandsTheLeadToTheNewMemberThenLeavesTheAlliance()
        {
            try
            {
                // Same start as the promote-and-kick test: Dragons founded and Wanderer accepted.
                UI_Alliance_Main_Data main = FoundDragons();
                Assert.True(mGame.Click("JoinAllianceFun"));
                mGame.RunFrames(2);
                Assert.True(mGame.Click("ApplyFun", (int)GameServer.World.ApplicantID));
                Assert.True(mGame.RunUntil(() => main.Update.Alliance_Member.text == "2/20"));
                Shown<UI_Alliance_PalyerList_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_PalyerList).Update.Button_Close.gameObject.SendMessage("OnClick");
                mGame.RunFrames(2);

                // The settings screen offers the lead transfer to a leader.
                Assert.True(mGame.Click("OpenConfigFun"));
                mGame.RunFrames(2);
                Assert.True(mGame.Click("TansferFun"));
                // Picks the new leader by id; the confirm step repeats the id.
                Assert.True(mGame.Click("TansferMasterFun", (int)GameServer.World.ApplicantID));
                mGame.RunFrames(2);
                Assert.True(mGame.Click("OnClickTansferYesBtn", (int)GameServer.World.ApplicantID));
                // After the handover the player's gradation is 0, a plain member.
                Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.GetUserGradation() == 0));
                Assert.Equal(GameServer.World.ApplicantID, mGame.Request<P_CM_ChangeConfraternityLeader_Req>().charID.GetValue());
                // Waits both for the client to ask for the member list again and for the world to
                // hold Wanderer at the leader gradation, so the later screens see the new ranks.
                Assert.True(mGame.RunUntil(() => mGame.Received.FindAll(m => m.ID == P_CM_ListConfraternityMember_Req.PROTO_ID).Count > 0
                    && GameServer.Replies.World.MyAlliance.Members.Exists(m => m.name.GetValue() == "Wanderer" && m.gradation.GetValue() == GameServer.Replies.LeaderGradation)));

                // A plain member now: the settings offer to quit.
                OpenAllianceBuilding<UI_Alliance_Main_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_Main);
                // As a plain member the settings offer QuitFun instead of the leader's choices.
                Assert.True(mGame.Click("OpenConfigFun"));
                mGame.RunFrames(2);
                Assert.True(mGame.Click("QuitFun"));
                mGame.RunFrames(2);
                Assert.True(mGame.Click("OnClickQuitYesBtn"));
                // Leaving clears hasConfraternity once the server's answer is handled.
                Assert.True(mGame.RunUntil(() => !GameManager.UserInfoMgr.GetUserAllianceInfo().hasConfraternity));
                Assert.NotNull(mGame.Request<P_CM_LeaveConfraternity_Req>());
                // The world no longer counts the player in an alliance.
                Assert.Equal(0u, GameServer.Replies.World.AllianceID);
                // Outside an alliance the building opens the alliance list instead of the main
                // screen.
                Assert.True(mGame.RunUntil(() => HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Alliance_List) is UI_Alliance_List_Data list && list.gameObject.activeSelf));
            }
            finally
            {
                HomelandUIMnger.ShowHomelandBaseUI();
            }
        }

        [Fact]
        public void WithNoAllianceListedThePlayerCanStillSearch()
        {
            try
            {
                NotInAlliance();
                // An empty list ack answers the list request, so the screen has no alliance rows;
                // search must still open.
                mGame.Server.Answers[P_CM_ListConfraternity_Req.PROTO_ID] = new P_MC_ListConfraternity_Ack();
                OpenAllianceBuilding<UI_Alliance_List_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_List);
                mGame.RunFrames(2);
                Assert.True(mGame.Click("ShowSearchUI"));
                mGame.RunFrames(2);
                // Shown's own assert is the check: the search screen is active.
                Shown<UI_Alliance_Search_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_Search);
            }
            finally
            {
                // Removed so later tests get the world's real alliance list.
                mGame.Server.Answers.Remove(P_CM_ListConfraternity_Req.PROTO_ID);
                HomelandUIMnger.ShowHomelandBaseUI();
            }
        }

        [Fact]
        public void ALeaderChangesTheNoticeAndTheJoinTypeThenDisbandsTheAllianceAndCannotFoundASecond()
        {
            try
            {
                UI_Alliance_Main_Data main = FoundDragons();
                Assert.True(mGame.Click("OpenConfigFun"));
                mGame.RunFrames(2);
                // The settings screen, whose notice input is edited next.
                UI_Alliance_Config_Data config = Shown<UI_Alliance_Config_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_Config);
                config.Update.Input_BroadCast.value = "Hold the bridge";
                Assert.True(mGame.Click("ChangeBroadCastFun"));
                // The world takes the new notice; the hint below shows once the answer is handled.
                Assert.True(mGame.RunUntil(() => GameServer.Replies.World.MyAlliance.Notice == "Hold the bridge"));
                Assert.True(mGame.RunUntil(() => GameManager._GMgr.UI_ScreenMessage.GetComponent<UI_ScreenMessage_Data>().Component_Update.Label_Hint.text == "The alliance notice was changed."));

                // Founded as approving each applicant: opening and closing leaves it so; one click opens it to all.
                config.Update.Button_Close.gameObject.SendMessage("OnClick");
                // Closing the settings sends the join type even unchanged: still NeedApprove, the
                // founding default.
                mGame.RunFrames(2);
                Assert.Equal((byte)UI_Type_AllianceType.NeedApprove, mGame.Request<P_CM_ModifyConfraternityAutoJoin_Req>().autoJoin.GetValue());
                Assert.True(mGame.Click("OpenConfigFun"));
                mGame.RunFrames(2);
                Assert.True(mGame.Click("ChangeType"));
                // Closes the settings after one ChangeType click; the world then holds Free.
                Shown<UI_Alliance_Config_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_Config).Update.Button_Close.gameObject.SendMessage("OnClick");
                Assert.True(mGame.RunUntil(() => GameServer.Replies.World.MyAlliance.Brief.autoJoin.GetValue() == (byte)UI_Type_AllianceType.Free));
                // The client's own copy of the join type follows the answer.
                Assert.Equal(UI_Type_AllianceType.Free, GameManager.UserInfoMgr.GetAllianceJoinType());

                Assert.True(mGame.Click("OpenConfigFun"));
                mGame.RunFrames(2);
                Assert.True(mGame.Click("DisbandFun"));
                mGame.RunFrames(2);
                // Disbanding needs the confirm step; the request goes only after
                // OnClickDisbandYesBtn.
                Assert.True(mGame.Click("OnClickDisbandYesBtn"));
                Assert.True(mGame.RunUntil(() => !GameManager.UserInfoMgr.GetUserAllianceInfo().hasConfraternity));
                Assert.NotNull(mGame.Request<P_CM_DisbandConfraternity_Req>());
                // The world no longer counts the player in an alliance.
                Assert.Equal(0u, GameServer.Replies.World.AllianceID);

                // The founding item was spent on Dragons: the form offers only the refusal (hint 562).
                OpenAllianceBuilding<UI_Alliance_List_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_List);
                mGame.RunFrames(2);
                OpenFoundingForm();
                // The form shows no Create button without the founding item; only the error button
                // remains.
                Assert.Null(mGame.Button("Create"));
                Assert.True(mGame.Click("ShowErrMsg"));
                // Reads the error message the ShowErrMsg click put up.
                Assert.Equal("Not enough to found an alliance", mGame.ErrorMessage());
            }
            finally
            {
                HomelandUIMnger.ShowHomelandBaseUI();
            }
        }

        [Fact]
        public void AMemberDonatesASoldierToAnAllysRequest()
        {
            try
            {
                // A plain member of Rogues (gradation 0), who holds soldiers to donate.
                InAlliance();
                int soldiers = GameManager.UserInfoMgr.GetUnitCount(Soldier);
                // The donation needs at least one soldier of this unit.
                Assert.True(soldiers > 0);
                UI_Alliance_Donate_Data donate = OpenDonations();

                // The open request row belongs to Ann.
                Assert.Equal("Ann", Request(donate).Label2.text);
                Assert.True(mGame.Click("DonateArmy"));
                mGame.RunFrames(2);
                Assert.True(mGame.Click("DonateUnit"));
                mGame.RunFrames(2);
                P_CZ_ConfraternityContributeArmy_Req sent = mGame.Request<P_CZ_ConfraternityContributeArmy_Req>();
                // The donation names the requester's character id and the unit at slot index 0.
                Assert.Equal(GameServer.World.RoguesMemberID, sent.charID.GetValue());
                Assert.Equal(Soldier, sent.items[0].unitIndex.GetValue());
                Assert.Equal((byte)0, sent.items[0].index.GetValue());
                // The soldier leaves the player's units once the answer is handled.
                Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.GetUnitCount(Soldier) == soldiers - 1));
                Assert.Equal("Troops sent", GameManager._GMgr.UI_ScreenMessage.GetComponent<UI_ScreenMessage_Data>().Component_Update.Label_Hint.text);
            }
            finally
            {
                HomelandUIMnger.ShowHomelandBaseUI();
            }
        }

        [Fact]
        public void AMemberAsksForThreeSoldiersTheAlliesSendThemAndHeTakesThem()
        {
            try
            {
                InAlliance();
                // Three PutUnitInCommitList clicks put three soldiers in the request.
                UI_Alliance_Donate_Data donate = AskForSoldiersAndTakeThem(3);
                // One item in the request for each soldier asked for.
                Assert.Equal(3, mGame.Request<P_CM_StartConfraternityContributeArmy_Req>().items.Count);
                ConfraternityContributeArmyInfo held = GameManager.UserInfoMgr.GetAllyArmyInfo();
                Assert.Equal(3, held.items.FindAll(i => i.unitIndex.GetValue() == Soldier).Count);
                // All three sent soldiers are held and unused.
                Assert.Equal(3, GameManager.UserInfoMgr.AllyArmyLeftCount);
                // The panel lists the three held, and the request is closed: Need again, no Get.
                Assert.Equal(3, System.Array.FindAll(donate.Update.NeedList, n => n.Self.activeSelf).Length);
                Assert.True(donate.Update.Button_Need.gameObject.activeSelf);
                Assert.False(donate.Update.Button_Get.gameObject.activeSelf);
            }
            finally
            {
                HomelandUIMnger.ShowHomelandBaseUI();
            }
        }

        [Fact]
        public void AMemberSpeaksOnTheAlliancePageOfTheChatAndTheAllianceHearsIt()
        {
            try
            {
                InAlliance();
                // Back to the homeland base screen first: the chat button is on it.
                HomelandUIMnger.ShowHomelandBaseUI();
                // A frame for the base screen to show before its chat button is looked for.
                mGame.RunFrames(1);
                Assert.True(mGame.Click("ShowChatUI"));
                mGame.RunFrames(2);
                // Page 2 is the alliance page of the chat.
                Assert.True(mGame.Click("GoIntoPage2"));
                mGame.RunFrames(1);
                UI_Chat_Data chat = (UI_Chat_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Chat);
                // Set before sending, as typing would; SendPlayerMessage reads it.
                chat.chatUpdate.PlayerInput.value = "Rogues, to me";
                Assert.True(mGame.Click("SendPlayerMessage"));

                Transform rows = chat.chatUpdate.ClanGridObj.transform;
                // The newest row is the grid's last child; the wait lasts until the message has
                // come back and been added there.
                Assert.True(mGame.RunUntil(() => rows.childCount > 0 && rows.GetChild(rows.childCount - 1).GetComponent<UI_Chat_Update_Sub>().ChatLabel.text == "Rogues, to me"));
                Assert.Equal("Rogues, to me", mGame.Request<P_CM_ConfraternityChat_Req>().content.text.GetValue());
                // The row names the player as the speaker.
                Assert.Equal(GameServer.Replies.World.PlayerName, rows.GetChild(rows.childCount - 1).GetComponent<UI_Chat_Update_Sub>().PlayerName.text);
            }
            finally
            {
                HomelandUIMnger.ShowHomelandBaseUI();
            }
        }

        [Fact]
        public void ADeputyOpensTheAllianceLandAndRaisesTheDonationHall()
        {
            try
            {
                // Deputy rank, enough to raise the alliance's buildings.
                InAlliance((byte)AllianceGradation.AG_SECONDARY);
                UI_Root_Alliance_Homeland_Data land = OpenAllianceLand();
                // Rogues' land starts with the donation hall at level 1.
                Assert.Equal(1, GameHomeland.gCtl.GetAllianceBuildingByType(ConfraternityStationType.CST_DONATION).Level);

                Assert.True(mGame.Click("OnClickBuildButton"));
                mGame.RunFrames(2);
                UI_Alliance_Building_Data building = Shown<UI_Alliance_Building_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_Building);
                // The alliance's funds as shown: 20000 before the upgrade.
                Assert.Equal("20000", building.BuildingUpdate.LabelResCount.text);
                // The upgrade button's argument is the building type.
                Assert.True(mGame.Click("ReqBuildingLvUp", ConfraternityStationType.CST_DONATION));
                Assert.True(mGame.RunUntil(() => GameHomeland.gCtl.GetAllianceBuildingByType(ConfraternityStationType.CST_DONATION).Level == 2));
                Assert.Equal((byte)2, mGame.Request<P_CM_upgradeConfraternityBuilding_Req>().level.GetValue());
                Assert.Equal(2, GameManager.UserInfoMgr.GetAllianceBuildingLevel(ConfraternityStationType.CST_DONATION));
                // Level 2 costs the alliance's funds 5000 (AlBuildingInfoC).
                Assert.Equal(15000u, GameManager.UserInfoMgr.GetUserAllianceInfo().briefInfo.bankroll.GetValue());
                // The building screen shows the new funds without being reopened.
                Assert.Equal("15000", building.BuildingUpdate.LabelResCount.text);
            }
            finally
            {
                HomelandUIMnger.ShowHomelandBaseUI();
                LeaveAllianceLand();
            }
        }

        [Fact]
        public void ACostTheFundsCouldNotPayIsNoLongerRedOnceTheFundsGrow()
        {
            try
            {
                InAlliance((byte)AllianceGradation.AG_SECONDARY);
                OpenAllianceLand();
                // A bankroll broadcast sets the funds the client knows without any request.
                P_MC_ConfraternityBankroll_Brd funds = new P_MC_ConfraternityBankroll_Brd();
                funds.bankroll.SetValue(1000);
                mGame.Send(funds);
                Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.GetUserAllianceInfo().briefInfo.bankroll.GetValue() == 1000));
                Assert.True(mGame.Click("OnClickBuildButton"));
                mGame.RunFrames(2);
                UI_Alliance_Building_Data building = Shown<UI_Alliance_Building_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_Building);
                // The donation hall's row: level 2 costs 5000, more than the funds.
                UI_Alliance_Building_Sub hall = building.BuildingUpdate.BuildingGrid.transform.Find("Building_00").GetComponent<UI_Alliance_Building_Sub>();
                // Red because 1000 is less than the 5000 that level 2 costs.
                Assert.Equal(new Color(1, 0, 0), hall.NeedMoneyLabel.color);

                // Closed before the funds grow; the next open reuses the same screen.
                Player.Click(mGame, building.BuildingUpdate.ButtonClose);
                // The same broadcast message is sent again with 20000, enough for the 5000.
                funds.bankroll.SetValue(20000);
                mGame.Send(funds);
                Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.GetUserAllianceInfo().briefInfo.bankroll.GetValue() == 20000));
                Assert.True(mGame.Click("OnClickBuildButton"));
                mGame.RunFrames(2);
                // The screen is the same object, so the same row must have been redrawn: white now
                // that the funds cover the cost.
                Assert.Same(building, Shown<UI_Alliance_Building_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_Building));
                Assert.Equal(new Color(1, 1, 1), hall.NeedMoneyLabel.color);
            }
            finally
            {
                HomelandUIMnger.ShowHomelandBaseUI();
                LeaveAllianceLand();
            }
        }

        [Fact]
        public void AMemberDonatesGoldAtTheDonationHall()
        {
            try
            {
                InAlliance();
                OpenAllianceLand();
                // Funds before the donation, to check the 500 it adds.
                uint funds = GameManager.UserInfoMgr.GetUserAllianceInfo().briefInfo.bankroll.GetValue();
                Player.Tap(mGame, GameHomeland.gCtl.GetAllianceBuildingByType(ConfraternityStationType.CST_DONATION));
                mGame.RunFrames(2);
                UI_Donation_Data hall = Shown<UI_Donation_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_Donation);
                // No donations yet today, of the five allowed.
                Assert.Equal("Donations today 0/5", hall.Label_DonateTimes.text);
                // Category 0's donation sends id 1.
                Assert.True(mGame.Click("OpenDonationCategory", 0));
                Assert.True(mGame.Click("ClickDonateButton"));
                Assert.True(mGame.RunUntil(() => hall.Label_DonateTimes.text == "Donations today 1/5"));
                Assert.Equal(1u, mGame.Request<P_CZ_CharacterDonation_Req>().id.GetValue());
                // One donation gives the player 10 contribution.
                Assert.Equal(10u, GameManager.UserInfoMgr.GetUserAllianceInfo().ContributionInfo.contribute.GetValue());
                // The alliance's funds grow by 500.
                Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.GetUserAllianceInfo().briefInfo.bankroll.GetValue() == funds + 500));
                Assert.Equal("Thank you for your donation", GameManager._GMgr.UI_ScreenMessage.GetComponent<UI_ScreenMessage_Data>().Component_Update.Label_Hint.text);
            }
            finally
            {
                HomelandUIMnger.ShowHomelandBaseUI();
                LeaveAllianceLand();
            }
        }

        [Fact]
        public void AMemberLearnsTheAttackTechWithHisContribution()
        {
            try
            {
                InAlliance();
                // The player holds 25 contribution; the alliance notices are sent again so the
                // client knows it.
                GameServer.Replies.World.Contribution.contribute.SetValue(25);
                GameServer.Replies.AllianceInfo().ForEach(mGame.Send);
                OpenAllianceLand();
                Player.Tap(mGame, GameHomeland.gCtl.GetAllianceBuildingByType(ConfraternityStationType.CST_RESEARCH));
                mGame.RunFrames(2);
                Shown<UI_AllianceTech_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_Tech);
                // The argument picks the tech to learn; attack goes to level 1.
                Assert.True(mGame.Click("ReqLvUp", (int)CharacterScienceType.CST_ATTACK));
                Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.GetAllianceTechLevel(CharacterScienceType.CST_ATTACK) == 1));
                Assert.Equal((byte)1, mGame.Request<P_CZ_UpgradeScience_Req>().level.GetValue());
                // 25 less the 10 the first level costs leaves 15.
                Assert.Equal(15u, GameManager.UserInfoMgr.GetUserAllianceInfo().ContributionInfo.contribute.GetValue());
            }
            finally
            {
                HomelandUIMnger.ShowHomelandBaseUI();
                LeaveAllianceLand();
                // The other tests' battles go without the tech.
                mGame.Send(new P_MC_CharacterScience_Ntf());
                mGame.RunFrames(2);
            }
        }

        [Fact]
        public void AMemberBuysAtTheAllianceShopAndARefusalDoesNotBlockTheNextPurchase()
        {
            try
            {
                InAlliance();
                OpenAllianceLand();
                // Gold and held count of good 8001 before any purchase, to check both purchases
                // against.
                uint gold = GameManager.UserInfoMgr.MyResources.Res1;
                uint held = GameManager.UserInfoMgr.getUserItemCount(8001);
                Player.Tap(mGame, GameHomeland.gCtl.GetAllianceBuildingByType(ConfraternityStationType.CST_SHOP));
                mGame.RunFrames(2);
                Shown<UI_Alliance_Store_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_Shop);

                P_ZC_BuyGoods_Ack refused = new P_ZC_BuyGoods_Ack();
                refused.code.SetValue(1);
                // The first purchase is refused with code 1.
                mGame.Server.Answers[P_CZ_BuyGoods_Req.PROTO_ID] = refused;
                Assert.True(mGame.Click("ShowBuyCountFun"));
                mGame.RunFrames(2);
                Assert.True(mGame.Click("ShowBuyConfirmWnd"));
                // Four frames for the refused answer to come back and be handled.
                mGame.RunFrames(4);
                mGame.Server.Answers.Remove(P_CZ_BuyGoods_Req.PROTO_ID);
                // The refused purchase takes no gold.
                Assert.Equal(gold, GameManager.UserInfoMgr.MyResources.Res1);

                Assert.True(mGame.Click("ShowBuyCountFun"));
                mGame.RunFrames(2);
                Assert.True(mGame.Click("ShowBuyConfirmWnd"));
                // The second purchase, with no refusal answer set, costs 200.
                Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.MyResources.Res1 == gold - 200));
                // Both purchases sent a request: the refusal did not leave the shop waiting for an
                // answer.
                Assert.Equal(2, mGame.Received.FindAll(m => m.ID == P_CZ_BuyGoods_Req.PROTO_ID).Count);
                Assert.Equal(1u, mGame.Request<P_CZ_BuyGoods_Req>().id.GetValue());
                // The good is in the bag.
                Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.getUserItemCount(8001) == held + 1));

                // Two chosen in the window are asked for, given and paid for as two.
                Assert.True(mGame.Click("ShowBuyCountFun"));
                mGame.RunFrames(2);
                // The plus button in the count window raises the count from one to two.
                Player.Click(mGame, Player.Screen<UI_ConfirmWnd_Data>(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd).WndUpdate.SellWndAddBtnPlus);
                Assert.True(mGame.Click("ShowBuyConfirmWnd"));
                Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.getUserItemCount(8001) == held + 3));
                Assert.Equal(2u, mGame.Request<P_CZ_BuyGoods_Req>().count.GetValue());
                // 200 for the first good and 400 for the two: 600 in all.
                Assert.Equal(gold - 600, GameManager.UserInfoMgr.MyResources.Res1);
            }
            finally
            {
                mGame.Server.Answers.Remove(P_CZ_BuyGoods_Req.PROTO_ID);
                HomelandUIMnger.ShowHomelandBaseUI();
                LeaveAllianceLand();
            }
        }

        [Fact]
        public void AMemberUsesAnOldTreasureMapAndFindsARuinBesideBosss()
        {
            try
            {
                // A new run for the treasure map in the bag, then Rogues membership for the secret
                // area.
                NewRun();
                InAlliance();
                OpenAllianceLand();
                Player.Tap(mGame, GameHomeland.gCtl.GetAllianceBuildingByType(ConfraternityStationType.CST_SECRETAREA));
                mGame.RunFrames(2);
                UI_SecretArea_Data area = Shown<UI_SecretArea_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_SecretArea);
                // One treasure map held, and none used today of five.
                Assert.Equal("1", area.SecretUpdate.LabelItemCount1.text);
                Assert.Equal("Maps used today 0/5", area.SecretUpdate.LabelPage1Count.text);

                // The low-level page holds the map that is then used.
                Assert.True(mGame.Click("GoToLowLevel"));
                Assert.True(mGame.Click("DoUseTreasureMap", (int)TreasureMap));
                // The map's result names the ruin found and opens its confirm window.
                Assert.True(mGame.RunUntil(() => area.SecretUpdate.RuinsName.text == "Old ruin"));
                Assert.True(area.SecretUpdate.RuinsConfirmWndObj.activeSelf);
                Assert.Equal(TreasureMap, mGame.Request<P_CZ_UseConfraternityTreasureMap_Req>().itemType.GetValue());
                Assert.Equal("Maps used today 1/5", area.SecretUpdate.LabelPage1Count.text);
                // The map is spent.
                Assert.Equal(0u, GameManager.UserInfoMgr.getUserItemCount(TreasureMap));
                // The shown count follows the bag: 0 maps left.
                Assert.Equal("0", area.SecretUpdate.LabelItemCount1.text);

                Assert.True(mGame.Click("GoToPage2"));
                mGame.RunFrames(1);
                // One of two ruins found; the find is told as Boss's.
                Assert.Equal("1/2", area.SecretUpdate.RuinsCountLabel.text);
                Assert.Equal("Boss found the Old ruin", area.SecretUpdate.DescLabel.text);
            }
            finally
            {
                HomelandUIMnger.ShowHomelandBaseUI();
                LeaveAllianceLand();
            }
        }

        /// <summary>
        /// Back from the alliance land to the homeland: the screen fades out (a second of real
        /// time), then the homeland comes back.
        /// </summary>
        private void LeaveAllianceLand()
        {
            // Starts the return; the fade runs on real time, which the frames below let pass.
            GameHomeland.gCtl.GotoHomeland();
            CameraFade fade = UnityEngine.Object.FindObjectOfType<CameraFade>();
            // Waits until the overlay is fully opaque, then one more frame for the homeland to
            // come back.
            mGame.RunUntil(() => fade.ScreenOverlayColor.a >= 1f);
            mGame.RunFrames(1);
        }

        /// <summary>
        /// The alliance screen's land button: the alliance land and its screen.
        /// </summary>
        private UI_Root_Alliance_Homeland_Data OpenAllianceLand()
        {
            // The main screen, as the player is in an alliance; its land button opens the land.
            OpenAllianceBuilding<UI_Alliance_Main_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_Main);
            Assert.True(mGame.Click("ShowAllianceLand"));
            UI_Root_Alliance_Homeland_Data land = null;
            // The assignment inside the condition keeps the land screen found for the return.
            Assert.True(mGame.RunUntil(() => (land = HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Alliance_Homeland) as UI_Root_Alliance_Homeland_Data) != null
                && land.gameObject.activeSelf));
            return land;
        }

        [Fact]
        public void TheSoldierTheAlliesSentGoesIntoARaidFromTheFlag()
        {
            try
            {
                // Rogues membership and one sent soldier, held for the raid.
                InAlliance();
                AskForSoldiersAndTakeThem(1);
                HomelandUIMnger.ShowHomelandBaseUI();
                // The player holds the alliance's attack tech at level 1 (+2 attack).
                CharacterScience attack = new CharacterScience();
                attack.type.SetValue((byte)CharacterScienceType.CST_ATTACK);
                attack.level.SetValue(1);
                // The tech is put in the world and its notices sent, so the client counts it in
                // the soldier's attack.
                GameServer.Replies.World.Sciences.Add(attack);
                GameServer.Replies.AllianceInfo().ForEach(mGame.Send);
                mGame.RunFrames(2);

                // A raid with Roy; the flag puts the allied soldier on the field and he fights.
                WarPath.OpenRaidLineup(mGame);
                WarPath.TakeRoyAndAttack(mGame);
                Assert.True(mGame.Click("SelectFlagFromUI"));
                mGame.RunFrames(1);
                // The tap with the flag selected puts the allied soldier on the field at that
                // point.
                WarPath.Tap(mGame, new Vector3(8f, 0f, 6f));
                Assert.True(WarPath.Fight(mGame, () => WarPath.Units(SideTypeEnum.SideType_Attack).Exists(u => u.unitAttribute.UnitID == Soldier), 1));
                // The soldier's attack with the tech's bonus counted in.
                Assert.Equal(14u, WarPath.Units(SideTypeEnum.SideType_Attack).Find(u => u.unitAttribute.UnitID == Soldier).unitAttribute.ValueOfAttack);
                // Roy stays on the airship: only the soldier can wound a defender.
                Assert.True(WarPath.Fight(mGame, () => WarPath.Units(SideTypeEnum.SideType_Defence).Exists(u => u.unitAttribute.HP < u.unitAttribute.fullHP), 300));
            }
            finally
            {
                // Clears every answer and resets the world, then back to the homeland with empty
                // army and science notices, so the held soldiers and the tech are gone for the
                // next test.
                mGame.Server.Answers.Clear();
                GameServer.Replies.Reset();
                mGame.EnterHomeland();
                mGame.Send(new P_MC_ConfraternityArmyInfo_Ntf());
                mGame.Send(new P_MC_CharacterScience_Ntf());
                mGame.RunFrames(2);
            }
        }

        [Fact]
        public void AMemberTakesRoyIntoBosssRuinAndWinsItAndItIsMarkedPassed()
        {
            try
            {
                // Rogues membership, whose first ruin the test enters; the defenders are set for
                // the battle.
                InAlliance();
                WarPath.Defenders(1, 25500, 6500);
                OpenAllianceLand();
                Player.Tap(mGame, GameHomeland.gCtl.GetAllianceBuildingByType(ConfraternityStationType.CST_SECRETAREA));
                mGame.RunFrames(2);
                Assert.True(mGame.Click("GoToPage2"));
                mGame.RunFrames(1);
                Assert.True(mGame.Click("OnClickEnterBtn"));
                mGame.RunFrames(3);
                // Roy goes into the army template by his id.
                Assert.True(mGame.Click("TrySendHeroToTemplate", (int)WarPath.Roy));
                mGame.RunFrames(2);
                Assert.True(mGame.Click("CombatArmyTemplateFightButton"));
                mGame.RunFrames(2);
                mGame.Click("CombatArmyTemplateUI_BattleBtn");
                // Waits for the game to switch to the attack state with its controller made.
                Assert.True(mGame.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameAttack && GameAttack.gCtl != null, 1200));
                Assert.True(GameAttack.IsAllianceSecretRuin);
                Assert.Equal(BattleType.Instance, GameAttack.battleType);
                // Rogues' first ruin; the enter request must carry its id.
                ConfraternitySecretRuins boss = GameServer.Replies.World.FindAlliance(GameServer.World.RoguesID).Ruins[0];
                Assert.Equal(boss.id.GetValue(), mGame.Request<P_CZ_EnterConfraternitySecretRuins_Req>().id.GetValue());
                // The template used is kept, with Roy first.
                Assert.Equal(WarPath.Roy, GameManager.UserInfoMgr.LastUseCombatArmyTemplate[0].unitIndex.GetValue());

                // Roy, taken in the template, stands in the lineup and wins the ruin's battle: the
                // ruin is passed and the result leads home.
                WarPath.Attack(mGame);
                WarPath.DeployRoy(mGame, new Vector3(5f, 0f, 6f));
                // The battle runs until the result screen shows; by then the world marks the
                // player as having passed the ruin.
                Assert.True(WarPath.Fight(mGame, () => UnityEngine.Object.FindObjectOfType<UI_InstanceAccount_Data>() != null, 2400));
                Assert.Contains(boss.passedMembers, m => m.GetValue() == GameServer.Replies.CharID);
                // Runs the battle loop a fixed count with no stop condition before the result
                // screen is closed.
                WarPath.Fight(mGame, () => false, 80);
                Assert.True(mGame.Click("CloseAccountScore"));
                // Closing the result leads back to the homeland state.
                Assert.True(mGame.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand && GameHomeland.gCtl != null, 1200));

                // The members are told: back in the secret area, the ruin shows one member passed
                // and its Enter takes no touch.
                OpenAllianceLand();
                GameHomeland.gCtl.GetAllianceBuildingByType(ConfraternityStationType.CST_SECRETAREA).ClickMe();
                mGame.RunFrames(2);
                UI_SecretArea_Data area = Shown<UI_SecretArea_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_SecretArea);
                Assert.True(mGame.Click("GoToPage2"));
                mGame.RunFrames(1);
                Assert.Equal("1", area.SecretUpdate.PassNumLabel.text);
                // The Enter button's collider is off, so a touch cannot reach it.
                Assert.False(area.SecretUpdate.EnterBtn.collider.enabled);
            }
            finally
            {
                // The static ruin flag is cleared, or later battles would run as ruin battles.
                GameAttack.IsAllianceSecretRuin = false;
                mGame.Server.Answers.Clear();
                GameServer.Replies.Reset();
                mGame.EnterHomeland();
            }
        }

        /// <summary>
        /// The shown information box's text, or null while no box is shown, so waits on a message
        /// stay false until the box appears.
        /// </summary>
        private static string InformationBox()
        {
            UI_InformationBox_Data box = HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_InformationBox) as UI_InformationBox_Data;
            return box != null && box.gameObject.activeSelf ? box.Component_Update.BM.Label.text : null;
        }

        [Fact]
        public void FoundingIsRefusedForAnEmptyForbiddenOrOverlongName()
        {
            try
            {
                NewRun();
                UI_Alliance_List_Data list = OpenAllianceBuilding<UI_Alliance_List_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_List);
                mGame.RunFrames(2);
                UI_Alliance_Create_Data create = OpenFoundingForm();
                // Each bad name is refused in the client with its own message, without a request.
                create.Update.Input_Name.value = string.Empty;
                Assert.True(mGame.Click("Create"));
                Assert.Equal("Enter a name", mGame.ErrorMessage());
                create.Update.Input_Name.value = "Xbadword";
                Assert.True(mGame.Click("Create"));
                Assert.Equal("That name is not allowed", mGame.ErrorMessage());
                // The name is seventeen characters long.
                create.Update.Input_Name.value = "SeventeenLetters1";
                Assert.True(mGame.Click("Create"));
                Assert.Equal("Name too long", mGame.ErrorMessage());

                mGame.RunFrames(2);
                // No founding request went, after frames for one to have been sent.
                Assert.Null(mGame.Request<P_CM_CreateConfraternity_Req>());
            }
            finally
            {
                HomelandUIMnger.ShowHomelandBaseUI();
            }
        }

        [Fact]
        public void TheServersRefusalsOfASearchAJoinAndAFoundingLeaveThePlayerOutside()
        {
            try
            {
                NewRun();
                UI_Alliance_List_Data list = OpenAllianceBuilding<UI_Alliance_List_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_List);
                // Two alliances listed before the search.
                Assert.True(mGame.RunUntil(() => list.Update.Alliance_date_List.Count == 2));

                Assert.True(mGame.Click("ShowSearchUI"));
                mGame.RunFrames(2);
                UI_Alliance_Search_Data search = Shown<UI_Alliance_Search_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_Search);
                search.Update.Input_Obj.value = "Nobody";
                Assert.True(mGame.Click("SearchFun"));
                // The query for an unknown name comes back as the no-such-alliance error, and Join
                // stays hidden.
                Assert.True(mGame.RunUntil(() => mGame.ErrorMessage() == "No such alliance"));
                Assert.False(search.Update.Button_Join.gameObject.activeSelf);
                search.Update.Button_Close.gameObject.SendMessage("OnClick");
                mGame.RunFrames(2);

                // A row of the list opens that alliance's page; the alliance is gone when the player asks.
                Assert.True(mGame.Click("ShowChooseListItemFun"));
                mGame.RunFrames(2);
                search = Shown<UI_Alliance_Search_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_Search);
                P_MC_JoinConfraternity_Ack gone = new P_MC_JoinConfraternity_Ack();
                gone.code.SetValue(106);
                mGame.Server.Answers[P_CM_JoinConfraternity_Req.PROTO_ID] = gone;
                Assert.True(mGame.Click("JoinFun"));
                Assert.True(mGame.RunUntil(() => mGame.ErrorMessage() == "That alliance no longer exists"));
                mGame.Server.Answers.Remove(P_CM_JoinConfraternity_Req.PROTO_ID);
                // The refused join leaves the alliance's page open.
                Assert.True(search.gameObject.activeSelf);
                search.Update.Button_Close.gameObject.SendMessage("OnClick");
                mGame.RunFrames(2);

                P_MC_CreateConfraternity_Ack taken = new P_MC_CreateConfraternity_Ack();
                // The founding is refused with code 1.
                taken.code.SetValue(1);
                mGame.Server.Answers[P_CM_CreateConfraternity_Req.PROTO_ID] = taken;
                UI_Alliance_Create_Data create = OpenFoundingForm();
                Assert.True(mGame.Click("Create"));
                // Six frames for the request and its refusal.
                mGame.RunFrames(6);
                Assert.NotNull(mGame.Request<P_CM_CreateConfraternity_Req>());
                Assert.False(GameManager.UserInfoMgr.GetUserAllianceInfo().hasConfraternity);
                // The name may be null as well as empty when no alliance is known.
                Assert.Equal(string.Empty, GameManager.UserInfoMgr.GetUserAllianceInfo().briefInfo.name.GetValue() ?? string.Empty);
                Assert.Null(mGame.Request<P_CM_ModifyConfraternityDesc_Req>());
                Assert.True(create.gameObject.activeSelf);
                // The refused founding keeps the founding item.
                Assert.Equal(1u, GameManager.UserInfoMgr.getUserItemCount(FoundingItem));
            }
            finally
            {
                mGame.Server.Answers.Remove(P_CM_JoinConfraternity_Req.PROTO_ID);
                mGame.Server.Answers.Remove(P_CM_CreateConfraternity_Req.PROTO_ID);
                HomelandUIMnger.ShowHomelandBaseUI();
            }
        }

        [Fact]
        public void ADonationTheServerRefusesKeepsTheSoldierAndASecondClickWaitsForTheAnswer()
        {
            try
            {
                InAlliance();
                int soldiers = GameManager.UserInfoMgr.GetUnitCount(Soldier);
                UI_Alliance_Donate_Data donate = OpenDonations();
                Assert.True(mGame.Click("DonateArmy"));
                mGame.RunFrames(2);
                P_ZC_ConfraternityContributeArmy_Ack busy = new P_ZC_ConfraternityContributeArmy_Ack();
                // The first donation is refused with code 66.
                busy.code.SetValue(66);
                mGame.Server.Answers[P_CZ_ConfraternityContributeArmy_Req.PROTO_ID] = busy;
                Assert.True(mGame.Click("DonateUnit"));
                // The second click comes before the answer: only one request goes.
                Assert.True(mGame.Click("DonateUnit"));
                mGame.RunFrames(2);
                Assert.Single(mGame.Received, m => m.ID == P_CZ_ConfraternityContributeArmy_Req.PROTO_ID);
                Assert.True(mGame.RunUntil(() => mGame.ErrorMessage() == "Cannot send troops now"));
                // The refused donation keeps the soldier.
                Assert.Equal(soldiers, GameManager.UserInfoMgr.GetUnitCount(Soldier));

                // The answer came: the next click asks again; this time the request is over.
                P_ZC_ConfraternityContributeArmy_Ack over = new P_ZC_ConfraternityContributeArmy_Ack();
                // Now refused with code 22, which shows the request-is-over box.
                over.code.SetValue(22);
                mGame.Server.Answers[P_CZ_ConfraternityContributeArmy_Req.PROTO_ID] = over;
                Assert.True(mGame.Click("DonateUnit"));
                mGame.RunFrames(2);
                // After the answer the click sent a second request.
                Assert.Equal(2, mGame.Received.FindAll(m => m.ID == P_CZ_ConfraternityContributeArmy_Req.PROTO_ID).Count);
                UI_InformationBox_Data box = null;
                Assert.True(mGame.RunUntil(() => (box = HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_InformationBox) as UI_InformationBox_Data) != null
                    && box.gameObject.activeSelf));
                Assert.Equal("The request is over", box.Component_Update.BM.Label.text);
                Assert.Equal(soldiers, GameManager.UserInfoMgr.GetUnitCount(Soldier));
            }
            finally
            {
                mGame.Server.Answers.Remove(P_CZ_ConfraternityContributeArmy_Req.PROTO_ID);
                HomelandUIMnger.ShowHomelandBaseUI();
            }
        }

        /// <summary>
        /// The player founds Dragons from the alliance list and sees its main screen.
        /// </summary>
        private UI_Alliance_Main_Data FoundDragons()
        {
            // A new run for the founding item, then founding from the list with the form filled as
            // OpenFoundingForm leaves it.
            NewRun();
            OpenAllianceBuilding<UI_Alliance_List_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_List);
            mGame.RunFrames(2);
            OpenFoundingForm();
            Assert.True(mGame.Click("Create"));
            UI_Alliance_Main_Data main = null;
            // The wait ends only when the main screen shows the founder alone, so callers see the
            // founded alliance.
            Assert.True(mGame.RunUntil(() => (main = HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Alliance_Main) as UI_Alliance_Main_Data) != null
                && main.gameObject.activeSelf && main.Update.Alliance_Member.text == "1/20"));
            return main;
        }

        /// <summary>
        /// The homeland's building list, the alliance building's entry: the screen it opens.
        /// </summary>
        private T OpenAllianceBuilding<T>(UI_Manager.UI_ObjectType type) where T : UI_Base_Data
        {
            HomelandUIMnger.ShowHomelandBaseUI();
            // Screens closed for good go at the end of the frame, as a player's next touch comes later.
            mGame.RunFrames(1);
            // Emptied so the request checks after this step see only requests from opening the
            // building on.
            mGame.Received.Clear();
            // The building's entry is clicked at once when it is reachable; otherwise the building
            // list is opened first.
            if (!mGame.Click("ClickBuilding", (int)BuildingDetailType_Enum.BuildingDType_Alliance))
            {
                Assert.True(mGame.Click("OpenBuildingList"));
                mGame.RunFrames(2);
                Assert.True(mGame.Click("ClickBuilding", (int)BuildingDetailType_Enum.BuildingDType_Alliance));
            }
            mGame.RunFrames(2);
            return Shown<T>(type);
        }

        /// <summary>
        /// The donation screen: the player asks for count soldiers, the allies send them, the player
        /// takes them.
        /// </summary>
        private UI_Alliance_Donate_Data AskForSoldiersAndTakeThem(int count)
        {
            // The donation screen with Ann's request loaded.
            UI_Alliance_Donate_Data donate = OpenDonations();
            // One tap each, once the button is offered.
            Assert.True(mGame.RunUntil(() => mGame.Button("ApplyForAllyArmy") != null));
            Assert.True(mGame.Click("ApplyForAllyArmy"));
            mGame.RunFrames(2);
            // One soldier put in the request per click.
            for (int i = 0; i < count; i++)
            {
                Assert.True(mGame.Click("PutUnitInCommitList"));
            }
            Assert.True(mGame.Click("ConfirmApply"));
            // The box text shows the request went out; it must be closed before the take button
            // appears.
            Assert.True(mGame.RunUntil(() => InformationBox() == "Your request for troops is out"));
            Assert.True(mGame.Click("CloseApplyAllyArmyAndInfoBox"));
            Assert.True(mGame.RunUntil(() => mGame.Button("TakeAllyArmy") != null));
            Assert.True(mGame.Click("TakeAllyArmy"));
            // The take is done once the box says the troops are the player's.
            Assert.True(mGame.RunUntil(() => InformationBox() == "The allied troops are yours"));
            return donate;
        }

        private UI_Alliance_Donate_Data OpenDonations()
        {
            UI_Alliance_Main_Data main = OpenAllianceBuilding<UI_Alliance_Main_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_Main);
            // Opens the donation screen, which asks for the open troop requests.
            Assert.True(mGame.Click("DonateFun"));
            mGame.RunFrames(2);
            UI_Alliance_Donate_Data donate = Shown<UI_Alliance_Donate_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_Donate);
            Assert.NotNull(mGame.Request<P_CM_ListConfraternityContributeArmyInfo_Req>());
            // Ann of Rogues asks for one soldier.
            Assert.True(mGame.RunUntil(() => Request(donate) != null));
            return donate;
        }

        /// <summary>
        /// The donation screen's shown request that takes a donation; null while there is none.
        /// </summary>
        private static UI_Alliance_DonateList_Sub Request(UI_Alliance_Donate_Data donate)
        {
            // Rows of other requests, or hidden rows, are skipped; a row counts only if its button
            // donates.
            foreach (Transform row in donate.Update.DonateList.DonateList_grid.transform)
            {
                UI_Alliance_DonateList_Sub sub = row.GetComponent<UI_Alliance_DonateList_Sub>();
                if (row.gameObject.activeSelf && sub.Button.functionName == "DonateArmy")
                {
                    return sub;
                }
            }
            return null;
        }

        /// <summary>
        /// Opens the founding screen from the alliance list and fills in the name, intro and notice.
        /// </summary>
        private UI_Alliance_Create_Data OpenFoundingForm()
        {
            // The founding form opens from the alliance list.
            Assert.True(mGame.Click("ShowAllianceMainUI"));
            mGame.RunFrames(2);
            UI_Alliance_Create_Data create = Shown<UI_Alliance_Create_Data>(UI_Manager.UI_ObjectType.ResObject_Alliance_Create);
            create.Update.Input_Name.value = "Dragons";
            create.Update.Input_Intro.value = "Fire";
            create.Update.Input_BroadCast.value = "Meet at dawn";
            return create;
        }

        private T Shown<T>(UI_Manager.UI_ObjectType type) where T : UI_Base_Data
        {
            // Null when no screen of the type exists or it is hidden; the assert message names the
            // type.
            T screen = HomelandUIMnger.GetUIData(type) as T;
            Assert.True(screen != null && screen.gameObject.activeSelf, type + " is not shown");
            return screen;
        }

        /// <summary>
        /// The player is in no alliance, and the stand-in's world holds its alliances as they
        /// started: the server's notice tells the client.
        /// </summary>
        private void NotInAlliance()
        {
            // The world's alliances as they start, before its notices go to the client.
            ResetAlliances();
            // Only a client in an alliance is sent the eject notice.
            if (GameManager.UserInfoMgr.GetUserAllianceInfo().hasConfraternity)
            {
                // Out of the alliance the player was in: the client forgets its lists.
                mGame.Send(new P_MC_EjectConfraternity_Ntf());
            }
            GameServer.Replies.AllianceInfo().ForEach(mGame.Send);
            // Waits until the brief info is there and marks no alliance.
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.GetUserAllianceInfo().briefInfo != null
                && !GameManager.UserInfoMgr.GetUserAllianceInfo().hasConfraternity));
        }

        /// <summary>
        /// The player is a member of Rogues (at the rank given), led by Boss, with Ann: the server's
        /// notices, then the member list the client asks for.
        /// </summary>
        private void InAlliance(byte gradation = 0)
        {
            // The world's alliances as they start, then the player entered in Rogues at the rank
            // given.
            ResetAlliances();
            GameServer.World world = GameServer.Replies.World;
            world.Enter(world.FindAlliance(GameServer.World.RoguesID), gradation);
            GameServer.Replies.AllianceInfo().ForEach(mGame.Send);
            // The joined notice comes after the info notices.
            mGame.Send(new P_MC_JoinedConfraternity_Ntf());
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.GetUserAllianceInfo().hasConfraternity
                && GameManager.UserInfoMgr.GetUserAllianceInfo().briefInfo.currentMemeber.GetValue() == 3));
        }

        private static void ResetAlliances()
        {
            GameServer.World world = GameServer.Replies.World;
            // Out of any alliance, with contribution, techs and alliances cleared, then the
            // alliances of a new world put back.
            world.Leave();
            world.Contribution.count.SetValue(0);
            world.Contribution.contribute.SetValue(0);
            world.Sciences.Clear();
            world.Alliances.Clear();
            world.Alliances.AddRange(new GameServer.World().Alliances);
        }

        /// <summary>
        /// A new run's player, outside any alliance: the stand-in's world as it starts, with the
        /// founding item and a treasure map in the bag.
        /// </summary>
        private void NewRun()
        {
            NotInAlliance();
            // A fresh homeland; the founding item comes back in the bag with it, hence the wait.
            mGame.ResetHomeland();
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.getUserItemCount(FoundingItem) == 1));
        }
    }
}
