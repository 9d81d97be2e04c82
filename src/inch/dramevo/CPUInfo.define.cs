/*
 * A ProtoString whose DeepClone returns a new CPUInfo set from GetValue.
 */
namespace inch.dramevo
{
	public class CPUInfo : ProtoString
	{		
		public CPUInfo DeepClone(){
			CPUInfo tmp = new CPUInfo();
			tmp.SetValue(this.GetValue());
			return tmp;
		}
	}
}
