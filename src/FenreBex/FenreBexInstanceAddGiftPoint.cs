namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushInstanceHeroGiftAction queues. Each derives from the guide
    /// step of the same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexInstanceAddGiftPoint
    {
        public class SelectInstanceHeroButton : FenreBex.SelectInstanceHeroButton { }
        public class HomelandWhichHeroTalentGift : FenreBex.HomelandWhichHeroTalentGift { }
        public class SelectHeroTalentPoints2 : FenreBex.SelectHeroTalentPoints2 { }
        public class SelectHeroTalentPoints3 : FenreBex.SelectHeroTalentPoints3 { }
    }
}
