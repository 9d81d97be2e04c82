namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushAchieveAction queues. Each derives from the guide step of the
    /// same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexAchievementOpen
    {
        public class SelectAchieve : FenreBex.SelectAchieve { }
    }
}
