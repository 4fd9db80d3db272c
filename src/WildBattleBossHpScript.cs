/*
 * Shows the health of the first non-NPC blue-side tank as a progress bar and a truncated
 * percentage label. It searches each frame until such a tank is found, then caches it.
 */
using UnityEngine;
using GSProto;
using System.Collections.Generic;
using System.Text;

public class WildBattleBossHpScript : MonoBehaviour 
{
    public UIProgressBar mHpProgressBar;

	private TankActor mBossTankActor;

	public UILabel mLabelHp;
    private StringBuilder fpsStringBuilder = new StringBuilder();
	void Update ()
	{
        if (mBossTankActor == null)
        {
            List<TankActor> tankActors = TankActorManager.GetAllTank();
            for (int i = 0; i < tankActors.Count; i++)
            {
                if (!tankActors[i].NPC && tankActors[i].GetRoomSide() == RoomSide.enRoomSide_Blue)
                {
                    mBossTankActor = tankActors[i];
                    break;
                }
            }
        }

        if (mBossTankActor != null)
        {
            // Example: 337 of 1000 hp gives 0.337, and the int cast below makes the label read
            // 33%.
            mHpProgressBar.value = (float)mBossTankActor.GetHp() / (float)mBossTankActor.GetMaxHp();
            // The builder is cleared and refilled each frame instead of building a new string from
            // parts.
            fpsStringBuilder.Remove(0, fpsStringBuilder.Length);
            fpsStringBuilder.Append((int)(mHpProgressBar.value*100));
            fpsStringBuilder.Append("%");
            mLabelHp.text = fpsStringBuilder.ToString();
            
        }
	}

    void OnDestroy()
    {
        mBossTankActor = null;
        mHpProgressBar = null;
        mLabelHp = null;
        fpsStringBuilder = null;
    }
}
