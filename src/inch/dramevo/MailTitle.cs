/*
 * String type for mail titles. DeepClone copies the value into a new MailTitle.
 */
namespace inch.dramevo
{
	public class MailTitle : ProtoString
	{
		public MailTitle()
		{}

		public MailTitle DeepClone()
		{
			MailTitle other = new MailTitle(); other.SetValue(this.GetValue());
			return other;
		}
	}
}
