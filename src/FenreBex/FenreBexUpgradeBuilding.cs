namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushUpGradeBuildingActionEx and PushUpGradeBuildingAction queue.
    /// Each derives from the guide step of the same name, so GuideInstance keeps an instance of it
    /// for this guide alone.
    /// </summary>
    public static class FenreBexUpgradeBuilding
    {
        public class SelectBuildingUpgrade : FenreBex.SelectBuildingUpgrade { }
        public class SelectBuildingUpgrade2 : FenreBex.SelectBuildingUpgrade2 { }
        public class SelectBuildingUpgrade3 : FenreBex.SelectBuildingUpgrade3 { }
        public class SelectBuildingUpgrade4 : FenreBex.SelectBuildingUpgrade4 { }
    }
}
