/*
 * Event for a hero skill level-up; two args match only when both the unit index and the current
 * level are equal.
 */
using UnityEngine;
namespace JokerEvent
{
	public class UpgradeHeroSkillLvEvt : JEvent
	{
		public UpgradeHeroSkillLvEvt():base(Joker_Event_Type.UpgradeHeroSkillLv)
		{
			arg = new UpgradeHeroSkillLvArgs();
		}
	}
	public class UpgradeHeroSkillLvArgs : EventArgs
	{
		public ushort unitIndex;
		public byte currLv;
		public UpgradeHeroSkillLvArgs()
		{
		}

		/// <summary>
		/// An args object of another type never matches.
		/// </summary>
		public override bool ArgEquals(EventArgs arg)
		{
			UpgradeHeroSkillLvArgs a = arg as UpgradeHeroSkillLvArgs;
			if(a == null)
				return false;

			bool result = false;
			result = (unitIndex==a.unitIndex && currLv==a.currLv);

			return result;
		}
	}
}
