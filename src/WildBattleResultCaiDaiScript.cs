/*
 * Shows the result-screen particle effect on request by activating its object and starting
 * playback.
 */
using UnityEngine;

public class WildBattleResultCaiDaiScript : MonoBehaviour {

    public ParticleSystem mParticleSystem;

    public WildBattleResultCaiDaiScript()
	{
		
	}

    public void OnPlayCaiDaiEffect()
    {
        mParticleSystem.gameObject.SetActive(true);
        mParticleSystem.Play();
    }

    void OnDestroy()
    {
        mParticleSystem = null; 
    }
}
