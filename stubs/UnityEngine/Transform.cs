// Stand-in of the Unity engine: UnityEngine.Transform, position/rotation/scale in the object tree,
// local and world, with the parent and the ordered children.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform m_Parent;

		internal List<Transform> m_Children = new List<Transform>();

		internal Vector3 m_LocalPosition = Vector3.zero;

		internal Quaternion m_LocalRotation = Quaternion.identity;

		internal Vector3 m_LocalScale = Vector3.one;

		public bool hasChanged { get; set; }

		public Vector3 localPosition
		{
			get { return this.m_LocalPosition; }
			set
			{
				this.m_LocalPosition = value;
				this.hasChanged = true;
			}
		}

		public Quaternion localRotation
		{
			get { return this.m_LocalRotation; }
			set
			{
				this.m_LocalRotation = value;
				this.hasChanged = true;
			}
		}

		public Vector3 localScale
		{
			get { return this.m_LocalScale; }
			set
			{
				this.m_LocalScale = value;
				this.hasChanged = true;
			}
		}

		public Vector3 localEulerAngles
		{
			get { return this.m_LocalRotation.eulerAngles; }
			set { this.localRotation = Quaternion.Euler(value); }
		}

		public Vector3 position
		{
			get { return (object)this.m_Parent == null ? this.m_LocalPosition : this.m_Parent.TransformPoint(this.m_LocalPosition); }
			set { this.localPosition = (object)this.m_Parent == null ? value : this.m_Parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return (object)this.m_Parent == null ? this.m_LocalRotation : this.m_Parent.rotation * this.m_LocalRotation; }
			set { this.localRotation = (object)this.m_Parent == null ? value : Quaternion.Inverse(this.m_Parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return this.rotation.eulerAngles; }
			set { this.rotation = Quaternion.Euler(value); }
		}

		public Vector3 lossyScale
		{
			// World scale here is the per-axis product of the local scales up the chain, whatever
			// the parents' rotations. Unity takes lossyScale from the world matrix, so the two can
			// differ under a rotated parent with uneven scale. For example, a parent scaled (2, 1,
			// 1) with a child turned 90 degrees about z gives (2, 1, 1) here and about (1, 2, 1)
			// in Unity.
			get { return (object)this.m_Parent == null ? this.m_LocalScale : Vector3.Scale(this.m_Parent.lossyScale, this.m_LocalScale); }
		}

		public Vector3 right
		{
			get { return this.rotation * Vector3.right; }
			set { this.rotation = Quaternion.FromToRotation(Vector3.right, value); }
		}

		public Vector3 up
		{
			get { return this.rotation * Vector3.up; }
			set { this.rotation = Quaternion.FromToRotation(Vector3.up, value); }
		}

		public Vector3 forward
		{
			get { return this.rotation * Vector3.forward; }
			set { this.rotation = Quaternion.LookRotation(value); }
		}

		public Transform parent
		{
			get { return this.m_Parent; }
			set { this.SetParent(value, true); }
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while ((object)t.m_Parent != null)
				{
					t = t.m_Parent;
				}
				return t;
			}
		}

		public int childCount
		{
			get { return this.m_Children.Count; }
		}

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if ((object)parent == (object)this.m_Parent)
			{
				return;
			}
			for (Transform p = parent; (object)p != null; p = p.m_Parent)
			{
				if ((object)p == (object)this)
				{
					Debug.LogError("Can't set the parent of a transform to itself or one of its children");
					return;
				}
			}
			bool wasActive = this.gameObject.activeInHierarchy;
			Vector3 pos = this.position;
			Quaternion rot = this.rotation;
			Vector3 scale = this.lossyScale;
			if ((object)this.m_Parent != null)
			{
				this.m_Parent.m_Children.Remove(this);
			}
			this.m_Parent = parent;
			if ((object)parent != null)
			{
				parent.m_Children.Add(this);
			}
			if (worldPositionStays)
			{
				this.position = pos;
				this.rotation = rot;
				Vector3 ps = (object)parent == null ? Vector3.one : parent.lossyScale;
				this.localScale = new Vector3(Transform.Div(scale.x, ps.x), Transform.Div(scale.y, ps.y), Transform.Div(scale.z, ps.z));
			}
			bool nowActive = this.gameObject.activeInHierarchy;
			if (wasActive != nowActive)
			{
				PlayerLoop.ActiveChanged(this.gameObject, nowActive);
			}
		}

		private static float Div(float a, float b)
		{
			return b == 0f ? a : a / b;
		}

		public Transform GetChild(int index)
		{
			if (index < 0 || index >= this.m_Children.Count)
			{
				throw new UnityException("Transform child out of bounds");
			}
			return this.m_Children[index];
		}

		public Transform Find(string name)
		{
			if (name == null)
			{
				return null;
			}
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform found = null;
				foreach (Transform c in t.m_Children)
				{
					if (c.name == part)
					{
						found = c;
						break;
					}
				}
				if ((object)found == null)
				{
					return null;
				}
				t = found;
			}
			return t;
		}

		public Transform FindChild(string name)
		{
			return this.Find(name);
		}

		public IEnumerator GetEnumerator()
		{
			// This enumerates a copy of the child list taken when the loop starts, so a child
			// reparented or added during the loop does not change what is visited. Unity's
			// enumerator reads the live children by index.
			return new List<Transform>(this.m_Children).GetEnumerator();
		}

		public Vector3 TransformPoint(Vector3 position)
		{
			return this.position + this.rotation * Vector3.Scale(this.lossyScale, position);
		}

		public Vector3 InverseTransformPoint(Vector3 position)
		{
			Vector3 s = this.lossyScale;
			Vector3 p = Quaternion.Inverse(this.rotation) * (position - this.position);
			return new Vector3(Transform.Div(p.x, s.x), Transform.Div(p.y, s.y), Transform.Div(p.z, s.z));
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return this.rotation * direction;
		}

		public void Translate(Vector3 translation)
		{
			this.Translate(translation, Space.Self);
		}

		public void Translate(Vector3 translation, Space relativeTo)
		{
			if (relativeTo == Space.World)
			{
				this.position += translation;
			}
			else
			{
				this.position += this.TransformDirection(translation);
			}
		}

		public void Rotate(Vector3 eulerAngles)
		{
			this.Rotate(eulerAngles, Space.Self);
		}

		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(eulerAngles);
			if (relativeTo == Space.Self)
			{
				this.localRotation = this.localRotation * q;
			}
			else
			{
				this.rotation = q * this.rotation;
			}
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			this.Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);
		}

		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			if (relativeTo == Space.Self)
			{
				this.localRotation = this.localRotation * Quaternion.AngleAxis(angle, axis);
			}
			else
			{
				this.rotation = Quaternion.AngleAxis(angle, axis) * this.rotation;
			}
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			this.position = point + q * (this.position - point);
			this.rotation = q * this.rotation;
		}

		[System.Obsolete("use Transform.Rotate instead.")]
		public void RotateAround(Vector3 axis, float angle)
		{
			this.rotation = Quaternion.AngleAxis(angle, axis) * this.rotation;
		}

		public void LookAt(Transform target)
		{
			if ((object)target != null)
			{
				this.LookAt(target.position, Vector3.up);
			}
		}

		public void LookAt(Vector3 worldPosition)
		{
			this.LookAt(worldPosition, Vector3.up);
		}

		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 dir = worldPosition - this.position;
			if (dir.sqrMagnitude > 1E-10f)
			{
				this.rotation = Quaternion.LookRotation(dir, worldUp);
			}
		}
	}
}
