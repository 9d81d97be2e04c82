namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushWorkerNumAction queues. Each derives from the guide step of
    /// the same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexWorkersNum
    {
        public class SelectBuyWorkers : FenreBex.SelectBuyWorkers { }
        public class SelectBuyWorkers2 : FenreBex.SelectBuyWorkers2 { }
    }
}
