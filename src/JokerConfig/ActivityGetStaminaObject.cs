/*
 * The stamina-claim activity: it parses GetStamina parameters at construction and keeps the claim
 * count from server records.
 */
using inch.dramevo;
using ActivityParameter;

namespace JokerConfig
{
    public class ActivityGetStaminaObject : ActivityObject
    {
        GetStamina getStamina;
        uint mJoinCount;

        public ActivityGetStaminaObject(ActivityInfo info) : base(info)
        {
            getStamina = new GetStamina(info.paramVec);
        }

        public uint GetJoinCoount()
        {
            return mJoinCount;
        }

        public override IActivityParameter GetParameter()
        {
            return getStamina;
        }

        protected override void OnOpenImp()
        {
            
        }

        protected override void OnCloseImp()
        {
            
        }

        /// <summary>
        /// Only the times field of the record is used.
        /// </summary>
        public override void UpdateRecord(ActivityRecord record)
        {
            mJoinCount = record.times.GetValue();
            
        }

        /// <summary>
        /// Returns false, so the limitCount parsed into the parameters is not enforced by this
        /// method.
        /// </summary>
        protected override bool IsLimited()
        {
            return false;
        }
    }
}
