/// <summary>
/// Five flick statuses; Ildle, spelled as it stands, is 0 and the default.
/// </summary>
public enum eFLICK_STATUS
{
	Ildle,
	CapturingInput,
	CapturingSwing,
	Flicked,
	WaitingForFlickItem
}
