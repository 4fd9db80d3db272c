/*
 * Drives a Rigidbody car through WheelColliders. Drive, called by input code, only records motor
 * torque, braking and steer input. FixedUpdate then reads signed forward speed, pushes the body
 * down, eases the steer angle toward a speed-limited target and writes torque, brake and steer to
 * the axles. Update separately backs the car up when it stays stalled, and twists it upright after
 * it stays tilted past 90 degrees for 3 seconds. BeDestroy latches a state that ignores input and
 * brakes driven axles.
 */
using System;
using UnityEngine;

public class SimpleCarController : MonoBehaviour
{
    public float CurrentMotorTorque { get; set; }

    /// <summary>
    /// Signed: this is the local z component of velocity, negative while rolling backward.
    /// </summary>
    public float CurrentSpeed { get; set; }

    public float CurrentSteerAngle { get; private set; }

    public float SpeedFactor { get; private set; }

    [SerializeField]
    private float maxMotorTorque;

    [SerializeField]
    private AxleInfo[] axleInfos;

    private Rigidbody myRigidbody;

    private Transform myTransform;

    [SerializeField]
    private Vector3 centerOfMass = new Vector3(0, 0, 0.5f);

    [SerializeField]
    private float antiRoll = 5000.0f;

    [SerializeField]
    public float maxSpeed = 60f;

    [Range(0f, 0.5f)]
    [SerializeField]
    private float maxSpeedSteerResponse = 0.5f;

    [Range(0f, 1f)]
    [SerializeField]
    private float maxSpeedSteerAngle = 0.23f;

    [SerializeField]
    private float steeringResponseSpeed = 200f;

    [SerializeField]
    public float maxSteerAngle = 28f;

    [SerializeField]
    private int downForce = 45000;

    private float nowRolloverAngle;
    private bool autoRollover;
    [SerializeField]
    private float rolloverForce;
    private float rolloverTime;

    [SerializeField]
    private bool autoBackUp;

    private void AddDownForce()
    {
        myRigidbody.AddForce(new Vector3(0, -downForce, 0));
    }

    private void AntiRollBar(AxleInfo axleInfo)
    {
        float travelL = 1.0f;
        float travelR = 1.0f;

        WheelHit hit;

        bool grounded0 = axleInfo.leftWheel.wheelCollider.GetGroundHit(out hit);
        if (grounded0)
        {
            // Fraction of suspension travel: the contact's depth below the wheel minus the radius,
            // over suspensionDistance. A wheel off the ground keeps 1.
            travelL = (-axleInfo.leftWheel.transform.InverseTransformPoint(hit.point).y - axleInfo.leftWheel.wheelCollider.radius) / axleInfo.leftWheel.wheelCollider.suspensionDistance;
        }

        bool grounded1 = axleInfo.rightWheel.wheelCollider.GetGroundHit(out hit);
        if (grounded1)
        {
            travelR = (-axleInfo.rightWheel.transform.InverseTransformPoint(hit.point).y - axleInfo.rightWheel.wheelCollider.radius) / axleInfo.rightWheel.wheelCollider.suspensionDistance;
        }

        // The travel difference times antiRoll gives equal and opposite forces. With travelL 0.8,
        // travelR 0.4 and antiRoll 5000, the left wheel gets 2000 down and the right wheel 2000
        // up.
        float targetLeftRightAngle = (travelL - travelR) * antiRoll;

        if (grounded0)
        {
            GetComponent<Rigidbody>().AddForceAtPosition(axleInfo.leftWheel.transform.up * -targetLeftRightAngle, axleInfo.leftWheel.transform.position);
        }

        if (grounded1)
        {
            GetComponent<Rigidbody>().AddForceAtPosition(axleInfo.rightWheel.transform.up * targetLeftRightAngle, axleInfo.rightWheel.transform.position);
        }
    }

    [SerializeField] private TurboEffect turboEffect;

    public void BeDestroy()
    {
        beDestroy = true;

        foreach (var axleInfo in axleInfos)
        {
            axleInfo.leftWheel.BeDestroy();
            axleInfo.rightWheel.BeDestroy();
        }
    }

    private void AutoBackUp()
    {
        if (autoBackUp)
        {
            return;
        }
        // Stall timer: speed within ±1 builds time. After more than 1 s, autoBackUp makes Drive
        // reverse for 2 s until StopAutoBackUp clears it. The early return above pauses the timer
        // while backing up.
        if (CurrentSpeed < 1 && CurrentSpeed > -1)
        {
            cantForwardTime += Time.deltaTime;
        }
        else
        {
            cantForwardTime = 0;
        }
        if (cantForwardTime > 1)
        {
            cantForwardTime = 0;
            autoBackUp = true;

            if (!IsInvoking("StopAutoBackUp"))
            {
                Invoke("StopAutoBackUp", 2);
            }
        }
    }

