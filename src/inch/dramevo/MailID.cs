/*
 * Mail identifier built on QWORD. DeepClone copies its value into a new MailID.
 */
namespace inch.dramevo
{
	public class MailID : QWORD
	{
		public MailID()
		{}

		public MailID DeepClone()
		{
			MailID other = new MailID(); other.SetValue(this.GetValue());
			return other;
		}
	}
}
