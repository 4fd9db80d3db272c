/*
 * Click-to-move for a NavMesh agent that becomes a NavMesh obstacle when it arrives, so other
 * agents path around it.
 */
using UnityEngine;
using UnityEngine.AI;

public class MovePick : MonoBehaviour
{
    private NavMeshAgent agent;
    private NavMeshObstacle obstacle;

    void Start ()
    {
        agent = this.GetComponent<NavMeshAgent>();
        obstacle = this.GetComponent<NavMeshObstacle>();
        obstacle.enabled = false;
    }
	// Update is called once per frame
	void Update ()
    {
		if(Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 100))
            {
                // The agent and the obstacle are toggled as a pair, so only one is enabled at a
                // time.
                agent.enabled = true;
                obstacle.enabled = false;
                agent.SetDestination(hit.point);
            }
        }
        if (agent.enabled == true)
        {
            // The agent parks only when its remaining distance falls between 0.5 and 1 units.
            if (agent.remainingDistance < 1 && agent.remainingDistance > 0.5)
            {
                agent.Stop(true);
                agent.enabled = false;
                obstacle.enabled = true;
            }
        }
		
	}
}
