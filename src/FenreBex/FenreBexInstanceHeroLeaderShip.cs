namespace FenreBex
{
    /// <summary>
    /// The steps that QuestGuider.PushInstanceHeroLeaderShipAction queues. Each derives from the
    /// guide step of the same name, so GuideInstance keeps an instance of it for this guide alone.
    /// </summary>
    public static class FenreBexInstanceHeroLeaderShip
    {
        public class SelectInstanceHeroButton : FenreBex.SelectInstanceHeroButton { }
        public class HomelandWhichHeroLeaderShip : FenreBex.HomelandWhichHeroLeaderShip { }
        public class SelectResetPassiveSkill2 : FenreBex.SelectResetPassiveSkill2 { }
        public class SelectResetPassiveSkill3 : FenreBex.SelectResetPassiveSkill3 { }
        public class SelectResetPassiveSkill4 : FenreBex.SelectResetPassiveSkill4 { }
        public class SelectResetPassiveSkill5 : FenreBex.SelectResetPassiveSkill5 { }
    }
}
