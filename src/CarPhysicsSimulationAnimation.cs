/*
 * Tilts a car's body model to suggest physics. Each physics step it pitches the body against the
 * speed change since the previous step and rolls it with the current steer angle, both read from
 * the SimpleCarController on the same object. Both angles are clamped and eased in through one
 * cached Euler vector whose y stays zero. Once a second, CheckVisible disables the component while
 * the car's screen point lies off screen, which stops FixedUpdate and freezes the pose.
 */
using UnityEngine;

public class CarPhysicsSimulationAnimation : MonoBehaviour
{
    [SerializeField] private UnityEngine.Transform carBodyModel;

    private UnityEngine.Camera mainCam;
    private UnityEngine.Transform myTransform;

    private float speedFluctuationDifference;
    private float lastSpeed;

    private bool reset = true;
    private bool visible = true;

    [SerializeField] private float maxZ = 10;
    [SerializeField] private float minZ = -10;
    [SerializeField] private float maxX = 5;
    [SerializeField] private float minX = -5;

    private SimpleCarController simpleCarController;

    private Vector3 carBodyModelLocalEulerAngles;

    private void CheckVisible()
    {
        Rect rect = new Rect(0, 0, Screen.width, Screen.height);
        // Invokes keep running on a disabled MonoBehaviour, which is what lets this check turn the
        // component back on.
        Vector3 screenPosition = mainCam.WorldToScreenPoint(myTransform.position);

        if (!rect.Contains(screenPosition))
        {
            visible = false;
            this.enabled = false;
        }
        else
        {
            visible = true;
            this.enabled = true;
        }
    }

    private void FixedUpdate()
    {
        SimulationX();
        SimulationZ();
    }

    private void SimulationX()
    {
        speedFluctuationDifference = simpleCarController.CurrentSpeed - lastSpeed;

        lastSpeed = simpleCarController.CurrentSpeed;

        // The speed change per step is scaled by 2 times maxX: with maxX 5, a gain of 0.3 gives 3
        // degrees, and a gain of 1 gives 10, which the clamp below cuts to 5.
        float angle = 2.0f * speedFluctuationDifference * maxX;

        angle = angle <= maxX ? angle >= minX ? angle : minX : maxX;

        // Inside FixedUpdate, Time.deltaTime is the fixed step, so 0.02 × 5 moves the angle 10% of
        // the way each step.
        carBodyModelLocalEulerAngles.x = Mathf.LerpAngle(carBodyModelLocalEulerAngles.x, -angle, Time.deltaTime * 5);
        carBodyModel.localEulerAngles = carBodyModelLocalEulerAngles;
    }

    private void SimulationZ()
    {
        // Saturates fast: with maxZ 10, a steer angle of 0.25 gives 5, and anything from 0.5
        // degrees up is clamped to 10.
        float closeness = 2.0f * simpleCarController.CurrentSteerAngle * maxZ;

        closeness = closeness <= maxZ ? closeness >= minZ ? closeness : minZ : maxZ;

        carBodyModelLocalEulerAngles.z = Mathf.LerpAngle(carBodyModelLocalEulerAngles.z, closeness, Time.deltaTime * 5);
        carBodyModel.localEulerAngles = carBodyModelLocalEulerAngles;
    }

    private void Start()
    {
        simpleCarController = GetComponent<SimpleCarController>();
        
        myTransform = transform;
        mainCam = Camera.main;

        InvokeRepeating("CheckVisible", 1f, 1f);
    }
}
