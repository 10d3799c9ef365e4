namespace some
{
	// The states a screen passes through, from being loaded to having left.
	public enum eGUI_ITEMS_MANAGER_STATE
	{
		Entering,
		Active,
		Exiting,
		Exited
	}
}
