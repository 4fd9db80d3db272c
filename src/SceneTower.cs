/*
 * A block type that adds a public ID to SceneBase and sets no mType of its own.
 */
using UnityEngine;

public class SceneTower : SceneBase
{
	public int ID = 0;
}
