using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The shops' way in: a building's screen opened from the homeland's building list.
    /// </summary>
    public static class ShopPath
    {
        public static T OpenBuilding<T>(LiveGame game, BuildingDetailType_Enum building, UI_Manager.UI_ObjectType screen) where T : UI_Base_Data
        {
            Player.Click(game, Player.Homeland.Button_Open_BuildingList);
            foreach (UI_HomeLand_BuildingList_Sub entry in Player.Homeland.BuildingSubList)
            {
                if (entry.gameObject.activeSelf && entry.Button.Par.Obj is int type && type == (int)building)
                {
                    Player.Click(game, entry.Button);
                }
            }
            return Player.Screen<T>(screen);
        }
    }
}
