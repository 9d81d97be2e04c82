namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushUpgradeCastleAction queues. Each derives from the guide step
    /// of the same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexUpdateCastle
    {
        public class SelectBuildingUpgrade : FenreBex.SelectBuildingUpgrade { }
    }
}
