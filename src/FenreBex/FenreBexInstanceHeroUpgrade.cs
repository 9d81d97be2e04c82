namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushInstanceHeroUpgradeAction queues. Each derives from the guide
    /// step of the same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexInstanceHeroUpgrade
    {
        public class SelectMaxPassedInstanceLevel : FenreBex.SelectMaxPassedInstanceLevel { }
        public class SelectMaxPassedInstance : FenreBex.SelectMaxPassedInstance { }
    }
}
