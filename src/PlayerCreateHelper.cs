/*
 * CreatePlayer builds the match scene. It instantiates the terrain asset for the current scene ID
 * under "SceneRoot" and has LoginManager create the local player. For team, championship and
 * boss-fight rules, it also rebuilds the stand-position list from the SceneFortress objects under
 * "abc" and applies each fortress's held state. A message with command 10067 is sent at the end on
 * every path. Awake and Start do nothing.
 */
using UnityEngine;
using GSProto;

public class PlayerCreateHelper : MonoBehaviour {
	
	void Awake() {

	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	public void CreatePlayer()
	{
		GameObject SceneRoot = GameObject.Find("SceneRoot");
		if (SceneRoot != null) {
			// The asset name is "Terrain" followed by the scene ID, so scene ID 3 loads
			// "Terrain3".
			GameObject obj = AssetBundleMgr.GetAssetObject(enResType.enResType_Terrain, "Terrain" + LMMonoSignleton<LoginManager>.GetInstance().mSceneID) as GameObject;
			if (obj != null) {
				GameObject tmpObj = GameObject.Instantiate(obj) as GameObject;
				if (tmpObj != null) {
					tmpObj.transform.parent = SceneRoot.transform;
					// A zero local position places the terrain at SceneRoot's origin.
					tmpObj.transform.localPosition = Vector3.zero;
				}
			}
		}

        // Unlike the rest of the method, this finds LoginManager by searching the scene rather
        // than through LMMonoSignleton.
        LoginManager LM = GameObject.FindObjectOfType<LoginManager>();

        // The local player is created before the fortress block, which later asks TankActorManager
        // for the local player.
        LM.CreateLocalPlayer();


        if(LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team
            || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship
            || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
        {
            GameObject fortressParent = GameObject.Find("abc");
            if (fortressParent != null)
            {
                // The list is cleared first so that calling CreatePlayer again does not add the
                // same fortresses twice.
                LMMonoSignleton<LoginManager>.GetInstance().mStandPosList.Clear();
                
                SceneFortress[] fortress = fortressParent.GetComponentsInChildren<SceneFortress>();

                for(int i = 0; i < fortress.Length; i++)
                {
                    LMMonoSignleton<LoginManager>.GetInstance().mStandPosList.Add(fortress[i]);
                }
            }

            GameObject sideParent = GameObject.Find("side");
            if (sideParent != null)
            {
                Transform blue = sideParent.transform.Find("blue");
                if(blue == null)
                {
                    Debug.Log("no blue!!!");
                }

                Transform red = sideParent.transform.Find("red");
                if(red == null)
                {
                    Debug.Log("no red!!!");
                }

                RoomSide side = RoomSide.enRoomSide_Blue;
                TankActor _tmpActor = TankActorManager.GetLocalPlayer();

                if(_tmpActor != null)
                {
                    side = _tmpActor.GetRoomSide();
                }
                else
                {
                    Debug.LogError("tankActor is null!!!");
                }
                
            }

            // Each fortress record has its int hold side cast to RoomSide; an empty list resets
            // the stand info instead.
            int itemCount = LMMonoSignleton<LoginManager>.GetInstance().mFortressList.Count;
            if (itemCount > 0)
            {
                for (int i = 0; i < itemCount; i++)
                {
					int fortressId = LMMonoSignleton<LoginManager>.GetInstance().mFortressList[i].iFortressID;
					int holdSide = LMMonoSignleton<LoginManager>.GetInstance().mFortressList[i].iHoldSide;
					bool isHolded = LMMonoSignleton<LoginManager>.GetInstance().mFortressList[i].bHolded;

					// Held fortresses are finished for the holding side; the rest are reset with
					// that side.
					if (isHolded)
					{
						LMMonoSignleton<LoginManager>.GetInstance().FinishFortress(fortressId, (RoomSide)holdSide);
					}
					else
					{
						LMMonoSignleton<LoginManager>.GetInstance().ResetFortress(fortressId, (RoomSide)holdSide);
					}
                }
            }
            else
            {
                LMMonoSignleton<LoginManager>.GetInstance().ResetStandInfo();
            }
        }
        else
        {
            Debug.Log("FightRule is not right!!!");
        }

        // This send sits outside the rule check, so it also happens when the rule is not one of
        // the three.
        CSMessage clientMsg = new CSMessage();
        clientMsg.iCmd = 10067;
        PBNetworkWrapper.SendData(clientMsg, false);
	}
}
