/// <summary>
/// Four goalkeeper countries, valued 0 to 3 in declaration order.
/// </summary>
public enum CountryGoalkeeper
{
	germany,
	italy,
	argentina,
	brazil
}
