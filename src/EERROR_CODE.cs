/// <summary>
/// Result of the DIY map upgrade request (scUpgradePlayerDiyMap.iResult); 0 is success.
/// </summary>
public enum EERROR_CODE
{
	EC_SUCCESS = 0,
	EC_CrystalIsUngrading = 1
}
