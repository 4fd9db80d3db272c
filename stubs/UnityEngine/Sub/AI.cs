// Part of the stand-in for the Unity engine: UnityEngine.AI (agents keep their values; no navmesh).
namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination { get; set; }
		public float speed { get; set; } = 3.5f;
		public float angularSpeed { get; set; } = 120f;
		public float acceleration { get; set; } = 8f;
		public float stoppingDistance { get; set; }
		public bool isStopped { get; set; }
		public bool updateRotation { get; set; } = true;
		public Vector3 velocity { get; set; }
		public float remainingDistance { get { return Vector3.Distance(transform.position, destination); } }
		public bool hasPath { get { return false; } }
		public bool SetDestination(Vector3 target) { destination = target; return false; }
		public void Stop() { isStopped = true; }
		public void Stop(bool stopUpdates) { isStopped = true; }
		public void Resume() { isStopped = false; }
		public bool Warp(Vector3 newPosition) { transform.position = newPosition; return true; }
	}

	public class NavMeshObstacle : Behaviour
	{
		public bool carving { get; set; }
	}
}
