using inch.dramevo;
using UnityEngine;

namespace Game.Tests
{
    /// <summary>
    /// What the shop, quest and mail tests do as the player and as the server around the live game:
    /// a click on a button, a tap on a building, the player's resources set by the server, the
    /// screens closed, the warehouse's entry of an item, a login again.
    /// </summary>
    public static class Player
    {
        /// <summary>
        /// A click on button as NGUI's UICamera gives it, then the frames that follow.
        /// </summary>
        public static void Click(LiveGame game, Component button)
        {
            button.gameObject.SendMessage("OnClick");
            game.RunFrames(3);
        }

        /// <summary>
        /// The server sets the player's diamonds, gold and crystal (as it answers a GM command).
        /// </summary>
        public static void SetResources(LiveGame game, uint diamond, uint gold, uint crystal)
        {
            uint[] amounts = { diamond, gold, crystal };
            for (byte type = 0; type < 3; type++)
            {
                P_ZC_GMAddRes_Ack set = new P_ZC_GMAddRes_Ack();
                set.resType.SetValue(type);
                set.resNum.SetValue(amounts[type]);
                game.Send(set);
            }
            game.RunFrames(3);
            game.RunUntil(() => GameManager.UserInfoMgr.HaveMoney((int)diamond) && !GameManager.UserInfoMgr.HaveMoney((int)diamond + 1)
                && GameManager.UserInfoMgr.MyResources.Res1 == gold && GameManager.UserInfoMgr.MyResources.Res2 == crystal, 100);
        }

        /// <summary>
        /// Back to the homeland with the server's new player's resources.
        /// </summary>
        public static void Leave(LiveGame game)
        {
            HomelandUIMnger.ShowHomelandBaseUI();
            SetResources(game, GameServer.Replies.Diamond, GameServer.Replies.Gold, GameServer.Replies.Crystal);
        }

        public static UI_HomeLand_Update_Interface Homeland
        {
            get { return ((UI_HomeLand_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_HomeLand)).Update_Interface; }
        }

        /// <summary>
        /// The screen message's warning line, emptied so that what a test does next shows in it.
        /// </summary>
        public static UILabel Warning
        {
            get
            {
                UILabel warning = GameManager._GMgr.UI_ScreenMessage.GetComponent<UI_ScreenMessage_Data>().Component_Update.Label_Error;
                warning.text = string.Empty;
                return warning;
            }
        }

        public static T Screen<T>(UI_Manager.UI_ObjectType type) where T : UI_Base_Data
        {
            return (T)HomelandUIMnger.GetUIData(type);
        }

        /// <summary>
        /// The warehouse's entry of the bag's item of that type (its button carries the item).
        /// </summary>
        public static UIButtonMessage_Plus BagEntry(uint typeId)
        {
            foreach (UIButtonMessage_Plus button in Object.FindObjectsOfType<UIButtonMessage_Plus>())
            {
                if (button.functionName == "OnClickNormalItem" && button.gameObject.activeInHierarchy)
                {
                    Item item = (Item)button.Par.Obj.GetType().GetField("item").GetValue(button.Par.Obj);
                    if (item.typeID.GetValue() == typeId)
                    {
                        return button;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The settings' switch of account (offered when the SDK has a logout): the game starts over at
        /// the login and comes back into the homeland with the character, as a player logging in again.
        /// </summary>
        public static void LogInAgain(LiveGame game)
        {
            System.Environment.SetEnvironmentVariable("GAME_SDK_LOGOUT", "1");
            try
            {
                HomelandUIMnger.ShowHomelandBaseUI();
                game.RunFrames(1);
                Xunit.Assert.True(game.Click("ShowSettingTypeUI"));
                game.RunFrames(2);
                Click(game, Screen<UI_Settings_Data>(UI_Manager.UI_ObjectType.ResObject_Settings).Update_Setting.SwitchAccount_Button);
                game.Received.Clear();
                Click(game, Screen<UI_ConfirmWnd_Data>(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd).WndUpdate.YNWndYesBtn);
                Xunit.Assert.True(game.RunUntil(() => game.Request<P_CM_SelectChar_Req>() != null, 3000));
                Xunit.Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand && GameHomeland.gCtl != null
                    && GameHomeland.gCtl.GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_Castle) != null, 3000));
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("GAME_SDK_LOGOUT", null);
            }
        }

        /// <summary>
        /// A tap on the building where the main camera shows it (its model's collider), once the
        /// camera's opening zoom (0.3 s) is over.
        /// </summary>
        public static void Tap(LiveGame game, IGameBuilding building)
        {
            EngineHost.RunFrame(0.5f);
            WarPath.Tap(game, building.Slot.transform.Find("C/Collider").position);
        }
    }
}
