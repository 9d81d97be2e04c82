using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Sends a NavMeshAgent through the destinations in order. Start queues their positions and sets
/// the first; Update hands out the next one once the character is within 0.5 of the current one.
/// The last destination stays set after the queue empties.
/// </summary>
public class YYSFinder : MonoBehaviour {
	NavMeshAgent agent;
    public Transform[] destinations;
    private Queue<Vector3> destQueue;

	// Use this for initialization
	void Start () {
		agent = GetComponent<NavMeshAgent>();
        destQueue = new Queue<Vector3>();
        for (int i = 0; i < destinations.Length; ++i)
        {
            // Positions are captured here, so moving a destination transform later has no effect.
            destQueue.Enqueue(destinations[i].position);
        }

        if ((agent != null) && (destQueue.Count > 0))
        {
            agent.destination = destQueue.Dequeue();
        }
	}
	
	// Update is called once per frame
	void Update () {
        if (destQueue.Count > 0)
        {
            // The distance uses only x and z, so height differences don't hold back advancing to
            // the next point.
            Vector2 charPos = new Vector2(transform.position.x, transform.position.z);
            Vector2 destPos = new Vector2(agent.destination.x, agent.destination.z);
            float dist = Vector2.Distance(charPos, destPos);
            if (dist <= 0.5f)
            {
                agent.destination = destQueue.Dequeue();
            }
        }
	}
}
