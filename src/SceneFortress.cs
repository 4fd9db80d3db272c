/*
 * A capturable fortress block that shows its state relative to the local player. The local
 * player's own side is shown with the blue particles and blue model, and the other side with red.
 * Play starts the capture particles, Cancel hides them, Finish swaps the default model for the
 * owner's colour and Reset restores the default. OnSetMineAnimation projects the fortress position
 * to screen space through the local player's camera and passes it to UIBattle.
 */
using UnityEngine;

public class SceneFortress : SceneBase
{
	public int ID = 0;
    public ParticleSystem mRedParticleSys;
    public ParticleSystem mBlueParticleSys;

    public GameObject mDefault;
    public GameObject mRed;
    public GameObject mBlue;
	// Use this for initialization
	void Start () {
		SetAnimator();
        mType = GSProto.enSceneItemType.enSceneItem_Fortress;
	}

    void OnDestroy()
    {
        // Calls the base teardown so the event handlers are still removed.
        base.OnDestroy();
        mRedParticleSys = null;
        mBlueParticleSys = null;

        mDefault = null;
        mRed = null;
        mBlue = null;

        mBattleCamera = null;
    }

    private Camera mBattleCamera;

    public void Play(GSProto.RoomSide side)
    {
        TankActor _tmpActor = TankActorManager.GetLocalPlayer();
        if (_tmpActor != null)
        {
            // Colour depends on the viewer: the same side value shows blue to players on that side
            // and red to everyone else.
            if (side == _tmpActor.GetRoomSide())
            {
                mRedParticleSys.gameObject.SetActive(false);
                mBlueParticleSys.gameObject.SetActive(true);
                mBlueParticleSys.Play();
            }
            else
            {
                mBlueParticleSys.gameObject.SetActive(false);
                mRedParticleSys.gameObject.SetActive(true);
                mRedParticleSys.Play();
            }
        }
        else
        {
            Debug.Log("Play GetLocalPlayer() is null");
        }
    }

    public void OnSetMineAnimation(bool bIsBlue)
    {
        // The camera is cached after the first successful lookup and looked up again on later
        // calls until a local player exists.
        if (mBattleCamera == null)
        {
            TankActor _tmpActor = TankActorManager.GetLocalPlayer();
            if (_tmpActor != null)
            {
                mBattleCamera = _tmpActor.mCamera;
            }
        }
        if (mBattleCamera != null)
        {
            // WorldToScreenPoint gives pixel x and y, with z as the distance from the camera.
            Vector3 pos = mBattleCamera.WorldToScreenPoint(transform.position);
            LMMonoSignleton<UIBattle>.GetInstance().SetMineAnimation(pos, bIsBlue);
        }
    }

    public void Reset()
    {
        mDefault.SetActive(true);
        mRed.SetActive(false);
        mBlue.SetActive(false);
        mBlueParticleSys.gameObject.SetActive(false);
        mRedParticleSys.gameObject.SetActive(false);
    }

    public void Cancel()
    {
        mBlueParticleSys.gameObject.SetActive(false);
        mRedParticleSys.gameObject.SetActive(false);
    }

    public void Finish(GSProto.RoomSide side)
    {
        mDefault.SetActive(false);
        mBlueParticleSys.gameObject.SetActive(false);
        mRedParticleSys.gameObject.SetActive(false);
        // With no local player, the default model and particles stay hidden and neither colour
        // model is changed.
        TankActor _tmpActor = TankActorManager.GetLocalPlayer();
        if (_tmpActor != null)
        {
            if (side == _tmpActor.GetRoomSide())
            {
                mRed.SetActive(false);
                mBlue.SetActive(true);
            }
            else
            {
                mRed.SetActive(true);
                mBlue.SetActive(false);
            }
        }
        else
        {
            Debug.Log("Finish GetLocalPlayer() is null");
        }
    }
}
