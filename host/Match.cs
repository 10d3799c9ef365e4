// The match part of scene 1: the pitch, the goal with its scoring planes and posts, the goalkeeper, the two defenders,
// the ball prefabs, the bonus target, the free-kick region map and the little prefabs the match spawns.
// The goal line is z = 0, the mouth 7.2 wide and 2.44 high over the ground at y = -1.03; the shooter stands at -z.
using UnityEngine;
using static Build;

static partial class Scenes
{
	const float Ground = -1.03f, BarY = 1.41f, PostX = 3.7f;

	static BoxCollider Box(string name, GameObject parent, string tag, Vector3 center, Vector3 size, bool trigger = false)
	{
		GameObject go = Obj(name, parent, tag, center.x, center.y, center.z);
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = trigger;
		return box;
	}

	static GameObject Spawned(string name) { return Engine.MakePrefab(Obj(name)); }

	/// <summary>A figure: its child 1 carries the renderer whose texture shows the team.</summary>
	static GameObject Figure(string name, GameObject parent, string tag, float x, float z)
	{
		GameObject go = Obj(name, parent, tag, x, Ground, z);
		Add<Animation>(go);
		Obj("Rig", go);
		Add<MeshRenderer>(Obj("Body", go));
		return go;
	}

	static void Match(GameObject prefabs, GameManager game, GUIManager gui, EventManager eventManager, GuiEventManager guiEvents)
	{
		GameObject pitch = Obj("Pitch");
		Box("Ground", pitch, "base", new Vector3(0, Ground - 0.5f, -30), new Vector3(160, 1, 160));
		GameObject goal = Obj("Goal", pitch);
		GameObject centre = Obj("GoalCentre", goal, null, 0, 0.2f, 0);
		// Scoring planes: the further from the middle and the higher, the more accuracy points.
		string[] low = { "Plane30", "Plane50", "Plane70", "Plane90" }, high = { "Plane40", "Plane60", "Plane80", "Plane100" };
		for (int i = 0; i < 4; i++)
			for (int side = -1; side <= 1; side += 2)
			{
				float x = side * (0.45f + 0.9f * i);
				Box(low[i], goal, low[i], new Vector3(x, (Ground + 0.2f) / 2, 0.15f), new Vector3(0.9f, 0.2f - Ground, 0.1f), true);
				Box(high[i], goal, high[i], new Vector3(x, (0.2f + BarY) / 2, 0.15f), new Vector3(0.9f, BarY - 0.2f, 0.1f), true);
			}
		Box("MissedPlaneLeft", goal, "MissedPlane", new Vector3(-PostX - 50.1f, 9, 0.15f), new Vector3(100, 22, 0.1f), true);
		Box("MissedPlaneRight", goal, "MissedPlane", new Vector3(PostX + 50.1f, 9, 0.15f), new Vector3(100, 22, 0.1f), true);
		Box("TopPole", goal, "TopPole", new Vector3(0, BarY + 10, 0.15f), new Vector3(2 * PostX, 19.8f, 0.1f), true);
		Box("LeftPole", goal, "Pole", new Vector3(-PostX, (Ground + BarY) / 2, 0), new Vector3(0.12f, BarY - Ground, 0.12f));
		Box("RightPole", goal, "Pole", new Vector3(PostX, (Ground + BarY) / 2, 0), new Vector3(0.12f, BarY - Ground, 0.12f));
		Box("CrossBar", goal, "Pole", new Vector3(0, BarY, 0), new Vector3(2 * PostX, 0.12f, 0.12f));
		GameObject net = Obj("Net", goal, "footballNet");
		Add<Animation>(net);
		Box("NetBack", net, "GoalPost", new Vector3(0, (Ground + BarY) / 2, 2), new Vector3(2 * PostX, BarY - Ground, 0.1f));

		GameObject keeper = Figure("Football character", prefabs, "goalkeeper", 0, -3);
		Box("KeeperBody", keeper, "goaliCollider", new Vector3(0, 0.95f, 0), new Vector3(0.9f, 1.9f, 0.4f));
		Goalkeeper goalkeeper = Add<Goalkeeper>(keeper);
		goalkeeper.goalKeeperPos = centre;
		goalkeeper.GoalkeeperChar = keeper.transform;
		goalkeeper.goalpostmidPont = centre.transform;
		goalkeeper.goalkeeperTexture = Blanks("keeperKit", 4);
		goalkeeper.defenderTexture = Blanks("defenderKit", 4);
		game.AIFirst = goalkeeper.defender1 = Figure("AIF", pitch, "AIF", -6, -8);
		game.AISecond = goalkeeper.defender2 = Figure("AIS", pitch, "AIS", 6, -8);
		foreach (GameObject defender in new[] { game.AIFirst, game.AISecond })
		{
			Add<BoxCollider>(defender).size = new Vector3(0.8f, 3.8f, 0.5f);
			Add<DefenderScript>(defender);
		}

		// The shooter's camera: LevelManager moves it to the shot's place and turns it to the goal; the ball comes at GenerationPoint.
		GameObject mainCamera = GameObject.Find("Main Camera");
		GameObject generation = Obj("GenerationPoint", mainCamera, null, 0, Ground + 0.15f - mainCamera.transform.position.y, 3);
		ResolutionHelper resolution = Add<ResolutionHelper>(mainCamera);
		FlickHandler flick = Add<FlickHandler>(mainCamera);
		flick._resHelper = resolution;
		flick._guiEventManager = guiEvents;
		flick._eFlickType = eFLICK_TYPE.Throw;
		flick.detectionRange = 100;
		flick._iComfortZone = 20;
		flick._fMaxTimeOfFlick = 0.2f;
		flick._bEnableSlowMotion = false;
		CameraScript follow = GameObject.Find("Main Camera/Camera").GetComponent<CameraScript>();
		follow.target = centre.transform;
		follow.Net = net;
		follow.netLength = 7;

		// The bonus target of the penalty mode: centre, inner and outer rings, one behind the other.
		GameObject target = Spawned("BonusTarget");
		Box("center", target, "center", new Vector3(0, 0, -0.05f), new Vector3(0.3f, 0.3f, 0.05f), true);
		Box("inner", target, "inner", new Vector3(0, 0, 0), new Vector3(0.6f, 0.6f, 0.05f), true);
		Box("outer", target, "outer", new Vector3(0, 0, 0.05f), new Vector3(1f, 1f, 0.05f), true);
		ZoomingObject aimer = Add<ZoomingObject>(Obj("Aimer"));
		aimer.objectprefab = target;
		aimer.enabled = false;

		GUITexture tutorial = Picture("Tutorial", null, 0.5f, 0.2f, 0.05f, 0.05f);
		Add<TextureScrpt>(tutorial.gameObject).tex = tutorial;
		flick.tutorial = tutorial.gameObject;
		Obj("football shadow", pitch, null, 0, Ground, 0);

		game.FootballPrefabs[0] = Ball<Football>("Football", prefabs);
		game.FootballPrefabs2 = Ball<FootballPractice>("FootballPractice", prefabs);
		game.generationPoint = generation.transform;
		game.goalpostmidPont = centre.transform;
		game.ballsTexture = Blanks("ballKit", 4);
		game.careerGamePlaypref = Spawned("CareerGamePlay");
		game.ArcadefreeGamePlaypref = Spawned("ArcadeFreeKickGamePlay");
		game.Arcadepenaltyprefab = Spawned("ArcadePenaltyGamePlay");
		game.PracticeGamePlaypref = Spawned("PracticeGamePlay");
		game.netPrefab = Spawned("NetPrefab");
		game.MainCamera = mainCamera;
		eventManager.goalPost = centre.transform;
		eventManager.goalpostmidPont = centre.transform;
		// The ball the menus look at; the match makes its own.
		GameObject menuBall = Obj("MenuBall", pitch, null, 0, Ground + 0.15f, -11);
		Add<Rigidbody>(menuBall).isKinematic = true;
		gui.footBall = eventManager.footBall = goalkeeper.football = menuBall;
		LevelManager level = GameObject.Find("GameController").GetComponent<LevelManager>();
		level.GoalKeeper = keeper.transform;
		level.GoalkeeperParent = keeper.transform;
		level.goalKeeperPos = centre;
		foreach (string spawned in new[] { "gameovertunePref", "tapprefab", "goalpref", "missedpref", "levelUpPref", "highscorepref", "hitPref" })
			typeof(GUIManager).GetField(spawned).SetValue(gui, Spawned(spawned == "tapprefab" ? "TapPref" : spawned));
		gui.MainCamera = mainCamera;
	}

