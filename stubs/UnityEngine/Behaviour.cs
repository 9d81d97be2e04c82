// Stand-in of the Unity engine: UnityEngine.Behaviour, a component that can be enabled or disabled.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		internal bool m_Enabled = true;

		public bool enabled
		{
			get { return this.m_Enabled; }
			set
			{
				if (this.m_Enabled == value)
				{
					return;
				}
				this.m_Enabled = value;
				PlayerLoop.EnabledChanged(this);
			}
		}
	}
}
