namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushInstanceHeroEnhanceAction queues. Each derives from the guide
    /// step of the same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexInstanceHeroEnhance
    {
        public class SelectInstanceHeroButton : FenreBex.SelectInstanceHeroButton { }
        public class HomelandWhichHeroSkill : FenreBex.HomelandWhichHeroSkill { }
        public class SelectHeroTalentPoints2 : FenreBex.SelectHeroTalentPoints2 { }
        public class UpgradeHeroSkill : FenreBex.UpgradeHeroSkill { }
    }
}
