/*
 * Byte-valued type whose DeepClone copies the held value into a new instance through GetValue and
 * SetValue.
 */
namespace inch.dramevo
{
public  class BinaryParamCombineType : BYTE
{
	public BinaryParamCombineType()
	{
	}
	public BinaryParamCombineType DeepClone()
	{
		BinaryParamCombineType newobj = new BinaryParamCombineType();
		newobj.SetValue(this.GetValue());
		return newobj;
	}
}


}
