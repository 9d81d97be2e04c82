namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushEquipHeroAction queues. Each derives from the guide step of
    /// the same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class HERO_Buy
    {
        public class HomelandHeroButton : FenreBex.HomelandHeroButton { }
        public class SelectHerowearEquipment : FenreBex.SelectHerowearEquipment { }
        public class SelectHerowearEquipment2 : FenreBex.SelectHerowearEquipment2 { }
        public class SelectHerowearEquipment3 : FenreBex.SelectHerowearEquipment3 { }
        public class ReplaceEquipButton : FenreBex.ReplaceEquipButton { }
    }
}
