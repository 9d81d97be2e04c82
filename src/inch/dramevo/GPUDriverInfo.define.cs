/*
 * A ProtoString whose DeepClone returns a new GPUDriverInfo set from GetValue.
 */
namespace inch.dramevo
{
	public class GPUDriverInfo : ProtoString
	{		
		public GPUDriverInfo DeepClone(){
			GPUDriverInfo tmp = new GPUDriverInfo();
			tmp.SetValue(this.GetValue());
			return tmp;
		}
	}
}
