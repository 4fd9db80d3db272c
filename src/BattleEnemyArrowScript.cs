/*
 * Places an indicator arrow that points from the local player toward either a boss tank or a
 * soccer target; SetTarget picks which one. Each frame, Update finds the target's screen position
 * and draws the line from the local player to it. When the target lies within 50 pixels of a
 * screen edge or beyond, the arrow moves to where that line meets the inset edge, converted
 * through the NGUI camera. Otherwise, or when no target is found, mRoot is hidden.
 */
using UnityEngine;
using GSProto;
using System.Collections.Generic;


public class BattleEnemyArrowScript : MonoBehaviour 
{

	public UnityEngine.GameObject mSpriteArrows;
	public UnityEngine.Vector3 mPos = UnityEngine.Vector3.zero;
	/// <summary>
	/// Holds the first non-NPC blue-side tank. The search runs only while this is null, so once
	/// found it stays fixed until OnDestroy clears it.
	/// </summary>
	private TankActor mBossTankActor;
	public UnityEngine.Camera mNguiCamera;
    public UILabel mLabelName;
    public UISprite mSpriteCrown;
    public Transform mTransformPos;
    public GameObject mSoccerObj;
    public GameObject mBossObj;
    public GameObject mRoot;
	enBattleEnemyArrowType mEnType = enBattleEnemyArrowType.enBattleEnemyArrowType_BigBoss;

    public void SetTarget(enBattleEnemyArrowType enType)
    {
        // Only the two known arrow types change the child objects. Any other value is stored but
        // leaves the current visibility as it was.
        mEnType = enType;
        if(enBattleEnemyArrowType.enBattleEnemyArrowType_BigBoss == mEnType)
        {
            mSoccerObj.SetActive(false);
            mBossObj.SetActive(true);
            mSpriteCrown.gameObject.SetActive(true);
            mLabelName.gameObject.SetActive(true);
        }
        else if(mEnType == enBattleEnemyArrowType.enBattleEnemyArrowType_Soccer)
        {
            mSoccerObj.SetActive(true);
            mBossObj.SetActive(false);
            mSpriteCrown.gameObject.SetActive(false);
            mLabelName.gameObject.SetActive(false);
        }
    }

