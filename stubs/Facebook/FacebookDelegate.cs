// Stand-in for the Facebook SDK for Unity (sign-in and sharing): only the types that src names.
// src makes no SDK call, so no user is ever signed in.

namespace Facebook
{
	public delegate void FacebookDelegate( FBResult result );
}
