/// <summary>
/// Holds string names used as keys, plus provider prefixes and external page links. Several key
/// strings differ from their field names, such as MusicMute stored as "MusicOpr" and ControlMode as
/// "LeftOperation". Renaming a field therefore keeps the stored name, while editing a string value
/// makes lookups miss anything saved under the old text. The fields are static but not readonly, so
/// any code can reassign them.
/// </summary>
public class LocalConstKey
{
	// ----------------( sso )----------------
	public static string SSOType = "SSOType";
	/// <summary>
	/// The key names in this section are plain strings with no shared prefix, so they must not
	/// collide with any other key used in the same store.
	/// </summary>
	public static string SSOUserID = "SSOUserID";
	public static string SSOToken = "SSOToken";
	public static string SSOGooglePrefix = "google";
	public static string SSOApplePrefix = "apple";
	public static string SSOFacebookPrefix = "fb";
	public static string SSOWeChatPrefix = "wx";

	// ----------------( Account )----------------
    public static string UserUUID = "UserUUID";
	public static string GuestUUID = "GuestUUID";
	public static string MockUserID = "MockUserID";

	/// <summary>
	/// Holds one plain name; nothing here defines what value is saved under it.
	/// </summary>
	public static string NewGuide = "NewGuide";

    //Volume
    public static string BattleMute = "BattleMute";
    public static string MusicMute = "MusicOpr";

	//设置操作方式
	public static string ControlMode = "LeftOperation"; // { 0 : 右手操作 ，1 : 左手操作 }
	public static string FixedJoystick = "FightOpr2"; // { 0 : 虚拟摇杆 ，1 : 固定摇杆 }
	public static string DoubleRocker = "OpenClickFire"; // { 0 : 关闭 ，1 : 开启 }
	public static string SwitchScreen = "Landscape"; // { 0 : 关闭 ，1 : 开启 }
	public static string _3DView = "3DView"; // { 0 : 关闭 ，1 : 开启 }
	public static string ZoneId = "ZoneId"; // 上次使用的服务器ID
	public static string Effect = "FractureEffect"; // { 0 : 关闭 ，1 : 开启 }
	

	public static string NickName = "NickName"; //上次游戏时的昵称
	public static string Age = "Age"; //上次游戏时的Age
	public static string HeadID = "HeadID"; //上次游戏时选的头像
	public static string Sex = "Sex"; //上次游戏时选的性别
	public static string Signature = "Signature"; //上次游戏时的Signature
	public static string Country = "Country"; //上次游戏时的Country
	public static string CurSegmentID = "CurSegmentID"; //当前玩家段位
	/// <summary>
	/// Shares the comment of CurSegmentID but is a separate key for the team segment.
	/// </summary>
	public static string CurTeamSegmentID = "CurTeamSegmentID"; //当前玩家段位

	/// <summary>
	/// Unlike the entries above, these hold full web addresses rather than short key names.
	/// </summary>
	public static string WildClashTwitterUrl = "https://twitter.com/example_game";
	public static string WildClashFaceBookUrl = "https://business.facebook.com/examplegame";
	public static string WildClashRedditUrl = "https://www.reddit.com/r/ExampleGame/";
	public static string WildClashGoogleUrl = "https://play.google.com/store/apps/details?id=com.example.game";
	public static string WildClashIOSUrl = "https://itunes.apple.com/us/app/idAPP_STORE_ID?mt=8";
}
