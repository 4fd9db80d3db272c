/// <summary>
/// Wraps the reply to saving an invitation code as a single object.
/// </summary>
public class EventArgs_Input_InvitationCode_Rewaed
{
    public GSProto.CMD_SAVE_INVITATIONCODE_SC data;
}
