using System;
using UnityEngine;

/// <summary>
/// The host's part: builds the objects of the scenes that a run passes through, LANDING, MENU4''
/// and LEVEL4'', with the game's scripts on them and their fields wired as the scene would, and
/// taps them. Materials and clips are blank placeholders; there is no art.
/// </summary>
public static class Scenes
{
	public const float Frame = 1 / 60f;

	public static GameObject Logo, Music;
	public static aspect4 Menu;
	public static WelcomeScreenClose Close;
	public static BTTNPLAY Play;
	public static MAIN Main;
	public static GameObject Player, Background, Hint, RushLoad;
	public static PLAYERLEFT Left;
	public static PLAYERRIGHT Right;
	public static PLAYERUP Up;

	/// <summary>The scenes in the order of the build, which gives their index.</summary>
	public static void Register()
	{
		EngineHost.Register("LANDING", Landing);
		EngineHost.Register("MENU4''", Menu4);
		EngineHost.Register("LEVEL4''", Level4);
	}

	static void Landing()
	{
		Camera(0, 10);
		Logo = Make<LOGOFADE>("logo", null, 0, 0, 0, typeof(Renderer)).gameObject;
		Logo.renderer.material = new Material { name = "logo" };
		Music = Make<DontDestroyOnLoad>("music", null, 0, 0, 0, typeof(AudioSource)).gameObject;
		Music.tag = "Music";
		Music.audio.Play();
		Make<SCREENCHECK>("screen check", null, 0, 0, 0);
	}

	static void Menu4()
	{
		Menu = Camera(0, 10).gameObject.AddComponent<aspect4>();
		Menu.title = Make<Renderer>("title", null, 0, 7, 0).gameObject;
		Play = Button<BTTNPLAY>("play", null, 0, 2, -5);
		Menu.play = Play.gameObject;
		Menu.score = Make<SCORE>("score", null, 0, -1, 0, typeof(TextMesh)).gameObject;
		Menu.moreGames = Make<Renderer>("more games", null, -3, -5, 0).gameObject;
		Menu.LEAD = Make<Renderer>("leaderboard", null, 0, -5, 0).gameObject;
		Menu.Info = Make<Renderer>("info", null, 3, -5, 0).gameObject;
		Menu.Music2 = Make<AudioSource>("music 2", null, 0, 0, 0).gameObject;
		Menu.Music2.SetActive(false);
		Menu.WelcomeSreen = new GameObject("welcome screen");
		Menu.WelcomeSreen.SetActive(false);
		Close = Button<WelcomeScreenClose>("welcome close", Menu.WelcomeSreen.transform, 0, -7, -5);
		Close.title = Menu.title;
		Close.play = Menu.play;
		Close.score = Menu.score;
		Close.moreGames = Menu.moreGames;
		Close.ACH = Button<Achievements>("achievements", null, 0, -3, 0).gameObject;
		Close.LEAD = Menu.LEAD;
		Close.Info = Menu.Info;
		Close.MiddleLineObj = Make<Animation>("middle line", null, 0, 0, 1).gameObject;
		Close.MiddleOut = new AnimationClip { name = "MiddleOut", length = 0.28f };
		Close.ObjectToClose = Menu.WelcomeSreen;
	}

