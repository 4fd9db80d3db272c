/// <summary>
/// Attachment states numbered 0 to 3; Own and NoWear both alias Get, so all three equal 0.
/// </summary>
public enum enTankAttachmentState
{
	enTankAttachmentState_Get,
	enTankAttachmentState_Wear,
	enTankAttachmentState_NoTank,
	enTankAttachmentState_NoGet,
	enTankAttachmentState_Own = enTankAttachmentState_Get,
	enTankAttachmentState_NoWear = enTankAttachmentState_Get
}
