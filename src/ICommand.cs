/*
 * Command interface whose single execute call acts on a given GameObject.
 */
using UnityEngine;

public interface ICommand {
	void execute(GameObject obj);
}
