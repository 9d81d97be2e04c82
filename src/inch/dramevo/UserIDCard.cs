/*
 * Type built on ProtoString. DeepClone copies its value into a new UserIDCard.
 */
namespace inch.dramevo
{
	public class UserIDCard : ProtoString
	{
		public UserIDCard()
		{}

		public UserIDCard DeepClone()
		{
			UserIDCard other = new UserIDCard(); other.SetValue(this.GetValue());
			return other;
		}
	}
}
