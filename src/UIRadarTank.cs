/*
 * Draws one radar marker from a RadarTankData entry supplied by UIRadar. For a null entry,
 * SetDisplay hides the whole widget. Otherwise it places the widget along the entry's direction,
 * scaled into the radar's UI radius, and shows one sprite: mTank3 for a stand position in range,
 * mTank2 for an object beyond range, and mTank1 for one within it. The sprite name depends on
 * team, first rank, scene-entity status and NPC kind. Widgets are reused for different entries, so
 * each call resets scale and visibility before choosing.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using GSProto;

public class UIRadarTank : MonoBehaviour
{
    /// <summary>
    /// Sprite shown for markers inside the radar radius.
    /// </summary>
    public UISprite mTank1;
    /// <summary>
    /// Sprite shown for markers beyond the radius, which are pinned to the rim.
    /// </summary>
    public UISprite mTank2;
    /// <summary>
    /// Flag sprite used only for stand-position entries.
    /// </summary>
    public UISprite mTank3;

    int mHandleID;

    void OnDestroy()
    {
        mTank1 = null;
        mTank2 = null;
        mTank3 = null;
    }

    /// <summary>
    /// Called by UIRadar with entry i for widget i, or with null when the pool holds more widgets
    /// than entries.
    /// </summary>
    public void SetDisplay(RadarTankData radarTankData)
    {
        // A missing local player is logged but does not stop the call. Each check below that needs
        // localPlayer then takes its non-ally, unmirrored branch.
        TankActor localPlayer = TankActorManager.GetLocalPlayer();
        if (localPlayer == null)
        {
            Debug.Log("Tank Color GetLocalPlayer() null");
        }

        if (radarTankData != null)
        {
            // Reactivated here because an earlier null entry may have hidden this reused widget.
            if (!gameObject.activeSelf)
                gameObject.SetActive(true);

            // Both radii come with each entry, copied from UIRadar's fields, so the widget keeps
            // no settings of its own.
            float mMiniRadius = radarTankData.mMiniRadius;
            float mRadarRadius = radarTankData.mRadarRadius;
            float dis = radarTankData.mDistance;
            // Distances past the radar radius are clamped so the marker sits on the rim. With
            // radius 100 and mini radius 50, a tank 250 units away along +x lands at x = 50.
            if (dis > mRadarRadius)
            {
                dis = mRadarRadius;
            }

            mHandleID = radarTankData.mHandleID;

            Vector3 normail = radarTankData.mNormalizeV;
            // World X and Z become UI X and Y, scaled by mMiniRadius/mRadarRadius. For example,
            // direction (0.6,0,0.8) at distance 50 with radius 100 and mini radius 50 gives (15,
            // 20).
            float posX = normail.x * dis / mRadarRadius * mMiniRadius;
            float posZ = normail.z * dis / mRadarRadius * mMiniRadius;


            int color = radarTankData.mColorID;

            // Reset on every call because the NPCType 4 branch doubles this scale. Without the
            // reset, a reused widget would keep the doubled size or keep growing on each update.
            mTank1.transform.localScale = Vector3.one;

            if (radarTankData.mVS)
            {
                if (localPlayer != null)
                {
                    if (localPlayer.GetRoomSide() == RoomSide.enRoomSide_Blue)
                    {
                        // Both axes are negated for the blue side, a 180 degree turn that matches
                        // the turned player icon in UIRadar.
                        transform.localPosition = new Vector3(-posX, -posZ, 0);
                    }
                    else
                    {
                        transform.localPosition = new Vector3(posX, posZ, 0);
                    }
                }
                else
                {
                    transform.localPosition = new Vector3(posX, posZ, 0);
                }

                if (localPlayer != null && radarTankData.mSide == localPlayer.GetRoomSide())
                {
                    color = 5;
                }
                else
                {
                    color = 2;
                }
            }
            else
            {
                // Entries without mVS are never mirrored.
                transform.localPosition = new Vector3(posX, posZ, 0);
            }

            // A stand position shows only the flag sprite while in range, and nothing at all when
            // out of range.
            if (radarTankData.mStandPos)
            {
                if (!radarTankData.mIsOutRadar)
                {
                    // mStandPosFlag is compared with the local side as an int; a match selects
                    // qi_2.
                    if (localPlayer != null && (int)localPlayer.GetRoomSide() == radarTankData.mStandPosFlag)
                    {
                        mTank3.color = new Color(1f, 1f, 1f, 1f);
                        mTank3.spriteName = "qi_2";
                    }
                    else
                    {
                        // When the flag does not match the local side, values 0 and 1 get a white
                        // qi_1 and any other value tints qi_1 black.
                        if (radarTankData.mStandPosFlag == 0 || radarTankData.mStandPosFlag == 1)
                        {
                            mTank3.color = new Color(1f, 1f, 1f, 1f);
                            mTank3.spriteName = "qi_1";
                        }
                        else
                        {
                            mTank3.color = new Color(0f, 0f, 0f, 1f);
                            mTank3.spriteName = "qi_1";
                        }
                    }

                    if (mTank1.gameObject.activeSelf)
                    {
                        mTank1.gameObject.SetActive(false);
                    }

                    if (mTank2.gameObject.activeSelf)
                    {
                        mTank2.gameObject.SetActive(false);
                    }

                    if (!mTank3.gameObject.activeSelf)
                    {
                        mTank3.gameObject.SetActive(true);
                    }
                }
                else
                {
                    if (mTank1.gameObject.activeSelf)
                    {
                        mTank1.gameObject.SetActive(false);
                    }

                    if (mTank2.gameObject.activeSelf)
                    {
                        mTank2.gameObject.SetActive(false);
                    }

                    if (mTank3.gameObject.activeSelf)
                    {
                        mTank3.gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                // Entries that are not stand positions never show the flag.
                if (mTank3.gameObject.activeSelf)
                {
                    mTank3.gameObject.SetActive(false);
                }

                // Out-of-range entries show mTank2 and hide mTank1, and in-range entries do the
                // reverse. Both branches set both sprite names by the same rules, except that
                // scene entities get zd_leida9 here and zd_leida8 in range.
                if (radarTankData.mIsOutRadar)
                {

                    if (radarTankData.mVS)
                    {
                        // Under team rules, a marker on the local player's side gets zd_ico21 for
                        // first rank or the zd_leida6/7 pair. Other sides get zd_ico20 or the
                        // zd_leida3/4 pair.
                        if (localPlayer != null && localPlayer.GetRoomSide() == radarTankData.mSide)
                        {
                            if (radarTankData.mSceneEntity)
                            {
                                mTank1.spriteName = "zd_leida9";
                                mTank2.spriteName = "zd_leida9";
                            }
                            else if (radarTankData.mRankIndex == 1)
                            {
                                mTank1.spriteName = "zd_ico21";
                                mTank2.spriteName = "zd_ico21";
                            }
                            else
                            {
                                mTank1.spriteName = "zd_leida6";
                                mTank2.spriteName = "zd_leida7";
                            }
                        }
                        else
                        {
                            if (radarTankData.mSceneEntity)
                            {
                                mTank1.spriteName = "zd_leida9";
                                mTank2.spriteName = "zd_leida9";
                            }
                            else if (radarTankData.mRankIndex == 1)
                            {
                                mTank1.spriteName = "zd_ico20";
                                mTank2.spriteName = "zd_ico20";
                            }
                            else
                            {
                                mTank1.spriteName = "zd_leida3";
                                mTank2.spriteName = "zd_leida4";
                            }
                        }
                    }
                    else
                    {
                        // Without teams, a first-ranked marker uses zd_ico21 only when its handle
                        // resolves to the local tank, and zd_ico20 otherwise.
                        if (radarTankData.mSceneEntity)
                        {
                            mTank1.spriteName = "zd_leida9";
                            mTank2.spriteName = "zd_leida9";
                        }
                        else if (radarTankData.mRankIndex == 1)
                        {
                            TankActor tank = TankActorManager.GetPlayer(radarTankData.mHandleID);
                            if (tank != null && tank.mLocalPlayer == true)
                            {
                                mTank1.spriteName = "zd_ico21";
                                mTank2.spriteName = "zd_ico21";
                            }
                            else
                            {
                                mTank1.spriteName = "zd_ico20";
                                mTank2.spriteName = "zd_ico20";
                            }
                        }
                        else
                        {
                            // Other markers are resolved by handle and chosen by NPC kind. A
                            // friendly NPC per IsFriend gets the ally pair; NPCType 3 and 4 have
                            // their own sprites. Anything else, including a handle that resolves
                            // to no tank, gets the enemy pair.
                            TankActor tank = TankActorManager.GetPlayer(radarTankData.mHandleID);
                            if (tank != null && tank.NPC == true && localPlayer != null && localPlayer.IsFriend(tank, tank.NPCSide))
                            {
                                mTank1.spriteName = "zd_leida6";
                                mTank2.spriteName = "zd_leida7";
                            }
                            else if (tank != null && tank.NPC == true && tank.NPCType == 3)
                            {
                                mTank1.spriteName = "zd_leida10";
                                mTank2.spriteName = "zd_leida11";
                            }
                            else if (tank != null && tank.NPC == true && tank.NPCType == 4)
                            {
                                mTank1.spriteName = "zd_leida12";
                                // Doubles the in-range sprite; the reset at the top of SetDisplay
                                // keeps this from compounding across calls.
                                mTank1.transform.localScale *= 2;
                                mTank2.spriteName = "zd_leida11";
                            }
                            else
                            {
                                mTank1.spriteName = "zd_leida3";
                                mTank2.spriteName = "zd_leida4";
                            }
                        }
                    }

                    // Out of range, only the rim sprite stays visible.
                    if (mTank1.gameObject.activeSelf)
                    {
                        mTank1.gameObject.SetActive(false);
                    }

                    if (!mTank2.gameObject.activeSelf)
                    {
                        mTank2.gameObject.SetActive(true);
                    }
                }
                else
                {
                    // In-range selection follows the out-of-range rules above, with zd_leida8 for
                    // scene entities.
                    if (radarTankData.mVS)
                    {
                        if (localPlayer != null && localPlayer.GetRoomSide() == radarTankData.mSide)
                        {
                            if (radarTankData.mSceneEntity)
                            {
                                mTank1.spriteName = "zd_leida8";
                                mTank2.spriteName = "zd_leida8";
                            }
                            else if (radarTankData.mRankIndex == 1)
                            {
                                mTank1.spriteName = "zd_ico21";
                                mTank2.spriteName = "zd_ico21";
                            }
                            else
                            {
                                mTank1.spriteName = "zd_leida6";
                                mTank2.spriteName = "zd_leida7";
                            }
                        }
                        else
                        {
                            if (radarTankData.mSceneEntity)
                            {
                                mTank1.spriteName = "zd_leida8";
                                mTank2.spriteName = "zd_leida8";
                            }
                            else if (radarTankData.mRankIndex == 1)
                            {
                                mTank1.spriteName = "zd_ico20";
                                mTank2.spriteName = "zd_ico20";
                            }
                            else
                            {
                                mTank1.spriteName = "zd_leida3";
                                mTank2.spriteName = "zd_leida4";
                            }
                        }
                    }
                    else
                    {
                        if (radarTankData.mSceneEntity)
                        {
                            mTank1.spriteName = "zd_leida8";
                            mTank2.spriteName = "zd_leida8";
                        }
                        else if (radarTankData.mRankIndex == 1)
                        {
                            TankActor tank = TankActorManager.GetPlayer(radarTankData.mHandleID);
                            if (tank != null && tank.mLocalPlayer == true)
                            {
                                mTank1.spriteName = "zd_ico21";
                                mTank2.spriteName = "zd_ico21";
                            }
                            else
                            {
                                mTank1.spriteName = "zd_ico20";
                                mTank2.spriteName = "zd_ico20";
                            }
                        }
                        else
                        {
                            TankActor tank = TankActorManager.GetPlayer(radarTankData.mHandleID);
                            if (tank != null && tank.NPC == true && localPlayer != null && localPlayer.IsFriend(tank, tank.NPCSide))
                            {
                                mTank1.spriteName = "zd_leida6";
                                mTank2.spriteName = "zd_leida7";
                            }
                            else if (tank != null && tank.NPC == true && tank.NPCType == 3)
                            {
                                mTank1.spriteName = "zd_leida10";
                                mTank2.spriteName = "zd_leida11";
                            }
                            else if (tank != null && tank.NPC == true && tank.NPCType == 4)
                            {
                                mTank1.spriteName = "zd_leida12";
                                mTank1.transform.localScale *= 2;
                                mTank2.spriteName = "zd_leida11";
                            }
                            else
                            {
                                mTank1.spriteName = "zd_leida3";
                                mTank2.spriteName = "zd_leida4";
                            }
                        }
                    }

                    // In range, only mTank1 is shown.
                    if (!mTank1.gameObject.activeSelf)
                    {
                        mTank1.gameObject.SetActive(true);
                    }

                    if (mTank2.gameObject.activeSelf)
                    {
                        mTank2.gameObject.SetActive(false);
                    }
                }
            }
        }
        else
        {
            // With no entry, the whole marker, including all three sprites, is hidden.
            if (gameObject.activeSelf)
                gameObject.SetActive(false);
        }
    }
}
