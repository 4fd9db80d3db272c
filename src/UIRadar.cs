/*
 * Builds the battle minimap. The local tank's world position becomes the origin, and each marker
 * is stored as a direction and a distance from it. UpdateTank first turns the player icon to the
 * local heading. It then rebuilds mRadarTankDataList from shown scene entities, other visible
 * tanks and, under team-style rules, stand positions. UpdateRadar then matches the pool of
 * UIRadarTank widgets to that list by index, hiding, destroying or cloning widgets until the
 * counts agree, and each widget draws its own entry. FixedUpdate calls these in order, because
 * UpdateRadar reads the list that UpdateTank has just filled.
 */
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine;
using GSProto;

public class UIRadar : MonoBehaviour
{
    /// <summary>
    /// World distance that maps to the rim of the radar. Anything farther is flagged out of range
    /// and pinned to the rim.
    /// </summary>
    public float mRadarRadius;
    /// <summary>
    /// Radius of the radar in UI units. An object at mRadarRadius world units lands this far from
    /// the centre, so with mRadarRadius 100 a tank 40 units along +x sits at 40/100*50 = 20.
    /// </summary>
    public float mMiniRadius = 50f;

    /// <summary>
    /// Marker widgets, where widget i displays entry i of mRadarTankDataList. UpdateRadar grows or
    /// shrinks this list to match the entry count.
    /// </summary>
    public List<UIRadarTank> mUIRadarTankArray;

    /// <summary>
    /// Player icon at the centre of the radar; only its rotation is changed, to follow the local
    /// tank's heading.
    /// </summary>
    public Transform mSelf;
    public UISprite mSelfSprite;
    /// <summary>
    /// Prefab that is cloned under mOthers when there are more entries than widgets. It must carry
    /// a UIRadarTank component, because the clone's component is added straight to the pool.
    /// </summary>
    public GameObject mRadarTankItem;
    public GameObject mOthers;

    /// <summary>
    /// Map corner transforms, looked up by scene path in GetMapData and cached once found. A
    /// missing object leaves its field null, so the lookup repeats on the next pass.
    /// </summary>
    Transform mTopLeft;
    Transform mTopRight;
    Transform mBottomLeft;
    Transform mBottomRight;

    /// <summary>
    /// Marker entries, rebuilt from scratch on each UpdateTank pass in the order scene entities,
    /// other tanks, then stand positions.
    /// </summary>
    List<RadarTankData> mRadarTankDataList = new List<RadarTankData>();

    /// <summary>
    /// Drops the references to the pool and linked objects; it does not itself destroy the marker
    /// widgets.
    /// </summary>
    void OnDestroy()
    {
        mUIRadarTankArray.Clear();
        mUIRadarTankArray = null;
        mSelf = null;
        mSelfSprite = null;
        mRadarTankItem = null;
        mOthers = null;
    }

    /// <summary>
    /// Runs on every pass but calls GameObject.Find only for corners that are still unresolved, so
    /// once all four are found it does no searching.
    /// </summary>
    void GetMapData()
    {
        if (mTopLeft == null)
        {
            GameObject tst = GameObject.Find("SceneRoot/TopLeft");
            if (tst != null)
                mTopLeft = tst.transform;
        }

        if (mTopRight == null)
        {
            GameObject tst = GameObject.Find("SceneRoot/TopRight");
            if (tst != null)
                mTopRight = tst.transform;
        }

        if (mBottomLeft == null)
        {
            GameObject tst = GameObject.Find("SceneRoot/BottomLeft");
            if (tst != null)
                mBottomLeft = tst.transform;
        }

        if (mBottomRight == null)
        {
            GameObject tst = GameObject.Find("SceneRoot/BottomRight");
            if (tst != null)
                mBottomRight = tst.transform;
        }
    }

