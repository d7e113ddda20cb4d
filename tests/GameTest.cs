using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The game's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh engine and game state, builds the objects that its job's scripts
/// use (the example's scenes, or a few of its own), taps through the game's touch script and steps
/// frames.
/// </summary>
public abstract class GameTest
{
	protected const float Frame = Scenes.Frame;
	int buttons;

	protected GameTest()
	{
		EngineHost.Reset();
		PLAYERMOVE.dead = false;
		MAIN.SPEED = MAIN.scorecounter = 0;
		MAIN.SUPERCOUNTER = 0;
		PLAYERLEFT.RUSHL = PLAYERLEFT.RUSHIN = PLAYERRIGHT.RUSHR = false;
		PLAYERLEFT.LcollisionU = PLAYERLEFT.LcollisionD = PLAYERRIGHT.RcollisionU = PLAYERRIGHT.RcollisionD = false;
		PLAYERUP.distanceUP = 0;
		Scenes.Register();
	}

	/// <summary>Loads the scene; its objects are built but not yet awake.</summary>
	protected static void Load(string level)
	{
		Application.LoadLevel(level);
		Frames(1);
	}

	protected static T Make<T>(string name, params Type[] others) where T : Component
	{
		return Scenes.Make<T>(name, null, 0, 0, 0, others);
	}

	/// <summary>The main camera with the game's touch script, looking along +z from z = -10.</summary>
	protected static Camera MakeCamera()
	{
		Camera camera = Make<Camera>("camera", typeof(TouchInput));
		camera.gameObject.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		return camera;
	}

	/// <summary>A button in a free spot in front of the camera.</summary>
	protected T Button<T>(string name) where T : Component
	{
		buttons++;
		return Scenes.Button<T>(name, null, -4 + 2 * (buttons % 5), 4 - 2 * (buttons / 5), -5);
	}

	protected static void Frames(int count, params Touch[] touches)
	{
		for (int i = 0; i < count; i++) EngineHost.Step(Frame, touches);
	}

	protected static void Seconds(float seconds)
	{
		Frames((int)Math.Ceiling(seconds / Frame) + 1);
	}

	protected static void Tap(Component target)
	{
		Scenes.Tap(target.gameObject);
	}

	protected static string Text(Component holder)
	{
		return holder.gameObject.GetComponent<TextMesh>().text;
	}

	protected static int Count<T>() where T : Component
	{
		return EngineHost.scene.Count(o => o.activeInHierarchy && o.GetComponent<T>() != null);
	}
}
