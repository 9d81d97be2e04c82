/*
 * A second lottery activity type with the same behaviour: Lottery parameters parsed at
 * construction, records and open or close events ignored.
 */
using inch.dramevo;
using ActivityParameter;

namespace JokerConfig
{
    public class ActivityLuaLotteryObject : ActivityObject
    {
        private Lottery lottery;

    public ActivityLuaLotteryObject(ActivityInfo info) : base(info)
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
