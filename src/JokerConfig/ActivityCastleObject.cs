/*
 * Activity object for the castle level-up activity. It parses its parameters from the info's
 * paramVec once at construction, takes its join count from each record update, and reports itself
 * as never limited. Opening and closing do nothing extra.
 */
using inch.dramevo;

namespace JokerConfig
{
	public class ActivityCastleObject : ActivityObject
	{
		private ActivityParameter.CastleLvUp castle = null;
		private uint mJoinCount = 0;
		
		public ActivityCastleObject(ActivityInfo info) : base(info)
		{
			castle = new ActivityParameter.CastleLvUp(info.paramVec);
		}
		
		public uint GetJoinCoount() { return mJoinCount; }
		public override ActivityParameter.IActivityParameter GetParameter() { return castle; }
		protected override void OnOpenImp() {}
		protected override void OnCloseImp() {}
		public override void UpdateRecord( ActivityRecord record ) 
		{ 
			// The join count is replaced by the record's times value on each update, not added to.
			mJoinCount = record.times.GetValue(); 
		}
		
		protected override bool IsLimited() { return false; }
	}
}
