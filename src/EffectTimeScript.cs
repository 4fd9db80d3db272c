/*
 * Hides its GameObject after mEffectTime seconds of being enabled. OnEnable resets the timer, so
 * each reactivation gets the full duration.
 */
using UnityEngine;

public class EffectTimeScript : MonoBehaviour
{
   public float mEffectTime = 2.5f;
    float currentTime = 0.0f;
	
	// Update is called once per frame
	void Update () 
    {
	if (currentTime<mEffectTime)
	    {
            currentTime += Time.deltaTime;
	    }
        else
	    {
            gameObject.SetActive(false);
	    }
	}

    void OnEnable()
	{
      currentTime=0f;
	}


}
