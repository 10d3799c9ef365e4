/// <summary>
/// ExternalInterfaceHandler.ExternalBackGroundAds is never initialised, so it starts at Activate,
/// value 0.
/// </summary>
public enum eEXTERNAL_BackGround_FullAds
{
	Activate,
	Deactivate
}
