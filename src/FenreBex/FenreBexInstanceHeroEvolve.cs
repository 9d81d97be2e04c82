namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushInstanceHeroEvolveAction queues. Each derives from the guide
    /// step of the same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexInstanceHeroEvolve
    {
        public class SelectInstanceHeroButton : FenreBex.SelectInstanceHeroButton { }
        public class HomelandWhichHeroAdvance : FenreBex.HomelandWhichHeroAdvance { }
        public class HeroAdvance : FenreBex.HeroAdvance { }
    }
}
