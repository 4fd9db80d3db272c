/// <summary>
/// Message kinds numbered 0 to 5, with Default as the zero value.
/// </summary>
public enum enMessageType
{
	enMessageType_Default,
	enMessageType_Init,
	enMessageType_Login,
	enMessageType_Logout,
	enMessageType_Exit,
	enMessageType_Pay
}
