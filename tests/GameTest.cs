using System;
using UnityEngine;
using Xunit;

// The game's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh engine and game state, builds the few objects that its job's
/// scripts use, taps through the game's touch script and steps frames.
/// </summary>
public abstract class GameTest
{
	protected const float Frame = 1 / 60f;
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
	}

	/// <summary>An object in the scene with T and the other components, as the scene would hold it.</summary>
	protected static T Make<T>(string name, params Type[] others) where T : Component
	{
		GameObject obj = new GameObject(name);
		foreach (Type type in others) Add(obj, type);
		return (T)Add(obj, typeof(T));
	}

	protected static GameObject Make(string name, params Type[] components)
	{
		return Make<Transform>(name, components).gameObject;
	}

	static Component Add(GameObject obj, Type type)
	{
		return obj.GetComponent(type) ?? (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(obj, null);
	}

	/// <summary>The main camera with the game's touch script, looking along +z from z = -10.</summary>
	protected static Camera MakeCamera()
	{
		Camera camera = Make<Camera>("Camera", typeof(TouchInput));
		camera.gameObject.tag = "MainCamera";
		camera.orthographicSize = 10;
		camera.transform.position = new Vector3(0, 0, -10);
		return camera;
	}

	/// <summary>A button in a free spot in front of the camera: a box to touch, a sound and a renderer.</summary>
	protected T Button<T>(string name) where T : Component
	{
		T button = Make<T>(name, typeof(BoxCollider), typeof(AudioSource), typeof(Renderer));
		button.transform.position = new Vector3(-4 + 2 * (buttons % 5), 8 - 2 * (buttons / 5), -5);
		buttons++;
		return button;
	}

	protected static void Frames(int count, params Touch[] touches)
	{
		for (int i = 0; i < count; i++) EngineHost.Step(Frame, touches);
	}

	protected static void Seconds(float seconds)
	{
		Frames((int)Math.Ceiling(seconds / Frame) + 1);
	}

	/// <summary>A finger down on the object and lifted in the next frame.</summary>
	protected static void Tap(Component target)
	{
		Frames(1, EngineHost.TouchOn(target.gameObject, 0, TouchPhase.Began));
		Frames(1, EngineHost.TouchOn(target.gameObject, 0, TouchPhase.Ended));
	}

	protected static string Text(Component holder)
	{
		return holder.gameObject.GetComponent<TextMesh>().text;
	}
}
