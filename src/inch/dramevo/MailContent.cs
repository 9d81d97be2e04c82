/*
 * String type for mail bodies. DeepClone copies the value into a new MailContent using GetValue
 * and SetValue.
 */
namespace inch.dramevo
{
	public class MailContent : ProtoString
	{
		public MailContent()
		{}

		public MailContent DeepClone()
		{
			MailContent other = new MailContent(); other.SetValue(this.GetValue());
			return other;
		}
	}
}