	/// <summary>A ball prefab: rigidbody, sphere, the scoring script, the flick and the ball menu.</summary>
	static GameObject Ball<T>(string name, GameObject prefabs) where T : MonoBehaviour
	{
		GameObject ball = Spawned(name);
		Add<Rigidbody>(ball);
		Add<SphereCollider>(ball).radius = 0.15f;
		Add<MeshRenderer>(ball);
		T scoring = Add<T>(ball);
		foreach (System.Reflection.FieldInfo f in typeof(T).GetFields())
			if (f.FieldType == typeof(GameObject) && f.Name != "shadow") f.SetValue(scoring, Spawned(f.Name));
		FlickItemHandler flick = Add<FlickItemHandler>(ball);
		flick._resHelper = GameObject.Find("Main Camera").GetComponent<ResolutionHelper>();
		flick.swingIndex = 2;
		BallSelection menu = Add<BallSelection>(ball);
		menu.enabled = false;
		menu.target = ball.transform;
		menu.Balls = Blanks("ballIcon", 4);
		menu.ballsTexture = Blanks("ballKit", 4);
		menu.textImage = Blanks("ballName", 4);
		menu.texturePos = new Vector2[4];
		menu.lockTexture = Blank("ballLock");
		menu.RevivePref = Revive("GameRevive");
		return ball;
	}

	/// <summary>The free-kick screen: a map of regions in front of the camera, row = distance band, column = side band.</summary>
	static GameObject FreeKick()
	{
		GameObject screen = Screen<FreeKIckScreenHandler>("Freekick", "1_BackBtn", "1_PlayBtn");
		RegionSelection regions = Add<RegionSelection>(screen);
		regions.lockedTexture = Blank("regionLocked");
		regions.SelectedRegionTexture = Blank("regionSelected");
		for (int row = 0; row < 5; row++)
			for (int column = 1; column <= 8; column++)
			{
				GameObject region = Obj(row + "" + column, screen, "Region", -4.5f + column, -0.5f + row, -20);
				Add<MeshRenderer>(region).enabled = row == 0 && column == 4;
				Add<BoxCollider>(Obj("Area", region)).size = new Vector3(0.9f, 0.9f, 0.1f);
			}
		return screen;
	}
}
