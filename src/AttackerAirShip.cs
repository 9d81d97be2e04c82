using UnityEngine;

public class AttackerAirShip : MonoBehaviour
{
	private Transform tm;
	private Vector3 targetOrigin;
	private Vector3 targetPosition;
	private float targetRadius;
	private float changeTarTime;

	void Start()
	{
		tm = transform;
		targetPosition = Vector3.zero;
		targetRadius = 10;
	}

	public Vector3 Pos
	{
		get { return tm.position; }
	}

	/// <summary>
	/// Picks a random point within radius of tarPos. If both random ints are 0, the offset stays
	/// zero and the target is the centre.
	/// </summary>
	public void SetMoveTarget(Vector3 tarPos, float radius)
	{
		targetOrigin = tarPos;
		targetRadius = radius;

		Vector3 offset = new Vector3();
		// The int overload of Random.Range excludes the upper bound, so values run from -100 to
		// 99.
		offset.x = Random.Range(-100, 100);
		offset.z = Random.Range(-100, 100);
		offset.Normalize();
		offset *= Random.Range(0f, radius);
		targetPosition = targetOrigin + offset;
	}

	void Update()
	{
		// Steering ignores height, so the ship turns only in the horizontal plane.
		Vector3 toTarget = targetPosition - tm.position;
		toTarget.y = 0;
		float distance = toTarget.magnitude;
		// The turn rate shrinks with distance, so the ship settles into a circle of radius about
		// 4.4 around its target and never gets closer; a new target is picked inside 5.
		if (distance > 5f)
		{
			toTarget.Normalize();
			float turnFactor = 15f;
			// Turns faster when far away; at distance 30 the slerp factor is 30 / 15 × deltaTime ×
			// 0.1.
			float t = distance / turnFactor * Time.deltaTime * 0.1f;
			tm.rotation = Quaternion.Slerp(tm.rotation, Quaternion.LookRotation(toTarget), t);
		}
		else
		{
			// A new random target is picked once the ship is within 5 of it.
			changeTarTime = 0;

			Vector3 offset = new Vector3();
			offset.x = Random.Range(-100, 100);
			offset.z = Random.Range(-100, 100);
			offset.Normalize();
			offset *= Random.Range(0f, targetRadius);
			targetPosition = targetOrigin + offset;
		}

		// Forward speed is constant at 0.2 units per second, whatever the distance.
		tm.position += tm.forward * Time.deltaTime * 0.2f;
		changeTarTime += Time.deltaTime;
	}
}
