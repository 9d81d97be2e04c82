namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushSellEquipAction queues. Each derives from the guide step of
    /// the same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexSellEquip
    {
        public class SelectHomelandBuildingButton : FenreBex.SelectHomelandBuildingButton { }
        public class SelectHomelandWhichBuilding : FenreBex.SelectHomelandWhichBuilding { }
        public class SelectWareEquipButton : FenreBex.SelectWareEquipButton { }
        public class SelectWareHouseEquip : FenreBex.SelectWareHouseEquip { }
        public class SelectWareHouseSell : FenreBex.SelectWareHouseSell { }
    }
}
