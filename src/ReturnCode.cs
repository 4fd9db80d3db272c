/// <summary>
/// Chat reply results (scChat.iResult) beside CMD_CHAT_SC.enErrorCode 1 and 2.
/// </summary>
public enum ReturnCode
{
	RETURNCODE_BLOCK_CHAT = 3
}
