// Stand-in of the Unity engine: UnityEngine.NavMeshAgent. There is no navigation mesh here: an
// enabled agent walks its object in a straight line toward the destination at its speed, each
// frame, and stops within stoppingDistance.
namespace UnityEngine
{
	public sealed class NavMeshAgent : Behaviour
	{
		private Vector3 m_Destination;

		private bool m_HasPath;

		public float speed { get; set; } = 3.5f;

		public float stoppingDistance { get; set; }

		public Vector3 destination
		{
			get { return this.m_HasPath ? this.m_Destination : this.transform.position; }
			set { this.SetDestination(value); }
		}

		public bool SetDestination(Vector3 target)
		{
			this.m_Destination = target;
			this.m_HasPath = true;
			return true;
		}

		public bool Warp(Vector3 newPosition)
		{
			this.transform.position = newPosition;
			this.m_HasPath = false;
			return true;
		}

		internal override void EngineAwake()
		{
			PlayerLoop.AddTicking(this);
		}

		internal override void EngineUpdate()
		{
			if (!this.enabled || !this.m_HasPath)
			{
				return;
			}
			Vector3 pos = this.transform.position;
			Vector3 to = this.m_Destination - pos;
			float dist = to.magnitude;
			if (dist <= this.stoppingDistance || dist < 0.0001f)
			{
				return;
			}
			float step = Mathf.Min(this.speed * Time.deltaTime, dist - this.stoppingDistance);
			Vector3 dir = to / dist;
			this.transform.position = pos + dir * step;
			if (dir.x != 0f || dir.z != 0f)
			{
				this.transform.rotation = Quaternion.LookRotation(new Vector3(dir.x, 0f, dir.z));
			}
		}
	}
}