	void Update () 
	{
		if(mSpriteArrows != null)
		{
			TankActor localPlayer = TankActorManager.GetLocalPlayer();
			if(null == localPlayer)
			{		
				return;
			}

			Vector3 pos = Vector3.zero;
			if(enBattleEnemyArrowType.enBattleEnemyArrowType_BigBoss == mEnType)
			{
				if(mBossTankActor == null)
				{
					List<TankActor> tankActors = TankActorManager.GetAllTank();
					for(int i=0; i<tankActors.Count; i++)
					{
						if(!tankActors[i].NPC && tankActors[i].GetRoomSide() == RoomSide.enRoomSide_Blue)
						{
							mBossTankActor = tankActors[i];
							break;
						}
					}
				}

                if (mBossTankActor != null && mBossTankActor.GetOtherPlayerBase() != null)
                {
                    mLabelName.text = mBossTankActor.GetOtherPlayerBase().strNickName;
                }


				// When the cached boss is the local player, the frame ends before the arrow is
				// touched, so the arrow keeps its previous placement.
				if(mBossTankActor == null || mBossTankActor.mLocalPlayer)
				{		
					return;
				}


				
				pos = mBossTankActor.GetScreenPos();

			}
			else if(mEnType == enBattleEnemyArrowType.enBattleEnemyArrowType_Soccer)
			{
                mLabelName.text = "足球";

				List<SceneEntity> arrows = LMMonoSignleton<SceneEntityManager>.GetInstance().GetAllSceneEntity();
				if(null != arrows)
				{
					for(int i = 0; i < arrows.Count; i++)
					{
						if(arrows[i].GetBaseID() == 10)
						{
							Camera cCam = localPlayer.mCamera;
							if(cCam != null)
							{
								pos = cCam.WorldToScreenPoint(arrows[i].transform.position);
							}
							break;
						}
					}
				}
				// A tank carrying buff 54 overrides the scene entity position found above.
				TankActor bossTankActor = GetSoccerPlayer();
				if(bossTankActor != null)
				{
					pos = bossTankActor.GetScreenPos();
				}
			}
			Vector3 localPos = localPlayer.GetScreenPos();
			// k and b are the slope and intercept of the screen-space line through the local
			// player and the target. Example: local (400,300) and target (1000,600) give k = 0.5
			// and b = 100. On an 800-wide screen the target is past 750, so x = 750 and y =
			// 750*0.5+100 = 475.
			float k = (pos.y - localPos.y) / (pos.x - localPos.x);
			float b = (pos.x*localPos.y-localPos.x*pos.y)/(pos.x-localPos.x);
			float x = 0.0f;
			float y = 0.0f;
			mSpriteArrows.transform.right = pos - localPos;
			// A zero position means no target was resolved this frame, so the indicator is hidden.
			if(pos != Vector3.zero)
			{
				// The side edges are tested before the top and bottom, so a target beyond a corner
				// is placed by its x edge.
				if(pos.x > Screen.width-50)
				{
					x = Screen.width-50;
					y = x*k+b;
                    mRoot.SetActive(true);
					mLabelName.transform.localPosition = new Vector3(-25.0f, mLabelName.transform.localPosition.y, mLabelName.transform.localPosition.z);
					mSpriteArrows.transform.position = mNguiCamera.ScreenToWorldPoint(new Vector3(x, y, 0.0f));

				}
				else if(pos.x < 50)
				{
					x = 50;
					y = x*k+b;
                    mRoot.SetActive(true);
					mLabelName.transform.localPosition = new Vector3(34.0f, mLabelName.transform.localPosition.y, mLabelName.transform.localPosition.z);
					mSpriteArrows.transform.position = mNguiCamera.ScreenToWorldPoint(new Vector3(x, y, 0.0f));
				}
				else if(pos.y > Screen.height-50)
				{
					y = Screen.height-50;
					x = (y-b)/k;
                    mRoot.SetActive(true);
					mLabelName.transform.localPosition = new Vector3(9.0f, mLabelName.transform.localPosition.y, mLabelName.transform.localPosition.z);
					mSpriteArrows.transform.position = mNguiCamera.ScreenToWorldPoint(new Vector3(x, y, 0.0f));
				}
				else if(pos.y < 50)
				{
					y = 50;
					x = (y-b)/k;
                    mRoot.SetActive(true);
					mSpriteArrows.transform.position = mNguiCamera.ScreenToWorldPoint(new Vector3(x, y, 0.0f));
					mLabelName.transform.localPosition = new Vector3(9.0f, mLabelName.transform.localPosition.y, mLabelName.transform.localPosition.z);
				}
				else
				{
					mRoot.SetActive(false);
				}
			}
			else
			{
				mRoot.SetActive(false);
			}

            // Puts the label 70 units below the arrow in local space, replacing the per-edge
            // offsets set above.
            mLabelName.transform.localPosition = mSpriteArrows.transform.localPosition + new Vector3(0, -70, 0);
            mSpriteCrown.transform.position = mTransformPos.position;
		}
	}

	/// <summary>
	/// Scans the tanks in order and returns the first whose buff list contains buff ID 54. Tanks
	/// with a null list are skipped, and null is returned when none match.
	/// </summary>
	public TankActor GetSoccerPlayer()
	{
		List<TankActor> tankActors = TankActorManager.GetAllTank();
		for(int i=0; i<tankActors.Count; i++)
		{
			List<BuffInfo> tempBuffInfo = tankActors[i].GetPlayerBuffList();
			if(null != tempBuffInfo)
			{
				for(int j = 0; j < tempBuffInfo.Count; j++)
				{
					if(tempBuffInfo[j].iBuffID == 54)
					{
						return tankActors[i];
					}
				}
			}
		}
		return null;
	}

    void OnDestroy()
    {
		mSpriteArrows = null;
		mNguiCamera	  = null;
		mLabelName = null;
		mSpriteCrown = null;
		mTransformPos = null;
		mBossTankActor = null;
        mSoccerObj = null;
        mBossObj = null;
        mRoot = null;
        
    }
}
