/*
 * Fills the first N star slots, where N is the local player's kill count read from the battle rank
 * list.
 */
using UnityEngine;
using System.Collections.Generic;

//星星击杀
public class WildKillStarScript : MonoBehaviour
{
    public WildKillStarItemScript[] mWildKillStarItems;

    public void SetDisPlay()
    {
        // When there is no local player, the stars are left as they are.
        TankActor _tankActor = TankActorManager.GetLocalPlayer();
        if (_tankActor != null)
        {
            int _iMyKill = 0;
            List<RankItem> _rankItems = LMMonoSignleton<UIBattle>.GetInstance().GetRankItemList();
            if (_rankItems != null)
            {
                for (int i = 0; i < _rankItems.Count; ++i)
                {
                    // Finds the player's row by comparing handles. If several rows match, the last
                    // one wins; if none match, the kill count stays 0 and every star is shown
                    // empty.
                    if (_rankItems[i].mHandleID == _tankActor.GetHandle())
                    {
                        _iMyKill = _rankItems[i].mRankKill;
                    }
                }
            }


            for (int i = 0; i < mWildKillStarItems.Length; ++i)
            {
                // Example: with 2 kills and 3 stars, stars 0 and 1 are filled and star 2 is empty.
                // Kills beyond the star count fill every star.
                if (i < _iMyKill)
                {
                    mWildKillStarItems[i].SetDisPlay(true);
                }
                else
                {
                    mWildKillStarItems[i].SetDisPlay(false);
                }
            }
        }
    }

    void OnDestroy()
    {
        for (int i = 0; i < mWildKillStarItems.Length; ++i)
        {
            mWildKillStarItems[i] = null;
        }
        mWildKillStarItems = null;
    }
}
