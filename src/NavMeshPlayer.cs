using UnityEngine;
using UnityEngine.AI;

public class NavMeshPlayer : MonoBehaviour
{
    public Transform mTarget;      // where the cursor lands
    public NavMeshAgent mPlayer;   // our subject
	// Use this for initialization
	void Start ()
    {
        // The marker stays hidden until the first click hits a collider within 100 units.
        mTarget.gameObject.SetActive(false);     // hide!
    }
	
	// Update is called once per frame
	void Update ()
    {
		if(Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 100))
            {
                mTarget.gameObject.SetActive(true);
                mTarget.position = hit.point;
                // Enabled on every click so the agent is active before it receives the
                // destination.
                mPlayer.enabled = true;
                mPlayer.SetDestination(hit.point);
            }
        }
	}
}
