/*
 * Holds mesh-combining settings only: objects to merge, the result, a mesh name and option flags;
 * no logic runs here.
 */
using UnityEngine;

public class MeshCombine : MonoBehaviour	//网格合并脚本
{
	public GameObject[] combinedGameOjects;		// 要合并的模型

	public GameObject combined;		// 合并之后的模型

	public bool advanced = false;		// 是否使用进阶模式(灵活选择需要合并的模型及其父节点)

	public bool savedPrefab = false;	// 是否将合并后的模型在编辑器下保存为prefab

	public bool generateLightmapUV = false;		// 是否生成光照图UV

	public string meshName = "Combined_Meshes";		// 合并模型的名称

	public bool sameMat = false;
}
