/*
 * A ProtoString whose DeepClone returns a new IPAddress set from GetValue.
 */
namespace inch.dramevo
{
	public class IPAddress : ProtoString
	{		
		public IPAddress DeepClone(){
			IPAddress tmp = new IPAddress();
			tmp.SetValue(this.GetValue());
			return tmp;
		}
	}
}
