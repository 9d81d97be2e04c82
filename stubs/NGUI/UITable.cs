// Stands in for UITable of the NGUI UI plug-in: lays its active children out in rows and columns
// sized by the widgets each child holds, rows going down, when Reposition is called or repositionNow is set.
using System.Collections.Generic;
using UnityEngine;

public class UITable : UIWidgetContainer
{
	public int columns = 0;
	public Vector2 padding = Vector2.zero;

	/// <summary>
	/// Each cell is as wide as the widest child of its column and as tall as the tallest child of
	/// its row, and each child's top left corner is put at the top left of its cell.
	/// </summary>
	protected override void Layout(List<Transform> list)
	{
		int count = list.Count;
		int cols = (columns > 0) ? columns : Mathf.Max(count, 1);
		int rows = (count + cols - 1) / cols;
		Vector4[] bounds = new Vector4[count];
		float[] colWidth = new float[cols];
		float[] rowHeight = new float[Mathf.Max(rows, 1)];

		for (int i = 0; i < count; ++i)
		{
			Transform t = list[i];
			Vector4 b = CalculateBounds(t);
			Vector3 s = t.localScale;
			b = new Vector4(b.x * s.x, b.y * s.y, b.z * s.x, b.w * s.y);
			bounds[i] = b;
			colWidth[i % cols] = Mathf.Max(colWidth[i % cols], b.z - b.x);
			rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], b.w - b.y);
		}

		float yOffset = 0f;
		for (int r = 0; r < rows; ++r)
		{
			float xOffset = 0f;
			for (int c = 0; c < cols && r * cols + c < count; ++c)
			{
				int i = r * cols + c;
				Transform t = list[i];
				Vector4 b = bounds[i];
				Vector3 pos = t.localPosition;
				pos.x = xOffset + padding.x - b.x;
				pos.y = -yOffset - padding.y - b.w;
				t.localPosition = pos;
				xOffset += colWidth[c] + padding.x * 2f;
			}
			yOffset += rowHeight[r] + padding.y * 2f;
		}
	}

	/// <summary>
	/// The rectangle (xMin, yMin, xMax, yMax) covered by the widgets under root, in root's space.
	/// Widgets are taken as centred on their position.
	/// </summary>
	static Vector4 CalculateBounds(Transform root)
	{
		UIWidget[] widgets = root.GetComponentsInChildren<UIWidget>();
		bool found = false;
		Vector4 b = Vector4.zero;
		for (int i = 0; i < widgets.Length; ++i)
		{
			UIWidget w = widgets[i];
			Vector3 pos = Vector3.zero;
			Vector3 scale = Vector3.one;
			for (Transform t = w.transform; t != null && t != root; t = t.parent)
			{
				Vector3 ls = t.localScale;
				pos = new Vector3(pos.x * ls.x, pos.y * ls.y, pos.z * ls.z) + t.localPosition;
				scale = new Vector3(scale.x * ls.x, scale.y * ls.y, scale.z * ls.z);
			}
			float hw = w.width * 0.5f * scale.x;
			float hh = w.height * 0.5f * scale.y;
			Vector4 wb = new Vector4(pos.x - hw, pos.y - hh, pos.x + hw, pos.y + hh);
			if (!found)
			{
				b = wb;
				found = true;
			}
			else
			{
				b = new Vector4(Mathf.Min(b.x, wb.x), Mathf.Min(b.y, wb.y), Mathf.Max(b.z, wb.z), Mathf.Max(b.w, wb.w));
			}
		}
		return b;
	}
}
