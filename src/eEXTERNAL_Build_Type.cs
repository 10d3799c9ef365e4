/// <summary>
/// Build kinds for ExternalInterfaceHandler.BuildType, which starts as Free, value 0.
/// </summary>
public enum eEXTERNAL_Build_Type
{
	Free,
	FreeWithAlphonso,
	Premium,
	Custom,
	CustomWithQuit
}
