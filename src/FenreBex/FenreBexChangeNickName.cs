namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushChangeNickNameAction queues. Each derives from the guide step
    /// of the same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexChangeNickName
    {
        public class SelectChooseNickNameButton : FenreBex.SelectChooseNickNameButton { }
        public class SelectInputNameBox : FenreBex.SelectInputNameBox { }
        public class InputNameConfirmBtn : FenreBex.InputNameConfirmBtn { }
    }
}
