/*
 * Shakes a camera briefly when the local player's tank dies. Start records the camera's rest
 * position and subscribes to the tank death event, and the handler arms a frame counter. Update
 * then jitters the camera around that position once per frame until the counter runs out and the
 * position is restored.
 */
using UnityEngine;
using System;

public class UIDeathCameraShakeScript : MonoBehaviour
{
	public Camera mCamera;
	
	private float mCameraShakeFactor = 0.4f;
	/// <summary>
	/// -1 means idle. A local death sets 6, which gives six jittered frames. One more frame at 0
	/// restores the rest position and drops the counter back to -1.
	/// </summary>
	private int mCameraRemainShakeTimes = -1;

	private Vector3 mCameraOrigLocPos = Vector3.zero;
	
	// Use this for initialization
	void Start ()
	{
		if (mCamera != null)
		{
			this.mCameraOrigLocPos = mCamera.transform.localPosition;
		}
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_TANK_DEATH, new EventNotify(HandleTankDeathEvent));
	}
	
	void OnDestroy ()
	{
		if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
		{
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_TANK_DEATH, new EventNotify(HandleTankDeathEvent));
		}
		
		mCamera = null;
	}
	
	// Update is called once per frame
	void Update ()
	{
		ShakeCamera();
	}
	
	void ShakeCamera()
	{
		if (mCamera != null)
		{
			if (mCameraRemainShakeTimes > 0)
			{
				// x and y come from two separate insideUnitCircle samples, each scaled by 0.4.
				this.mCamera.transform.localPosition = this.mCameraOrigLocPos + new Vector3(UnityEngine.Random.insideUnitCircle.x * mCameraShakeFactor, UnityEngine.Random.insideUnitCircle.y * mCameraShakeFactor, 0f);
				mCameraRemainShakeTimes --;
			}
			else if (mCameraRemainShakeTimes == 0)
			{
				this.mCamera.transform.localPosition = this.mCameraOrigLocPos;
				mCameraRemainShakeTimes --;
			}
		}
	}
	
	void HandleTankDeathEvent(int iEventID, object args)
	{
		// The cast throws InvalidCastException if args is not an EventArgs_TankDeathEvent.
		EventArgs_TankDeathEvent e = (EventArgs_TankDeathEvent)args;

		TankActor tank  = TankActorManager.GetPlayer(e.data.entityHandle);
		if (tank != null && tank.mLocalPlayer)
		{
			mCameraRemainShakeTimes = 6;
		}
	}
}
