using UnityEngine;

[System.Serializable]
public class PatrolBehavior : MonoBehaviour {
	public Transform[] waypoints;
	public float speed = 2;
	private int next;

	// While enabled, the enemy walks to each waypoint in turn, round and round.
	public virtual void Update () {
		transform.position = Vector3.MoveTowards(transform.position, waypoints[next].position, speed * Time.deltaTime);
		if (Vector3.Distance(transform.position, waypoints[next].position) == 0)
			next = (next + 1) % waypoints.Length;
	}
}
