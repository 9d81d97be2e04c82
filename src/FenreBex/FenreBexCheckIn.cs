namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushCheckInAction queues. Each derives from the guide step of the
    /// same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexCheckIn
    {
        public class SelectCheckInButton : FenreBex.SelectCheckInButton { }
        public class SelectCheckInReward : FenreBex.SelectCheckInReward { }
    }
}
