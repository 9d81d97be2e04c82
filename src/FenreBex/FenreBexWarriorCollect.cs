namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushUnitNumAction queues. Each derives from the guide step of the
    /// same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexWarriorCollect
    {
        public class SelectHomelandBuildingButton : FenreBex.SelectHomelandBuildingButton { }
        public class SelectHomelandWhichBuilding : FenreBex.SelectHomelandWhichBuilding { }
        public class SelectProduceUnit2 : FenreBex.SelectProduceUnit2 { }
    }
}
