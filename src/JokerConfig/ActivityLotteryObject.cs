/*
 * The lottery activity: it only parses Lottery parameters; record updates and open or close events
 * change nothing.
 */
using inch.dramevo;
using ActivityParameter;

namespace JokerConfig
{
    public class ActivityLotteryObject : ActivityObject
    {
        private Lottery lottery;

        public ActivityLotteryObject(ActivityInfo info) : base(info)
        {
            lottery = new Lottery(info.paramVec);
        }

        public override IActivityParameter GetParameter()
        {
            return lottery;
        }

        protected override void OnOpenImp()
        {

        }

        protected override void OnCloseImp()
        {

        }

        /// <summary>
        /// Ignores server records, so this object holds no per-player progress.
        /// </summary>
        public override void UpdateRecord(ActivityRecord record)
        {

        }

        protected override bool IsLimited()
        {
            return false;
        }
    }
}
