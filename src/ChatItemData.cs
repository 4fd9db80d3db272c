/*
 * One chat message record; AddSelfChat fills it for sent friend messages, and chat rows display
 * it.
 */
using System;
using GSProto;

public class ChatItemData
{
    public string strChatItemContext;
    public int HeadPortrait;
    public string strName;
    public string strUUID;
    public DateTime iTime;
    public bool isCommond;
    public bool isSelf = true;
    public string strUrl = string.Empty;
}
