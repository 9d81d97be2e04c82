namespace inch.dramevo
{
	/// <summary>
	/// Name of a script function, carried as a string.
	/// </summary>
	public class FuncName : ProtoString
	{
		public FuncName DeepClone()
		{
			FuncName v = new FuncName();
			v.SetValue(GetValue());
			return v;
		}
	};
}
