// The requests the game sends to the phone app through ExternalInterfaceHandler.
public enum eEXTERNAL_REQ_TYPE
{
	Initialize,
	SignIn,
	Show_Banner_Top_Ads,
	Hide_Banner_Ads,
	Show_FullScreen_Ads,
	Show_Video_Ads,
	InAppNonConsumable,
	InAppConsumable, // the coin packs GuiEventManager.ByCoin1 buys
	Send_Achievement,
	Show_Achievement,
	Send_Score,
	Show_Score,
	sendLiveTileNotify,
	RateApplication,
	MicStatus,
	ApplicationQuit
}
