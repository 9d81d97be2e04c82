/*
 * Access mask type built on BYTE. DeepClone copies its value into a new UserAccessMask.
 */
namespace inch.dramevo
{
	public class UserAccessMask : BYTE
	{
		public UserAccessMask()
		{}

		public UserAccessMask DeepClone()
		{
			UserAccessMask other = new UserAccessMask(); other.SetValue(this.GetValue());
			return other;
		}
	}
}
