/// <summary>
/// Exception whose Message returns its fixed text field, not a constructor message.
/// </summary>
internal class MD5ParseException : System.Exception
{
	private string message="MD5ParseException";
	
	public MD5ParseException():
		base()
	{
	}
	
	public override string Message 
	{ 
		get 
		{ 
			return message; 
		} 
	}
}
