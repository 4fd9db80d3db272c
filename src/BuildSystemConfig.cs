/*
 * Static build settings: app id, target channel, build mode and phase, version string and number,
 * plus constant strings naming the targets. BUILD_TARGET currently holds the same string as
 * TARGET_google.
 */
using UnityEngine;

// 打包用配置文件
public class BuildSystemConfig
{
	public static string APP_ID = "com.velvotec.tank2";
	public static string BUILD_TARGET = "google";
	public static string BUILD_MODE = "release";    
	public static string BUILD_PHASE = "release";//debug 弹窗   release 弹窗+显示
	public static string BUILD_VERSION ="1.3.7.6121"; 
	/// <summary>
	/// Same number as the last segment of BUILD_VERSION (6121), kept as an int.
	/// </summary>
	public static int  IDENTITY_VERSION = 6121; 
	/// <summary>
	/// Evaluated on every access: a set GAME_SERVER_HOST environment variable wins, otherwise the
	/// fixed fallback URL is returned.
	/// </summary>
	public static string GAME_SERVER_HOST { get { return System.Environment.GetEnvironmentVariable("GAME_SERVER_HOST") ?? "http://203.0.113.10/tank2/1.3.7-google.json"; } }
	public static string TARGET_banshu = "banshu";
	public static string TARGET_android = "android";
	public static string TARGET_google = "google";
	public static string TARGET_ios = "ios";
	public static string TARGET_custom = "custom";
}
