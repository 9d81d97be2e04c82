namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushUpgradeUnitSkill queues. Each derives from the guide step of
    /// the same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexUpGradeUnitSkill
    {
        public class SelectHomelandBuildingButton : FenreBex.SelectHomelandBuildingButton { }
        public class SelectHomelandWhichBuilding : FenreBex.SelectHomelandWhichBuilding { }
        public class UpgradeUnitSkillIndex : FenreBex.UpgradeUnitSkillIndex { }
        public class UpgradeUnitSkill : FenreBex.UpgradeUnitSkill { }
    }
}
