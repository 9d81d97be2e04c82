// Stand-in of the Unity engine: UnityEngine.LineRenderer. Nothing is drawn: it keeps its points,
// widths and colours.
namespace UnityEngine
{
	public sealed class LineRenderer : Renderer
	{
		private Vector3[] m_Positions = new Vector3[0];

		/// <summary>
		/// Here the widths and colours change only through SetWidth and SetColors. Unity also lets
		/// these four properties be set directly.
		/// </summary>
		public float startWidth { get; private set; } = 1f;

		public float endWidth { get; private set; } = 1f;

		public Color startColor { get; private set; } = Color.white;

		public Color endColor { get; private set; } = Color.white;

		public void SetVertexCount(int count)
		{
			System.Array.Resize(ref this.m_Positions, count < 0 ? 0 : count);
		}

		public void SetPosition(int index, Vector3 position)
		{
			if (index < 0 || index >= this.m_Positions.Length)
			{
				Debug.LogError("LineRenderer.SetPosition index out of bounds!");
				return;
			}
			this.m_Positions[index] = position;
		}

		public void SetWidth(float start, float end)
		{
			this.startWidth = start;
			this.endWidth = end;
		}

		public void SetColors(Color start, Color end)
		{
			this.startColor = start;
			this.endColor = end;
		}

		internal override void CopiedFrom(Component original)
		{
			base.CopiedFrom(original);
			this.m_Positions = (Vector3[])this.m_Positions.Clone();
		}
	}
}