	static void Level4()
	{
		Main = Camera(6, 12).gameObject.AddComponent<MAIN>();
		Main.gameObject.AddComponent<Rigidbody>();
		Transform view = Main.transform;
		Main.score = Make<TextMesh>("score", view, 0, 10, 5).gameObject;
		Main.SCOREBTTN = Make<Renderer>("score button", view, 0, 10, 6).gameObject;
		Background = Make<BGOFFSET>("background", view, 0, 0, 20, typeof(Renderer)).gameObject;
		Background.transform.localScale = new Vector3(14, 24, 1);
		Background.renderer.material = new Material { name = "background" };
		Main.BGTHEMES = Background;
		Hint = Make<ControlsFade>("controls hint", view, 0, -6, 5, typeof(Renderer)).gameObject;
		Hint.renderer.material = new Material { name = "hint" };
		Main.SUPERSPAWNER = Make<SPAWNERMOVE>("spawner", null, 0, 0, 0, typeof(Rigidbody)).gameObject;
		Make<GameAchievements>("achievements", null, 0, 0, 0);
		GameObject particles = EngineHost.Prefab("particles");

		PLAYERMOVE move = Make<PLAYERMOVE>("player", null, 0, 0, 0, typeof(Renderer), typeof(AudioSource), typeof(BoxCollider), typeof(Rigidbody));
		move.ParticleBlock = particles;
		Player = move.gameObject;
		Player.tag = "player";
		Main.PLAYER = Player;
		GameObject down = Make<DOWNRAY>("down point", Player.transform, 0, -0.4f, 0).gameObject;
		GameObject up = Make<UPRAY>("up point", Player.transform, 0, 0.4f, 0).gameObject;
		RushLoad = Make<Renderer>("rush load", view, 0, -8, 5).gameObject;
		RushLoad.SetActive(false);

		Left = Button<PLAYERLEFT>("left", view, -4, -10, 5);
		Left.PLAYER = Player;
		Left.DOWNPOINT = down;
		Left.UPPOINT = up;
		Left.RushLoad = RushLoad;
		Right = Button<PLAYERRIGHT>("right", view, 4, -10, 5);
		Right.PLAYER = Player;
		Right.DOWNPOINT = down;
		Right.UPPOINT = up;
		Up = Button<PLAYERUP>("up", view, 0, -10, 5);
		Up.PLAYER = Player;
		Up.UPPOINT = up;
		Up.LIMIT = Make<Transform>("limit", view, 0, 6, 0).gameObject;

		// The spawn points A to G stand over the seven 2-unit lanes, just above the view.
		GameObject[] points = new GameObject[7];
		for (int i = 0; i < 7; i++) points[i] = Make<Transform>("ABCDEFG".Substring(i, 1), view, -6 + 2 * i, 13, 10).gameObject;
		Main.A = points[0]; Main.B = points[1]; Main.C = points[2]; Main.D = points[3];
		Main.E = points[4]; Main.F = points[5]; Main.G = points[6];
		BxBLOCKMOV block = Fill<BxBLOCKMOV>(EngineHost.Prefab("block"), typeof(Renderer), typeof(BoxCollider));
		block.C1 = new Material { name = "C1" }; block.C2 = new Material { name = "C2" }; block.C3 = new Material { name = "C3" };
		block.C4 = new Material { name = "C4" }; block.C5 = new Material { name = "C5" }; block.C6 = new Material { name = "C6" };
		block.C7 = new Material { name = "C7" }; block.C8 = new Material { name = "C8" }; block.C9 = new Material { name = "C9" };
		block.C10 = new Material { name = "C10" }; block.C11 = new Material { name = "C11" };
		Main.BB1 = block.gameObject;
		GxBLOCKMOV green = Fill<GxBLOCKMOV>(EngineHost.Prefab("green block"), typeof(Renderer), typeof(BoxCollider));
		green.ParticleBlock = particles;
		Main.GB1 = green.gameObject;
	}

	/// <summary>The main camera with the game's touch script, looking along +z from z = -10.</summary>
	static Camera Camera(float y, float size)
	{
		Camera camera = Make<Camera>("camera", null, 0, y, -10, typeof(TouchInput));
		camera.gameObject.tag = "MainCamera";
		camera.orthographicSize = size;
		return camera;
	}

	/// <summary>An object with T and the other components at (x, y, z), under parent when one is given.</summary>
	public static T Make<T>(string name, Transform parent, float x, float y, float z, params Type[] others) where T : Component
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent;
		obj.transform.localPosition = new Vector3(x, y, z);
		return Fill<T>(obj, others);
	}

	/// <summary>A button: a box to touch, a sound and a renderer.</summary>
	public static T Button<T>(string name, Transform parent, float x, float y, float z) where T : Component
	{
		T button = Make<T>(name, parent, x, y, z, typeof(BoxCollider), typeof(AudioSource), typeof(Renderer));
		button.transform.localScale = new Vector3(1.8f, 1.8f, 1);
		return button;
	}

	/// <summary>Adds the other components, then T, which it returns.</summary>
	public static T Fill<T>(GameObject obj, params Type[] others) where T : Component
	{
		foreach (Type type in others) Add(obj, type);
		return (T)Add(obj, typeof(T));
	}

	static Component Add(GameObject obj, Type type)
	{
		return obj.GetComponent(type) ?? (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(obj, null);
	}

	/// <summary>A finger down on the object, lifted in the next frame.</summary>
	public static void Tap(GameObject target)
	{
		Touch touch = EngineHost.TouchOn(target, 0, TouchPhase.Began);
		EngineHost.Step(Frame, touch);
		touch.phase = TouchPhase.Ended;
		EngineHost.Step(Frame, touch);
	}
}
