// Stand-in of the Unity engine: UnityEngine.Font, a named font asset (no glyphs are drawn).
namespace UnityEngine
{
	public sealed class Font : Object
	{
		public Font()
		{
		}
	}
}
