/*
 * Holds an enHomeRedPointFunc value set per object; it has no behaviour.
 */
using UnityEngine;

public class UIRedPointNotice : MonoBehaviour {

	public enHomeRedPointFunc mType;

}
