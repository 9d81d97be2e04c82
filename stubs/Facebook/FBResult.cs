// Stand-in for the Facebook SDK for Unity (sign-in and sharing): only the types that src names.
// src makes no SDK call, so no user is ever signed in.

namespace Facebook
{
	/// <summary>
	/// The answer to an SDK call: the response body as JSON text, or an error.
	/// </summary>
	public class FBResult
	{
		public FBResult( string text, string error = null )
		{
			Text = text;
			Error = error;
		}

		public string Text { get; private set; }

		public string Error { get; private set; }
	}
}
