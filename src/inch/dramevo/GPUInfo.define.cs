/*
 * A ProtoString whose DeepClone returns a new GPUInfo set from GetValue.
 */
namespace inch.dramevo
{
	public class GPUInfo : ProtoString
	{		
		public GPUInfo DeepClone(){
			GPUInfo tmp = new GPUInfo();
			tmp.SetValue(this.GetValue());
			return tmp;
		}
	}
}
