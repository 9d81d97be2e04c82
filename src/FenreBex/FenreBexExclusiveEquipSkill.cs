namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushExclusiveEquipSkill queues. Each derives from the guide step
    /// of the same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexExclusiveEquipSkill
    {
        public class HomelandHeroButton : FenreBex.HomelandHeroButton { }
        public class HomelandWhichHeroExclusiveEquipSkill : FenreBex.HomelandWhichHeroExclusiveEquipSkill { }
        public class ExclusiveEquipSkillPage : FenreBex.ExclusiveEquipSkillPage { }
        public class UpgradeExclusiveEquipSkill : FenreBex.UpgradeExclusiveEquipSkill { }
    }
}
