// Part of the stand-in for the Unity engine: UnityEngine.AI (agents keep their values; no navmesh).
namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination { get; set; }
		public float speed { get; set; } = 3.5f;
		public bool isStopped { get; set; }
		public Vector3 velocity { get; set; }
		public float remainingDistance { get { return Vector3.Distance(transform.position, destination); } }
		public bool SetDestination(Vector3 target) { destination = target; return false; }
		public void Stop() { isStopped = true; }
		public void Stop(bool stopUpdates) { isStopped = true; }
		public void Resume() { isStopped = false; }
	}

	public class NavMeshObstacle : Behaviour
	{
	}
}
