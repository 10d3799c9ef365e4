/*
 * The game's side of the bridge to the phone app. Each request goes to the platform by the
 * request type's name and its id; the platform's answer (a status string, "true" when it
 * succeeded) goes to the callback with the same type and id.
 */
using PhonePlatform;

public class ExternalInterfaceHandler {

	public delegate void ReceivedCallBack(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus);

	private static ExternalInterfaceHandler instance;

	public static ExternalInterfaceHandler Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new ExternalInterfaceHandler();
			}
			return instance;
		}
	}

	public eEXTERNAL_Build_Type BuildType = eEXTERNAL_Build_Type.Free;
	public eEXTERNAL_BackGround_FullAds ExternalBackGroundAds;

	// The microphone state as the platform last reported it.
	public bool IsMicOn = Phone.MicOn;

	public void SendRequest(eEXTERNAL_REQ_TYPE type, string id)
	{
		SendRequest(type, id, null);
	}

	public void SendRequest(eEXTERNAL_REQ_TYPE type, string id, ReceivedCallBack callBack)
	{
		string status = Phone.Request(type.ToString(), id);

		if (type == eEXTERNAL_REQ_TYPE.MicStatus)
		{
			IsMicOn = status == "true";
		}
		if (callBack != null)
		{
			callBack(type, id, status);
		}
	}
}
