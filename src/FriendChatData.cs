using System.Collections.Generic;

/// <summary>
/// 是否有红点提示
/// </summary>
public class RedTips
{
    //是否有新的关注玩家
    public bool bNoticeFollow;

    //是否有新的粉丝
    public bool bNoticeFollower;

    //是否有新的对手
    public bool bNoticeRival;
}
/// <summary>
/// 好友聊天数据
/// </summary>
public class FriendChatData
{
    //聊天小泡泡
    public List<ChatItemData> chatItemList;

    //是否已读
    public bool bIsRead;
}
