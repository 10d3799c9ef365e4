/// <summary>
/// Three flick types; Loop is 0, so an unset field holds Loop.
/// </summary>
public enum eFLICK_TYPE
{
	Loop,
	ShootInADirection,
	Throw
}
