/*
 * Feeds keyboard input to the car. Every frame, Steer turns the A and D keys into a steer value of
 * -1, 0 or 1, and Drive on the SimpleCarController receives it together with a forward flag.
 * Holding both keys sets forward to false, which the controller treats as reverse or brake, and
 * keeps the previous steer value. CheckFront is a separate obstacle probe that lowers maxSpeed and
 * picks an avoidance side.
 */
using UnityEngine;

public class PlayerCarControl : MonoBehaviour
{
    [SerializeField]
    private bool avoidTurnRight;
    [SerializeField]
    private bool avoidTurnLeft;
    private bool isAvoidObstacles;

    private Camera nguiCamera;

    private Transform checkFrontPoint;
    private RaycastHit hit;

    [SerializeField]
    private LayerMask layer = (1 << 11) | (1 << 0);

    private SimpleCarController simpleCarController;
    private bool turnRight;
    private bool turnLeft;
    private float steerInput;
    private bool forward;

    private int rightTouchID = 99;
    private int leftTouchID = 99;

    private void CheckFront()
    {
        avoidTurnLeft = false;
        avoidTurnRight = false;
        isAvoidObstacles = false;
        // The flags and the speed limit are reset on every call, so they hold only while something
        // is ahead; a hit halves the limit to 30.
        simpleCarController.maxSpeed = 60f;

        if (Physics.SphereCast(checkFrontPoint.position, 2f, checkFrontPoint.forward, out hit, 30F, layer))
        {
            string tagcheck = hit.collider.tag;

            // The approach vector is reflected off the surface and flattened, and the sign of the
            // cross product's y tells which way the bounce heads. In Unity's axes, Cross(forward,
            // right).y is +1, so a y of zero or more picks a right turn.
            Vector3 refHit = Vector3.Reflect(hit.point - checkFrontPoint.position, hit.normal);
            refHit.y = 0f;

            Vector3 cross = Vector3.Cross(hit.point - checkFrontPoint.position, refHit);

            if (cross.y >= 0f)
            {
                avoidTurnRight = true;
            }
            else if (cross.y < 0f)
            {
                avoidTurnLeft = true;
            }

            isAvoidObstacles = true;
            simpleCarController.maxSpeed = 30f;
        }
    }

    private void Start()
    {
        simpleCarController = GetComponent<SimpleCarController>();
    }

    private void Steer()
    {
        //PC control

        if (Input.GetKeyDown(KeyCode.A))
        {
            // The flags latch on key down and clear on key up, so each key's state lasts between
            // those two events.
            turnLeft = true;
        }
        else if (Input.GetKeyUp(KeyCode.A))
        {
            turnLeft = false;
        }

        if (Input.GetKeyDown(KeyCode.D))
        {
            turnRight = true;
        }
        else if (Input.GetKeyUp(KeyCode.D))
        {
            turnRight = false;
        }

        forward = true;

        if (turnLeft == false && turnRight == false)
        {
            steerInput = 0;
        }
        else if (turnLeft == true && turnRight == false)
        {
            steerInput = -1;
        }
        else if (turnLeft == false && turnRight == true)
        {
            steerInput = 1;
        }
        else if (turnLeft == true && turnRight == true)
        {
            // steerInput keeps its last value in this case.
            forward = false;
        }
    }

    private void Update()
    {
        Steer();

        simpleCarController.Drive(forward, steerInput);
    }
}
