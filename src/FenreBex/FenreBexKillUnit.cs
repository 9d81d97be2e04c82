namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushKillUnitAction queues. Each derives from the guide step of
    /// the same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexKillUnit
    {
        public class SelectKillUnit : FenreBex.SelectKillUnit { }
        public class SelectKillUnit2 : FenreBex.SelectKillUnit2 { }
        public class SelectKillUnit3 : FenreBex.SelectKillUnit3 { }
        public class SelectKillUnit4 : FenreBex.SelectKillUnit4 { }
    }
}
