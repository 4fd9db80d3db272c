using UnityEngine;

/// <summary>
/// Added to a tank by an energy buff: every interval it gives the commander energy to the local
/// player's side while the tank is a friend. Removing the buff destroys this component.
/// </summary>
public class TankAdditionalEnergyScript : MonoBehaviour
{
    private int mEnergyNum = 0;

    /// <summary>
    /// iIntervalTime is in whole seconds; 0 gives the energy once.
    /// </summary>
    public void AddEnergyNum(int iEnergyNum, int iIntervalTime)
    {
        mEnergyNum = iEnergyNum;
        CancelInvoke("AddEnergy");
        if (iIntervalTime > 0)
        {
            InvokeRepeating("AddEnergy", iIntervalTime, iIntervalTime);
        }
        else
        {
            AddEnergy();
        }
    }

    void AddEnergy()
    {
        TankActor tankActor = GetComponent<TankActor>();
        TankActor localPlayer = TankActorManager.GetLocalPlayer();
        if (tankActor != null && localPlayer != null && localPlayer.IsFriend(tankActor, tankActor.GetRoomSide()))
        {
            // 216 is the event WildCommanderScript adds the energy on.
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_ADDITIONAL_ENERGY, new EventArgs_AdditionalEnergy() { iEnergy = mEnergyNum });
        }
    }
}
