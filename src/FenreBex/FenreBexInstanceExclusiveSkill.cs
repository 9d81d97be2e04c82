namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushInstanceExclusiveSkill queues. Each derives from the guide
    /// step of the same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexInstanceExclusiveSkill
    {
        public class SelectInstanceHeroButton : FenreBex.SelectInstanceHeroButton { }
        public class HomelandWhichHeroExclusiveEquipSkill : FenreBex.HomelandWhichHeroExclusiveEquipSkill { }
        public class ExclusiveEquipSkillPage : FenreBex.ExclusiveEquipSkillPage { }
        public class UpgradeExclusiveEquipSkill : FenreBex.UpgradeExclusiveEquipSkill { }
    }
}
