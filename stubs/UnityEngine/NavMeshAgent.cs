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

		public float angularSpeed { get; set; } = 120f;

		public float acceleration { get; set; } = 8f;

		public float stoppingDistance { get; set; }

		public float radius { get; set; } = 0.5f;

		public float height { get; set; } = 2f;

		public float baseOffset { get; set; }

		public bool updatePosition { get; set; } = true;

		public bool updateRotation { get; set; } = true;

		public bool autoBraking { get; set; } = true;

		public int walkableMask { get; set; } = -1;

		public int avoidancePriority { get; set; } = 50;

		public bool isStopped { get; private set; }

		public Vector3 velocity { get; set; }

		public Vector3 destination
		{
			get { return this.m_HasPath ? this.m_Destination : this.transform.position; }
			set { this.SetDestination(value); }
		}

		public bool hasPath
		{
			get { return this.m_HasPath; }
		}

		public bool pathPending
		{
			get { return false; }
		}

		public float remainingDistance
		{
			get { return this.m_HasPath ? Vector3.Distance(this.transform.position, this.m_Destination) : 0f; }
		}

		public bool SetDestination(Vector3 target)
		{
			this.m_Destination = target;
			this.m_HasPath = true;
			this.isStopped = false;
			return true;
		}

		public bool Warp(Vector3 newPosition)
		{
			this.transform.position = newPosition;
			this.m_HasPath = false;
			return true;
		}

		public void Stop()
		{
			this.isStopped = true;
			this.velocity = Vector3.zero;
		}

		public void Resume()
		{
			this.isStopped = false;
		}

		public void ResetPath()
		{
			this.m_HasPath = false;
		}

		internal override void EngineAwake()
		{
			PlayerLoop.AddTicking(this);
		}

		internal override void EngineUpdate()
		{
			if (!this.enabled || !this.m_HasPath || this.isStopped || !this.updatePosition)
			{
				return;
			}
			Vector3 pos = this.transform.position;
			Vector3 to = this.m_Destination - pos;
			float dist = to.magnitude;
			if (dist <= this.stoppingDistance || dist < 0.0001f)
			{
				this.velocity = Vector3.zero;
				return;
			}
			float step = Mathf.Min(this.speed * Time.deltaTime, dist - this.stoppingDistance);
			Vector3 dir = to / dist;
			this.velocity = dir * this.speed;
			this.transform.position = pos + dir * step;
			if (this.updateRotation && (dir.x != 0f || dir.z != 0f))
			{
				this.transform.rotation = Quaternion.LookRotation(new Vector3(dir.x, 0f, dir.z));
			}
		}
	}
}
