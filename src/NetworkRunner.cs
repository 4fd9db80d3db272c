/*
 * Survives scene loads and calls LMNetworkManager.RunNetwork once per frame.
 */
using UnityEngine;

///
/// @brief 	Network Runner
///	
public class NetworkRunner : MonoBehaviour 
{
	void Start()
	{
		GameObject.DontDestroyOnLoad(gameObject);
	}
	
	void Update()
	{
		LMNetworkManager.RunNetwork();
	}
}
