/// <summary>
/// Three flick item states, valued 0 to 2 in declaration order.
/// </summary>
public enum eFLICK_ITEM_STATE
{
	comingToFlickPos,
	readyForFlick,
	flicked
}
