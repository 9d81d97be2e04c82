// Stand-in of the Unity engine: UnityEngine.Gizmos (editor drawing: nothing is drawn; the colour is kept).
namespace UnityEngine
{
	public sealed class Gizmos
	{
		public static Color color { get; set; } = Color.white;

		public static void DrawLine(Vector3 from, Vector3 to)
		{
		}

		public static void DrawCube(Vector3 center, Vector3 size)
		{
		}
	}
}
