// The match part of scene 1: the ball, the goal, the goalkeeper and the defenders.
using UnityEngine;
using static Build;

static partial class Scenes
{
	static void Match(GameObject prefabs, GameManager game, GUIManager gui, EventManager events)
	{
		GameObject keeper = Obj("Football character", prefabs, "goalkeeper", 0, 0, 0);
		Goalkeeper goalkeeper = Add<Goalkeeper>(keeper);
		Add<Animation>(keeper);
		goalkeeper.goalKeeperPos = Obj("GoalKeeperPos", (Transform)null, null, 0, 0, 0);
		goalkeeper.GoalkeeperChar = keeper.transform;

		GameObject football = Obj("Football", (Transform)null, null, 0, 0.2f, -20);
		Add<Rigidbody>(football).isKinematic = true;
		gui.footBall = football;
		events.footBall = football;

		game.AIFirst = Obj("AIF", (Transform)null, "AIF", -2, 0, -5);
		game.AISecond = Obj("AIS", (Transform)null, "AIS", 2, 0, -5);
		game.MainCamera = GameObject.Find("Main Camera");
	}
}
