namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushHeroEnhanceAction queues. Each derives from the guide step of
    /// the same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexHeroEnhance
    {
        public class SelectHeroStrengthen : FenreBex.SelectHeroStrengthen { }
        public class SelectHeroStrengthen2 : FenreBex.SelectHeroStrengthen2 { }
    }
}
