namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushEvolotionHero queues. Each derives from the guide step of the
    /// same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexHeroEvolotion
    {
        public class HomelandHeroButton : FenreBex.HomelandHeroButton { }
        public class HomelandWhichHeroAdvance : FenreBex.HomelandWhichHeroAdvance { }
        public class HeroAdvance : FenreBex.HeroAdvance { }
    }
}
