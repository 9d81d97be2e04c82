/*
 * A ProtoString whose DeepClone returns a new MD5String set from GetValue.
 */
namespace inch.dramevo
{
	public class MD5String : ProtoString
	{		
		public MD5String DeepClone(){
			MD5String tmp = new MD5String();
			tmp.SetValue(this.GetValue());
			return tmp;
		}
	}
}
