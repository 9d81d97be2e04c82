/*
 * A ProtoString whose DeepClone returns a new SysInfo set from GetValue.
 */
namespace inch.dramevo
{
	public class SysInfo : ProtoString
	{		
		public SysInfo DeepClone(){
			SysInfo tmp = new SysInfo();
			tmp.SetValue(this.GetValue());
			return tmp;
		}
	}
}
