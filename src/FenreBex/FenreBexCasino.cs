namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushCasinoAction queues. Each derives from the guide step of the
    /// same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexCasino
    {
        public class SelectHomelandBuildingButton : FenreBex.SelectHomelandBuildingButton { }
        public class SelectHomelandWhichBuilding : FenreBex.SelectHomelandWhichBuilding { }
    }
}