    /// <summary>
    /// Fills mRadarTankDataList for this pass. The first loop locates the local player, because
    /// every marker's distance and direction are measured from that position, so it must finish
    /// before any entry is built. If the tank list is null, nothing is rebuilt and the previous
    /// entries stay. If no local tank with a GameObject exists, playerPos stays at the world
    /// origin.
    /// </summary>
    void UpdateTank()
    {
        List<TankActor> tankList = TankActorManager.GetAllTank();
        if (tankList != null)
        {
            Vector3 playerPos = Vector3.zero;
            for (int i = 0; i < tankList.Count; i++)
            {
                if (tankList[i] == null)
                    continue;
                // Towers (NPCs that report IsTower) are left off the radar, and the second loop
                // below skips them the same way.
                if (tankList[i].NPC == true && tankList[i].IsTower() == true)
                {
                    continue;
                }
                bool local = tankList[i].mLocalPlayer;
                if (local)
                {
                    GameObject go = tankList[i].GetGameObject();
                    if (go != null)
                    {
                        if (mSelfSprite != null)
                        {
                            // A rank index of 1 swaps the centre icon to the same sprite that
                            // UIRadarTank uses for a first-ranked ally marker.
                            if (LMMonoSignleton<UIBattle>.GetInstance().GetRankIndex(tankList[i].GetHandle()) == 1)
                            {
                                mSelfSprite.spriteName = "zd_ico21";
                            }
                            else
                            {
                                mSelfSprite.spriteName = "zd_leida2";
                            }
                        }
                        playerPos = go.transform.position;
                        // The blue side sees a view rotated by 180 degrees (its mirrored camera), so
                        // PI is added to the heading, which is in radians, before the radian-to-degree
                        // conversion; the negative factor turns the world heading into a UI rotation about Z.
                        if (TankActorManager.GetLocalPlayer().GetRoomSide() == RoomSide.enRoomSide_Blue)
                        {
                            mSelf.rotation = Quaternion.AngleAxis((tankList[i].GetAngle() + Mathf.PI) * (-180.0f) / Mathf.PI, new Vector3(0.0f, 0.0f, 1.0f));
                        }
                        else
                        {
                            // In watch mode the heading is derived from the rotation quaternion
                            // instead of GetAngle.
                            if (LMMonoSignleton<LoginManager>.GetInstance().mWatch == true)
                            {
                                Quaternion rotation = tankList[i].GetRotation();
                                // Quaternion.Angle against the identity gives an unsigned turn of
                                // 0 to 180 degrees, and the sign comes from where the rotated X
                                // axis points. For example, a 90 degree turn about Y sends (1,0,0)
                                // to (0,0,-1); z is negative, so rot_ stays 90 and the icon is
                                // rotated by -90 about Z.
                                float rot_ = Quaternion.Angle(Quaternion.AngleAxis(0.0f, new Vector3(0.0f, 1f, 0f)), rotation);
                                if ((rotation * new Vector3(1.0f, 0f, 0f)).z > 0f) rot_ = -rot_;
                                mSelf.rotation = Quaternion.AngleAxis(-rot_, new Vector3(0.0f, 0.0f, 1.0f));
                            }
                            else
                            {
                                // GetAngle is in radians, so an angle of PI/2 becomes a -90 degree
                                // turn about the UI's Z axis.
                                mSelf.rotation = Quaternion.AngleAxis(tankList[i].GetAngle() * (-180.0f) / Mathf.PI, new Vector3(0.0f, 0.0f, 1.0f));
                            }
                        }
                        // Only the first local tank that has a GameObject sets the origin and the
                        // icon.
                        break;
                    }
                }
            }

            // Cleared only after the origin is known, so every entry added below is measured from
            // this pass's position.
            mRadarTankDataList.Clear();

            //场景实体
            List<SceneEntity> entityList = LMMonoSignleton<SceneEntityManager>.GetInstance().GetAllSceneEntity();
            if (entityList != null)
            {
                for (int i = 0; i < entityList.Count; i++)
                {
                    if (entityList[i] == null)
                        continue;
                    int baseID = entityList[i].GetBaseID();
                    // Entities with no config entry, or with an mShowInRader value of zero or
                    // less, get no marker.
                    FenbeNex.SceneEntityItem item = LMMonoSignleton<SkillFactory>.GetInstance().GetSceneEntityItem(baseID);
                    if (item == null)
                        continue;
                    if (item.mShowInRader <= 0)
                        continue;
                    Vector3 entityPos = entityList[i].GetPos();

                    // For example, an entity at (30,0,40) with the player at the origin gives
                    // distance 50 and direction (0.6,0,0.8).
                    float distance = (entityPos - playerPos).magnitude;
                    Vector3 normailzeV = (entityPos - playerPos).normalized;

                    RadarTankData d = new RadarTankData();
                    d.mSceneEntity = true;
                    d.mStandPos = false;
                    d.mDistance = distance;
                    d.mNormalizeV = normailzeV;
                    d.mMiniRadius = mMiniRadius;
                    d.mRadarRadius = mRadarRadius;
                    // Out-of-range entries are still added; UIRadarTank pins them to the rim and
                    // switches to its edge sprite.
                    d.mIsOutRadar = distance > mRadarRadius;
                    // The same seven fight rules set mVS here, for other tanks and for the
                    // stand-position block below. mVS makes UIRadarTank mirror positions for the
                    // blue side and choose sprites by team.
                    if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team ||
                                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship ||
                                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense ||
                                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship ||
                                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander ||
                                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer ||
                                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
                    {
                        d.mVS = true;
                    }
                    else
                    {
                        d.mVS = false;
                    }
                    mRadarTankDataList.Add(d);
                }
            }

            //NPC、人
            for (int i = 0; i < tankList.Count; i++)
            {
                if (tankList[i] == null)
                    continue;
                if (tankList[i].NPC == true && tankList[i].IsTower() == true)
                {
                    continue;
                }
                bool local = tankList[i].mLocalPlayer;
                if (!local)
                {
                    GameObject go = tankList[i].GetGameObject();
                    if (go != null)
                    {
                        Vector3 otherPos = go.transform.position;

                        float distance = (otherPos - playerPos).magnitude;
                        Vector3 normailzeV = (otherPos - playerPos).normalized;

                        if (go.activeSelf)
                        {
                            RadarTankData d = new RadarTankData();
                            d.mStandPos = false;
                            d.mDistance = distance;
                            d.mHandleID = tankList[i].GetHandle();
                            d.mColorID = tankList[i].GetOtherPlayerBase().colorID;
                            d.mNormalizeV = normailzeV;
                            d.mTrans = go.transform;
                            d.mMiniRadius = mMiniRadius;
                            d.mNPCType = tankList[i].NPCType;
                            d.mRadarRadius = mRadarRadius;
                            d.mIsOutRadar = distance > mRadarRadius;
                            if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team ||
                                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship ||
                                    LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer ||
                                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense ||
                                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship ||
                                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander ||
                                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
                            {
                                d.mVS = true;
                            }
                            else
                            {
                                d.mVS = false;
                            }
                            // The team side comes from the tank's base data iSide, cast to
                            // RoomSide. UIRadarTank compares it with the local player's side to
                            // pick ally or enemy sprites.
                            d.mSide = (RoomSide)tankList[i].GetOtherPlayerBase().iSide;
                            // The rank index lets UIRadarTank mark the first-ranked tank with its
                            // own sprite.
                            d.mRankIndex = LMMonoSignleton<UIBattle>.GetInstance().GetRankIndex(tankList[i].GetHandle());
                            mRadarTankDataList.Add(d);
                        }
                    }
                }
            }

            // Stand positions are added only under these team-style rules, and always as mVS
            // entries with mStandPos set, so UIRadarTank draws them as flags.
            if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer)
            {
                List<SceneFortress> fortressList = LMMonoSignleton<LoginManager>.GetInstance().mStandPosList;
                for (int i = 0; i < fortressList.Count; i++)
                {
                    if (fortressList[i] != null)
                    {
                        GameObject go = fortressList[i].gameObject;
                        if (go != null)
                        {
                            Vector3 standPos = go.transform.position;

                            float distance = (standPos - playerPos).magnitude;
                            Vector3 normailzeV = (standPos - playerPos).normalized;

                            RadarTankData d = new RadarTankData();
                            d.mVS = true;
                            d.mStandPos = true;
                            d.mDistance = distance;
                            d.mNormalizeV = normailzeV;
                            d.mTrans = go.transform;
                            d.mMiniRadius = mMiniRadius;
                            d.mRadarRadius = mRadarRadius;
                            d.mIsOutRadar = distance > mRadarRadius;
                            // The owner flag is kept as an int; UIRadarTank compares it with the
                            // local side cast to int.
                            d.mStandPosFlag = LMMonoSignleton<LoginManager>.GetInstance().GetStandInfoSide(fortressList[i].ID);
                            mRadarTankDataList.Add(d);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Syncs the widgets with the entries. The first loop shows entry i on widget i and hides each
    /// widget that has no entry; the second loop then resizes the pool to the entry count.
    /// </summary>
    void UpdateRadar()
    {
        for (int i = 0; i < mUIRadarTankArray.Count; i++)
        {
            if (i < mRadarTankDataList.Count)
            {
                mUIRadarTankArray[i].SetDisplay(mRadarTankDataList[i]);
            }
            else
            {
                mUIRadarTankArray[i].SetDisplay(null);
            }
        }

        // For example, 5 widgets and 3 entries destroy widgets 3 and 4, leaving 3. With 2 widgets
        // and 4 entries, two clones are made for entries 2 and 3.
        if (mUIRadarTankArray.Count >= mRadarTankDataList.Count)
        {
            for (int i = 0; i < mUIRadarTankArray.Count; i++)
            {
                if (i < mRadarTankDataList.Count)
                {
                    mUIRadarTankArray[i].SetDisplay(mRadarTankDataList[i]);
                }
                else
                {
                    GameObject go = mUIRadarTankArray[i].gameObject;
                    // RemoveAt shifts the later widgets down, so i is decremented to test the same
                    // index again.
                    mUIRadarTankArray.RemoveAt(i);
                    GameObject.DestroyObject(go);
                    i--;
                }
            }
        }
        else
        {
            for (int i = 0; i < mRadarTankDataList.Count; i++)
            {
                if (i < mUIRadarTankArray.Count)
                {
                    mUIRadarTankArray[i].SetDisplay(mRadarTankDataList[i]);
                }
                else
                {
                    // NGUITools.AddChild instantiates the prefab as a child of mOthers. The new
                    // widget lands at index i because the list held exactly i widgets at this
                    // point.
                    GameObject go = NGUITools.AddChild(mOthers, mRadarTankItem);
                    UIRadarTank d = go.GetComponent<UIRadarTank>();
                    mUIRadarTankArray.Add(d);

                    mUIRadarTankArray[i].SetDisplay(mRadarTankDataList[i]);
                }
            }
        }
    }

    /// <summary>
    /// Counts the refresh passes since the last skipped step.
    /// </summary>
    int mFrameCount;

    /// <summary>
    /// Refreshes on steps where the counter is 0, 1 or 2, then on the next step resets it without
    /// refreshing, so the radar updates on three of every four fixed steps.
    /// </summary>
    void FixedUpdate()
    {
        if (mFrameCount < 3)
        {
            GetMapData();
            UpdateTank();
            UpdateRadar();

            mFrameCount++;
        }
        else
        {
            mFrameCount = 0;
        }
    }
}
