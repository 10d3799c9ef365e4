/*
 * The avatar arrows' target: Tap passes the tapped object's name, and ChangeTexture's SetTexture
 * steps the avatar for "RightClick" and "LeftClick".
 */

public class MySoccerKit : ChangeTexture {

	public static MySoccerKit instance;

	void Awake () {
		instance = this;
	}

	public void ChangeTexture(string name) {
		SetTexture(name);
	}
}