    private void StopAutoBackUp()
    {
        autoBackUp = false;
    }

    private float cantForwardTime;

    private void AutoRollover()
    {
        // Tilt from upright: 0 when level and 180 when upside down.
        nowRolloverAngle = Vector3.Angle(Vector3.down, -myTransform.up);

        if (!autoRollover)
        {
            if (nowRolloverAngle > 90)
            {
                rolloverTime += Time.deltaTime;
            }
            else
            {
                rolloverTime = 0;
            }

            if (rolloverTime > 3)
            {
                autoRollover = true;
                rolloverForce = 0;
            }
        }
        else
        {
            Vector3 localDirection = myTransform.InverseTransformDirection(Vector3.down);
            // Torque ramps by downForce × 4 per second, which is 180000 per second with the
            // default 45000. Its sign follows the side that world down points to in local x, and
            // the ramp stops once the tilt drops under 90.
            rolloverForce += Time.deltaTime * downForce * 4;

            if (localDirection.x >= 0)
            {
                myRigidbody.AddRelativeTorque(0, 0, rolloverForce, ForceMode.Force);
            }
            else if (localDirection.x < 0)
            {
                myRigidbody.AddRelativeTorque(0, 0, -rolloverForce, ForceMode.Force);
            }

            if (nowRolloverAngle < 90)
            {
                autoRollover = false;
            }
        }
    }

    private void CalculateCurrentSteer()
    {
        // The steering rate falls with speed, from steeringResponseSpeed at rest to that value
        // times maxSpeedSteerResponse at top curved speed.
        currentSteerSpeed = Mathf.Lerp(steeringResponseSpeed, steeringResponseSpeed * maxSpeedSteerResponse, curvedSpeedFactor);

        minSteerAngleDifference = 28f - maxSteerAngle;
        steerAngleRadio = (float)((minSteerAngleDifference) / 11.11);
        // The limit shrinks from 28 at rest to maxSteerAngle at 11.11 units/s. With maxSteerAngle
        // 20 the gap is 8, so a speed of 5 gives 3.6 and a target of 24.4. With the default 28 the
        // target stays 28, and negative speed clamps to 0.
        float targetSteerAngle = steerAngleRadio * CurrentSpeed;

        targetSteerAngle = targetSteerAngle <= (minSteerAngleDifference) ? targetSteerAngle >= 0.0f ? targetSteerAngle : 0.0f : (minSteerAngleDifference);
        targetSteerAngle = 28f - targetSteerAngle;

        // The limit is then scaled toward maxSpeedSteerAngle of itself at top speed, for example
        // 28 × 0.23 ≈ 6.4 degrees.
        currentMaxAngle = Mathf.Lerp(targetSteerAngle, targetSteerAngle * maxSpeedSteerAngle, curvedSpeedFactor);

        if (steerInput == 0)
        {
            currentSteerSpeed *= 2;
        }

        // Mathf.Sign returns 1 for 0, so centring from a negative angle also counts as a sign
        // change. That gives 200 × 2 × 4 = 1600 degrees/s, or 32 degrees per 0.02 s step.
        if (Mathf.Sign(steerInput) != Mathf.Sign(CurrentSteerAngle))
        {
            currentSteerSpeed *= 4;
        }

        CurrentSteerAngle = Mathf.MoveTowards(CurrentSteerAngle, steerInput * currentMaxAngle, Time.fixedDeltaTime * currentSteerSpeed);
    }

    private void CalculateSpeedValues()
    {
        // speed
        CurrentSpeed = myTransform.InverseTransformDirection(myRigidbody.velocity).z;
        // Absolute speed as a 0..1 fraction of the top speed for the current direction;
        // InverseLerp clamps values above the limit.
        SpeedFactor = Mathf.InverseLerp(0, !reversing ? maxSpeed : maxReversingSpeed, CurrentSpeed >= 0 ? CurrentSpeed : -CurrentSpeed);
        curvedSpeedFactor = !reversing ? CurveFactor(SpeedFactor) : 0;
    }

    private float maxReversingSpeed;
    private bool reversing;

    private float curvedSpeedFactor;

    private float CurveFactor(float factor)
    {
        // Ease-out curve: 0.5 becomes 0.75, so the speed-based limits tighten early.
        return 1 - (1 - factor) * (1 - factor);
    }

