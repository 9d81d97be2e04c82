namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushPlaceDefendArmyAction queues. Each derives from the guide
    /// step of the same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexDefendArmy
    {
        public class SelectHomelandBuildingButton : FenreBex.SelectHomelandBuildingButton { }
        public class SelectHomelandWhichBuilding : FenreBex.SelectHomelandWhichBuilding { }
        public class SelectDefendArmy2 : FenreBex.SelectDefendArmy2 { }
        public class SelectDefendArmy3 : FenreBex.SelectDefendArmy3 { }
        public class SelectDefendArmy4 : FenreBex.SelectDefendArmy4 { }
        public class SelectDefendArmy5 : FenreBex.SelectDefendArmy5 { }
    }
}
