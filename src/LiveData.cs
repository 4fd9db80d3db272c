/*
 * Serializable live-stream entry holding img, url and t strings.
 */
using UnityEngine;
using System;

[Serializable]
/// <summary>
/// 直播信息。
/// </summary>
public class LiveData
{
	[SerializeField]
	public String img;
	[SerializeField]
	public String url;
	[SerializeField]
	public String t;

}
