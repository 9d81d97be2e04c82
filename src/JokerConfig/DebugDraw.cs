using UnityEngine;

namespace JokerConfig
{
    /// <summary>
    /// Outlines for debugging the layout: cells of the defence grid and the bounds of buildings
    /// and slots, drawn as lines on the ground plane or as box edges.
    /// </summary>
    public static class DebugDraw
    {
        /// <summary>
        /// A width by height rectangle on the plane of pos, from pos towards +x and +z.
        /// </summary>
        public static void Rect(Vector3 pos, float width, float height, Color color)
        {
            Vector3 a = pos;
            Vector3 b = pos + new Vector3(width, 0, 0);
            Vector3 c = pos + new Vector3(width, 0, height);
            Vector3 d = pos + new Vector3(0, 0, height);
            Gizmos.color = color;
            Gizmos.DrawLine(a, b);
            Gizmos.DrawLine(b, c);
            Gizmos.DrawLine(c, d);
            Gizmos.DrawLine(d, a);
        }

        /// <summary>
        /// The twelve edges of the box between min and max.
        /// </summary>
        public static void Bounds(Vector3 min, Vector3 max, Color color)
        {
            Vector3[] c = new Vector3[8];
            for (int i = 0; i < 8; ++i)
            {
                c[i] = new Vector3((i & 1) == 0 ? min.x : max.x, (i & 2) == 0 ? min.y : max.y, (i & 4) == 0 ? min.z : max.z);
            }
            Gizmos.color = color;
            for (int i = 0; i < 8; ++i)
            {
                for (int bit = 1; bit < 8; bit <<= 1)
                {
                    if ((i & bit) == 0)
                    {
                        Gizmos.DrawLine(c[i], c[i | bit]);
                    }
                }
            }
        }
    }
}
