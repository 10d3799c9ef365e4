// The ball in play, as FlickHandler.ballIndex counts them: the default ball and the three that
// are unlocked in the shop.
public enum Balltype
{
	Default,
	Ball1,
	Ball2,
	Ball3
}
