namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushHeroPVPAction queues. Each derives from the guide step of the
    /// same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexHeroPVP
    {
        public class SelectPVPFighting : FenreBex.SelectPVPFighting { }
        public class SelectPVPFighting2 : FenreBex.SelectPVPFighting2 { }
    }
}
