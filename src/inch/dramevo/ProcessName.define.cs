/*
 * A ProtoString whose DeepClone returns a new ProcessName set from GetValue.
 */
namespace inch.dramevo
{
	public class ProcessName : ProtoString
	{		
		public ProcessName DeepClone(){
			ProcessName tmp = new ProcessName();
			tmp.SetValue(this.GetValue());
			return tmp;
		}
	}
}
