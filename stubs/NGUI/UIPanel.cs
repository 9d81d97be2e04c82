// Stands in for UIPanel of the NGUI UI plug-in: the panel that holds widgets, keeping its alpha,
// depth and clip region. Nothing is drawn or clipped.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
	public int depth = 0;
	public Vector4 baseClipRegion = new Vector4(0f, 0f, 300f, 200f);
}
