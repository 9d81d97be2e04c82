namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushFacebookAction queues. Each derives from the guide step of
    /// the same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexFacebook
    {
        public class SelectChatButton : FenreBex.SelectChatButton { }
        public class SelectFacebookButton : FenreBex.SelectFacebookButton { }
    }
}
