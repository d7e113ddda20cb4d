using System;
using System.Linq;
using System.Reflection;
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

	/// <summary>A plain box in the player's plane.</summary>
	protected static GameObject Box(float x, float y)
	{
		return Scenes.Make<BoxCollider>("box", null, x, y, 0).gameObject;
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

	/// <summary>Fills each unset GameObject, Material and AnimationClip field of the script with a
	/// placeholder named after the field, as the scene would hold one.</summary>
	protected static T Wire<T>(T script) where T : Component
	{
		foreach (FieldInfo field in script.GetType().GetFields())
		{
			if (field.GetValue(script) != null) continue;
			if (field.FieldType == typeof(Material)) field.SetValue(script, new Material { name = field.Name });
			if (field.FieldType == typeof(AnimationClip)) field.SetValue(script, new AnimationClip { name = field.Name, length = 0.5f });
			if (field.FieldType != typeof(GameObject)) continue;
			Animation animation = Scenes.Fill<Animation>(new GameObject(field.Name), typeof(Renderer), typeof(TextMesh), typeof(AudioSource));
			animation.clip = new AnimationClip { name = field.Name + " clip", length = 0.5f };
			field.SetValue(script, animation.gameObject);
		}
		return script;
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

	protected static string Text(GameObject holder)
	{
		return holder.GetComponent<TextMesh>().text;
	}

	protected static string Text(Component holder)
	{
		return Text(holder.gameObject);
	}

	protected static int Count<T>() where T : Component
	{
		return EngineHost.scene.Count(o => o.activeInHierarchy && o.GetComponent<T>() != null);
	}
}
