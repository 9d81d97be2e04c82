/*
 * A ProtoString whose DeepClone returns a new MacAddress set from GetValue.
 */
namespace inch.dramevo
{
	public class MacAddress : ProtoString
	{		
		public MacAddress DeepClone(){
			MacAddress tmp = new MacAddress();
			tmp.SetValue(this.GetValue());
			return tmp;
		}
	}
}