    public void Drive(bool forward, float steerInput)
    {
        if (!beDestroy)
        {
            if (forward && !autoBackUp)
            {
                if (CurrentSpeed < maxSpeed)
                {
                    motor = CurrentMotorTorque;
                }
                else
                {
                    // Above maxSpeed, half the torque is applied backward to pull speed down, for
                    // example at 62 with a limit of 60.
                    motor = -CurrentMotorTorque * 0.5f;
                }
            }
            else
            {
                forward = false;

                // Reverse torque runs until speed reaches -20, then the car coasts.
                if (CurrentSpeed > -20f)
                {
                    motor = -CurrentMotorTorque;
                }
                else
                {
                    motor = 0;
                }
            }

            // The car brakes only when moving faster than 1 unit/s against the requested
            // direction. Forward was forced false above, so reversing or auto back-up brakes a car
            // that is still rolling forward.
            if (CurrentSpeed > 1)
            {
                if (!forward)
                {
                    isBraking = true;
                }
                else
                {
                    isBraking = false;
                }
            }
            else if (CurrentSpeed < -1)
            {
                if (!forward)
                {
                    isBraking = false;
                }
                else
                {
                    isBraking = true;
                }
            }
            else
            {
                isBraking = false;
            }

            this.steerInput = steerInput;
        }
        else
        {
            motor = 0;
            this.steerInput = 0;
        }
    }

    private void FixedUpdate()
    {
        CalculateSpeedValues();
        AddDownForce();
        CalculateCurrentSteer();
        UpdateWheels();
    }
    
    private void Start()
    {
        CurrentMotorTorque = maxMotorTorque;

        beDestroy = false;

        myTransform = transform;

        myRigidbody = GetComponent<Rigidbody>();

        // centerOfMass is in the Rigidbody's local space; the default z of 0.5 moves it forward.
        myRigidbody.centerOfMass = centerOfMass;
    }

    public void StartTurbo()
    {
        // Turbo torque is three times the base, so 500 becomes 1500.
        CurrentMotorTorque = (maxMotorTorque / 500) * 1000 + maxMotorTorque;
        turboEffect.Play();
    }

    public void StopTurbo()
    {
        CurrentMotorTorque = maxMotorTorque;
        turboEffect.Stop();
    }

    private float minSteerAngleDifference;
    private float steerAngleRadio;

    private float currentSteerSpeed;

    private float currentMaxAngle;

    private bool beDestroy;

    private void Update()
    {
        if (beDestroy)
        {
            return;
        }
        AutoBackUp();
        AutoRollover();
    }

    private bool isBraking;

    private float steerInput;

    private float motor;

    private void UpdateWheels()
    {
        // update visual wheels 
        foreach (AxleInfo axleInfo in axleInfos)
        {
            if (axleInfo.steering)
            {
                axleInfo.leftWheel.wheelCollider.steerAngle = CurrentSteerAngle;
                axleInfo.rightWheel.wheelCollider.steerAngle = CurrentSteerAngle;
            }
            if (axleInfo.motor)
            {
                {
                    if (!beDestroy)
                    {
                        if(!isBraking)
                        {
                            axleInfo.leftWheel.wheelCollider.brakeTorque = 0;
                            axleInfo.rightWheel.wheelCollider.brakeTorque = 0;

                            axleInfo.leftWheel.wheelCollider.motorTorque = motor;
                            axleInfo.rightWheel.wheelCollider.motorTorque = motor;
                        }
                        else
                        {
                            // Driven axles brake at 3000 while braking and after BeDestroy.
                            axleInfo.leftWheel.wheelCollider.brakeTorque = 3000;
                            axleInfo.rightWheel.wheelCollider.brakeTorque = 3000;
                        }
                    }
                    else
                    {
                        axleInfo.leftWheel.wheelCollider.brakeTorque = 3000;
                        axleInfo.rightWheel.wheelCollider.brakeTorque = 3000;
                    }
                }
            }

            // Every wheel gets its UpdateWheel call, whether or not its axle is driven or steered.
            axleInfo.leftWheel.UpdateWheel(isBraking, CurrentSpeed, CurrentSteerAngle);
            axleInfo.rightWheel.UpdateWheel(isBraking, CurrentSpeed, CurrentSteerAngle);
        }
    }
}

/// <summary>
/// One pair of wheels. In UpdateWheels, motor axles get torque and brakes, and steering axles get
/// the steer angle.
/// </summary>
[Serializable]
public class AxleInfo
{
    public Wheel leftWheel;
    public Wheel rightWheel;
    public bool motor;
    public bool steering;
}
