namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushInstanceActionEx, PushInstanceAction and
    /// PushMaxInstanceAction queue. Each derives from the guide step of the same name, so
    /// GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexInstance
    {
        public class HomelandAttackButton : FenreBex.HomelandAttackButton { }
        public class InstanceChallengeButton : FenreBex.InstanceChallengeButton { }
        public class InstanceLevel : FenreBex.InstanceLevel { }
        public class InstancePage : FenreBex.InstancePage { }
        public class EnterInstance : FenreBex.EnterInstance { }
        public class InstanceMaxLevel : FenreBex.InstanceMaxLevel { }
        public class SelectMaxInstance4 : FenreBex.SelectMaxInstance4 { }
    }
}
