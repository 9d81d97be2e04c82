namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushContributeConfraternityAmry queues. Each derives from the
    /// guide step of the same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexConfraternityDonateArmy
    {
        public class SelectAllianceBuilding : FenreBex.SelectAllianceBuilding { }
        public class PointAtDonateButton : FenreBex.PointAtDonateButton { }
        public class PointAtApplyAllyArmyButton : FenreBex.PointAtApplyAllyArmyButton { }
    }
}
