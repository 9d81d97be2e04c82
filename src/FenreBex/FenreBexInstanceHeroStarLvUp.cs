namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushInstanceHeroStarLvUp queues. Each derives from the guide step
    /// of the same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexInstanceHeroStarLvUp
    {
        public class SelectInstanceHeroButton : FenreBex.SelectInstanceHeroButton { }
        public class HeroStarLvUpBtn : FenreBex.HeroStarLvUpBtn { }
    }
}
