/*
 * Moves a camera rig after the object named Phy_Player_1 and widens the orthographic view as that
 * object speeds up. Awake runs Active, which polls for the object every 0.1 s and cancels the poll
 * once it is found; until then FixedUpdate does nothing. Each physics step, FollowPlayer moves
 * toward a point ahead of the player, or snaps onto it when oldEffect is set. CalculateSpeed then
 * measures that step's displacement, and the km/h value it stores sets the look-ahead on the next
 * step.
 */
using UnityEngine;

public class GameCamera : MonoBehaviour
{

    [SerializeField] private Camera myCamera;
    [SerializeField] private Transform audioListener;

    private Transform myTransform;

    [HideInInspector]
    public Transform player;

    private Vector3 oldPosition;

    [SerializeField] private float followSpeed = 1;

    public float size = 18;
    [SerializeField] private float maxSize = 36;
    [SerializeField] private float minSize = 18;

    [SerializeField]
    public bool oldEffect = false;

    private bool blurStart = false;

    private Vector3 targetPosition;

    private int kmh;

    private Rigidbody playerRig;

    public void Active()
    {
        SetMinSize(18);

        InvokeRepeating("FindPlayer", 0.1f, 0.1f);
    }

    private void Awake()
    {
        myTransform = transform;

        Active();
    }

    private void CalculateSpeed()
    {
        float fps = 1 / Time.deltaTime;
        float distance = (oldPosition - player.position).magnitude;
        

        distance *= fps;

        // Displacement per step times steps per second gives units per second. Times 3.6, this
        // reads as km/h when a unit is a metre, and the cast truncates it.
        kmh = (int)(distance * 3.6);

        oldPosition = player.position;

        // Size grows linearly and doubles minSize at 120 km/h. With minSize 18, 60 km/h gives 27
        // and 120 gives 36, before the clamp to minSize..maxSize.
        size = (minSize / 120.0f) * kmh + minSize;
        size = size <= maxSize ? size >= minSize ? size : minSize : maxSize;

        myCamera.orthographicSize = Mathf.Lerp(myCamera.orthographicSize, size, Time.deltaTime);
    }

    public void CloseBlur()
    {
        blurStart = false;
    }

    private void FindPlayer()
    {
        Debug.Log("FindPlayer");

        GameObject g = GameObject.Find("Phy_Player_1");
        if (g != null)
        {
            player = g.transform;
            // Seeding oldPosition here keeps the first speed reading from measuring the jump from
            // the zero vector.
            oldPosition = player.position;
            CancelInvoke("FindPlayer");
        }
    }

    private void FixedUpdate()
    {
        if (player != null)
        {
            FollowPlayer();
        }
    }

    private void FollowPlayer()
    {
        if (oldEffect == false)
        {
            // The look-ahead is 0.31 units per km/h along the player's facing, so at 100 km/h the
            // target sits 31 units ahead. Its y is floored at 0.
            targetPosition = player.position + (player.forward * (float)(kmh * 0.31));
            targetPosition.y = targetPosition.y >= 0 ? targetPosition.y : 0;

            myTransform.position = Vector3.Lerp(myTransform.position, targetPosition, Time.deltaTime * followSpeed);
        }
        else
        {
            targetPosition = player.position;
            targetPosition.y = targetPosition.y >= 0 ? targetPosition.y : 0;

            myTransform.position = targetPosition;
        }
        CalculateSpeed();
    }

    private void LateUpdate()
    {
    }

    public void OpenBlur()
    {
        blurStart = true;
    }

    public void Reset()
    {
        // This only sets the current value; the next CalculateSpeed lerps it back toward the
        // speed-based size.
        myCamera.orthographicSize = 18;
    }

    public void SetMinSize(float _minSize)
    {
        minSize = _minSize;
    }

    public void SetPosition(Vector3 position)
    {
        myTransform.position = position;
    }
}
